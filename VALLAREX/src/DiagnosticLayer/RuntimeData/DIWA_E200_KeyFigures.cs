/*
 * Holds one set of runtime key figures as KeyFigure objects, plus three header parameters as
 * KeyFigureHeaderItem. The constructor creates every figure with raw value 0.0, empty value and
 * unit text, and its own ID, correction factor, KeyFigureType and KeyFigureUnit, so no property
 * returns null until a caller assigns null. The properties hand these objects out and replace them
 * by reference; nothing here computes or checks values. DataIsValid starts false and
 * RuntimeVersion starts as Constants.i32NotAvailable; both are left to whoever fills the figures.
 */
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    public class DIWA_E200_KeyFigures
    {
        /// <summary>
        /// Changed only through DataIsValid; nothing here derives it from the figures' own
        /// DataIsValid flags.
        /// </summary>
        private bool bDataIsValid;
        /// <summary>
        /// Holds Constants.i32NotAvailable until a caller stores a version through RuntimeVersion.
        /// </summary>
        private int iRuntimeVersion;

        /// <summary>
        /// Only DriveTime_x100ms keeps the field suffix in its property name; the other properties
        /// drop it, so TotalTime returns objTotalTime_x100ms.
        /// </summary>
        private KeyFigure objDriveTime_x100ms;
        private KeyFigure objTotalTime_x100ms;

        private KeyFigure objTotalMileage_km;
        private KeyFigure objMileage1Gear_km;
        private KeyFigure objMileage2Gear_km;
        private KeyFigure objMileage3Gear_km;
        private KeyFigure objMileage4Gear_km;
        private KeyFigure objMileage5Gear_km;
        private KeyFigure objMileage6Gear_km;

        private KeyFigure objNumOfStopsPerKm_x10;
        private KeyFigure objNumOfBrakingsPerKm_x10;
        private KeyFigure objNumOfShiftingsPerKm_x10;

        private KeyFigure objRatioDriveToStandstillTime_pm;
        private KeyFigure objRatioLoadTimeToDriveTime_pm;
        private KeyFigure objRatioBrakeTimeToDriveTime_pm;
        private KeyFigure objRatioCruiseTimeToDriveTime_pm;

        private KeyFigure objAverageSpeedWithStops_kmh_x10;
        private KeyFigure objAverageSpeedWithoutStops_kmh_x10;
        private KeyFigure objAverageTemperatureTrmsOil_C_x10;

        private KeyFigure objNumOfGearShifts;
        private KeyFigure objNumOfGearShifts1_2;
        private KeyFigure objNumOfGearShifts2_3;
        private KeyFigure objNumOfGearShifts3_4;
        private KeyFigure objNumOfGearShifts4_5;
        private KeyFigure objNumOfGearShifts5_6;
        private KeyFigure objNumOfGearShiftsPerHour_x10;

        private KeyFigure objPartOfRetarderBraking_pm;
        private KeyFigure objPartOfDriveTime1Gear_pm;
        private KeyFigure objPartOfDriveTime2Gear_pm;
        private KeyFigure objPartOfDriveTime3Gear_pm;
        private KeyFigure objPartOfDriveTime4Gear_pm;
        private KeyFigure objPartOfDriveTime5Gear_pm;
        private KeyFigure objPartOfDriveTime6Gear_pm;

        private KeyFigure objAverageSpeedForwardEngaged_kmh_x10;
        /// <summary>
        /// Header items hold integer values and an ID only; unlike the KeyFigure fields they carry
        /// no factor, type or unit.
        /// </summary>
        private KeyFigureHeaderItem objAxisCorrectionValue;
        private KeyFigureHeaderItem objDynamicTireRadius;
        private KeyFigureHeaderItem objParameterNumOfOperationCycles;

        private KeyFigure objAverageSpeed_kmh_x10;

        public DIWA_E200_KeyFigures()
        {
            iRuntimeVersion = Constants.i32NotAvailable;

            // Every figure starts with RawValue and ScaledValue 0.0 rather than the -1.0 of
            // KeyFigure's parameterless constructor, and with DataIsValid false. A zero here
            // therefore does not count as a read value until DataIsValid is set.
            objTotalTime_x100ms = new KeyFigure(0.0, "", "", 11, 1.00, KeyFigureType.TimeSlices, KeyFigureUnit.Time);

            // Total and per-gear mileages take IDs 12 to 18 in gear order, all with factor 1.0,
            // Numeric type and Mileage unit.
            objTotalMileage_km = new KeyFigure(0.0, "", "", 12, 1.0, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            objMileage1Gear_km = new KeyFigure(0.0, "", "", 13, 1.0, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            objMileage2Gear_km = new KeyFigure(0.0, "", "", 14, 1.0, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            objMileage3Gear_km = new KeyFigure(0.0, "", "", 15, 1.0, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            objMileage4Gear_km = new KeyFigure(0.0, "", "", 16, 1.0, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            objMileage5Gear_km = new KeyFigure(0.0, "", "", 17, 1.0, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            objMileage6Gear_km = new KeyFigure(0.0, "", "", 18, 1.0, KeyFigureType.Numeric, KeyFigureUnit.Mileage);

            // The three per-kilometre counts share factor 0.800, DeziDot type and no unit, with
            // IDs 19 to 21.
            objNumOfStopsPerKm_x10 = new KeyFigure(0.0, "", "", 19, 0.800, KeyFigureType.DeziDot, KeyFigureUnit.Empty);
            objNumOfBrakingsPerKm_x10 = new KeyFigure(0.0, "", "", 20, 0.800, KeyFigureType.DeziDot, KeyFigureUnit.Empty);
            objNumOfShiftingsPerKm_x10 = new KeyFigure(0.0, "", "", 21, 0.800, KeyFigureType.DeziDot, KeyFigureUnit.Empty);

            // The four ratios take IDs 22 to 25 with factor 1.00, DeziDot type and Percentage
            // unit.
            objRatioDriveToStandstillTime_pm = new KeyFigure(0.0, "", "", 22, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objRatioLoadTimeToDriveTime_pm = new KeyFigure(0.0, "", "", 23, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objRatioBrakeTimeToDriveTime_pm = new KeyFigure(0.0, "", "", 24, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objRatioCruiseTimeToDriveTime_pm = new KeyFigure(0.0, "", "", 25, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);

            // IDs 26 and 27 are speeds and 28 the oil temperature, all DeziDot with factor 1.00.
            objAverageSpeedWithStops_kmh_x10 = new KeyFigure(0.0, "", "", 26, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            objAverageSpeedWithoutStops_kmh_x10 = new KeyFigure(0.0, "", "", 27, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            objAverageTemperatureTrmsOil_C_x10 = new KeyFigure(0.0, "", "", 28, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Temperature);

            // Gear shift counts take IDs 30 to 35: the total first, then each step from one gear
            // to the next. All are Numeric with factor 1.00, while the per-hour rate at 36 uses
            // DeziDot.
            objNumOfGearShifts =  new KeyFigure(0.0, "", "", 30, 1.00, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            objNumOfGearShifts1_2 =  new KeyFigure(0.0, "", "", 31, 1.00, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            objNumOfGearShifts2_3 =  new KeyFigure(0.0, "", "", 32, 1.00, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            objNumOfGearShifts3_4 =  new KeyFigure(0.0, "", "", 33, 1.00, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            objNumOfGearShifts4_5 =  new KeyFigure(0.0, "", "", 34, 1.00, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            objNumOfGearShifts5_6 =  new KeyFigure(0.0, "", "", 35, 1.00, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            objNumOfGearShiftsPerHour_x10 = new KeyFigure(0.0, "", "", 36, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Empty);

            // IDs 37 to 43 are DeziDot percentages: retarder braking first, then drive time for
            // gears 1 to 6.
            objPartOfRetarderBraking_pm = new KeyFigure(0.0, "", "", 37, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objPartOfDriveTime1Gear_pm = new KeyFigure(0.0, "", "", 38, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objPartOfDriveTime2Gear_pm = new KeyFigure(0.0, "", "", 39, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objPartOfDriveTime3Gear_pm = new KeyFigure(0.0, "", "", 40, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objPartOfDriveTime4Gear_pm = new KeyFigure(0.0, "", "", 41, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objPartOfDriveTime5Gear_pm = new KeyFigure(0.0, "", "", 42, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objPartOfDriveTime6Gear_pm = new KeyFigure(0.0, "", "", 43, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);

            // ID 44 carries the only factor above 1 in this set, 1.25, and IDs 45 and 46 follow
            // with 1.00. DriveTime is declared first but created last with the highest ID, so
            // field order says nothing about IDs.
            objAverageSpeedForwardEngaged_kmh_x10 = new KeyFigure(0.0, "", "", 44, 1.25, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            objAverageSpeed_kmh_x10 = new KeyFigure(0.0, "", "", 45, 1.00, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            // Like TotalTime at ID 11, DriveTime uses TimeSlices type and Time unit.
            objDriveTime_x100ms = new KeyFigure(0.0, "", "", 46, 1.00, KeyFigureType.TimeSlices, KeyFigureUnit.Time);
            
            //Header
            objAxisCorrectionValue = new KeyFigureHeaderItem(2);
            // The three header items take IDs 2, 3 and 9, apart from the figure IDs 11 to 46.
            // Their raw and scaled values start as Constants.i32NotAvailable.
            objDynamicTireRadius = new KeyFigureHeaderItem(3);
            objParameterNumOfOperationCycles = new KeyFigureHeaderItem(9);

            // Set last, so a new instance reports no valid data whatever the figures above hold.
            bDataIsValid = false;
        }

        /// <summary>
        /// Container-level flag; setting it does not change the DataIsValid of any contained
        /// figure.
        /// </summary>
        public bool DataIsValid
        {
            get { return bDataIsValid; }
            set { bDataIsValid = value; }
        }
        /// <summary>
        /// Header properties return the stored item by reference, so writing its ScaledValue
        /// updates this container; assigning null replaces it, and later readers get null.
        /// </summary>
        public KeyFigureHeaderItem HeaderParameterAxisCorrectionValue
        {
            get { return objAxisCorrectionValue; }
            set { objAxisCorrectionValue = value; }
        }
        public KeyFigureHeaderItem HeaderParameterDynamicTireRadius
        {
            get { return objDynamicTireRadius; }
            set { objDynamicTireRadius = value; }
        }
        public KeyFigureHeaderItem HeaderParameterNumOfOperationCycles
        {
            get { return objParameterNumOfOperationCycles; }
            set { objParameterNumOfOperationCycles = value; }
        }
        /// <summary>
        /// Returns whatever a caller stored, or Constants.i32NotAvailable before that.
        /// </summary>
        public int RuntimeVersion
        {
            get { return iRuntimeVersion; }
            set { iRuntimeVersion = value; }
        }

        /// <summary>
        /// Each KeyFigure property returns the same object on every read, so changes made through
        /// that reference reach all readers. The setter swaps in a new object, which drops the ID,
        /// factor and type chosen in the constructor unless the new object carries them.
        /// </summary>
        public KeyFigure TotalTime
        {
            get { return objTotalTime_x100ms; }
            set { objTotalTime_x100ms = value; }
        }
        /// <summary>
        /// Mileage1Gear comes before TotalMileage here although TotalMileage has the lower ID, 12;
        /// property order follows neither IDs nor fields.
        /// </summary>
        public KeyFigure Mileage1Gear
        {
            get { return objMileage1Gear_km; }
            set { objMileage1Gear_km = value; }
        }
        public KeyFigure TotalMileage
        {
            get { return objTotalMileage_km; }
            set { objTotalMileage_km = value; }
        }
        public KeyFigure Mileage2Gear
        {
            get { return objMileage2Gear_km; }
            set { objMileage2Gear_km = value; }
        }
        public KeyFigure Mileage3Gear
        {
            get { return objMileage3Gear_km; }
            set { objMileage3Gear_km = value; }
        }
        public KeyFigure Mileage4Gear
        {
            get { return objMileage4Gear_km; }
            set { objMileage4Gear_km = value; }
        }
        public KeyFigure Mileage5Gear
        {
            get { return objMileage5Gear_km; }
            set { objMileage5Gear_km = value; }
        }
        public KeyFigure Mileage6Gear
        {
            get { return objMileage6Gear_km; }
            set { objMileage6Gear_km = value; }
        }
        /// <summary>
        /// Exposes the _x10 field under a plain name; the property neither divides nor rescales the
        /// value.
        /// </summary>
        public KeyFigure NumOfStopsPerKm
        {
            get { return objNumOfStopsPerKm_x10; }
            set { objNumOfStopsPerKm_x10 = value; }
        }
        public KeyFigure NumOfBrakingsPerKm
        {
            get { return objNumOfBrakingsPerKm_x10; }
            set { objNumOfBrakingsPerKm_x10 = value; }
        }
        public KeyFigure NumOfShiftingsPerKm
        {
            get { return objNumOfShiftingsPerKm_x10; }
            set { objNumOfShiftingsPerKm_x10 = value; }
        }
        public KeyFigure RatioDriveToStandstillTime
        {
            get { return objRatioDriveToStandstillTime_pm; }
            set { objRatioDriveToStandstillTime_pm = value; }
        }
        public KeyFigure RatioLoadTimeToDriveTime
        {
            get { return objRatioLoadTimeToDriveTime_pm; }
            set { objRatioLoadTimeToDriveTime_pm = value; }
        }
        public KeyFigure RatioBrakeTimeToDriveTime
        {
            get { return objRatioBrakeTimeToDriveTime_pm; }
            set { objRatioBrakeTimeToDriveTime_pm = value; }
        }
        public KeyFigure RatioCruiseTimeToDriveTime
        {
            get { return objRatioCruiseTimeToDriveTime_pm; }
            set { objRatioCruiseTimeToDriveTime_pm = value; }
        }

        /// <summary>
        /// ID 45, a separate figure from the with-stops and without-stops speeds at 26 and 27 and
        /// the forward-engaged speed at 44.
        /// </summary>
        public KeyFigure AverageSpeed
        {
            get { return objAverageSpeed_kmh_x10; }
            set { objAverageSpeed_kmh_x10 = value; }
        }
        public KeyFigure AverageSpeedWithStops
        {
            get { return objAverageSpeedWithStops_kmh_x10; }
            set { objAverageSpeedWithStops_kmh_x10 = value; }
        }
        public KeyFigure AverageSpeedWithoutStops
        {
            get { return objAverageSpeedWithoutStops_kmh_x10; }
            set { objAverageSpeedWithoutStops_kmh_x10 = value; }
        }
        /// <summary>
        /// Backed by objAverageTemperatureTrmsOil_C_x10, ID 28, with Temperature unit.
        /// </summary>
        public KeyFigure AverageTemperatureTransOil
        {
            get { return objAverageTemperatureTrmsOil_C_x10; }
            set { objAverageTemperatureTrmsOil_C_x10 = value; }
        }
        /// <summary>
        /// ID 30 is its own figure; nothing here keeps it equal to the sum of the five per-step
        /// counts.
        /// </summary>
        public KeyFigure NumOfGearShifts
        {
            get { return objNumOfGearShifts; }
            set { objNumOfGearShifts = value; }
        }
        public KeyFigure NumOfGearShifts1_2
        {
            get { return objNumOfGearShifts1_2; }
            set { objNumOfGearShifts1_2 = value; }
        }
        public KeyFigure NumOfGearShifts2_3
        {
            get { return objNumOfGearShifts2_3; }
            set { objNumOfGearShifts2_3 = value; }
        }
        public KeyFigure NumOfGearShifts3_4
        {
            get { return objNumOfGearShifts3_4; }
            set { objNumOfGearShifts3_4 = value; }
        }
        public KeyFigure NumOfGearShifts4_5
        {
            get { return objNumOfGearShifts4_5; }
            set { objNumOfGearShifts4_5 = value; }
        }
        public KeyFigure NumOfGearShifts5_6
        {
            get { return objNumOfGearShifts5_6; }
            set { objNumOfGearShifts5_6 = value; }
        }
        /// <summary>
        /// ID 36, the only gear shift figure typed DeziDot.
        /// </summary>
        public KeyFigure NumOfGearShiftsPerHour
        {
            get { return objNumOfGearShiftsPerHour_x10; }
            set { objNumOfGearShiftsPerHour_x10 = value; }
        }
        /// <summary>
        /// ID 37; the drive time parts for gears 1 to 6 follow with IDs 38 to 43.
        /// </summary>
        public KeyFigure PartOfRetarderBraking
        {
            get { return objPartOfRetarderBraking_pm; }
            set { objPartOfRetarderBraking_pm = value; }
        }
        public KeyFigure PartOfDriveTime1Gear
        {
            get { return objPartOfDriveTime1Gear_pm; }
            set { objPartOfDriveTime1Gear_pm = value; }
        }
        public KeyFigure PartOfDriveTime2Gear
        {
            get { return objPartOfDriveTime2Gear_pm; }
            set { objPartOfDriveTime2Gear_pm = value; }
        }
        public KeyFigure PartOfDriveTime3Gear
        {
            get { return objPartOfDriveTime3Gear_pm; }
            set { objPartOfDriveTime3Gear_pm = value; }
        }
        public KeyFigure PartOfDriveTime4Gear
        {
            get { return objPartOfDriveTime4Gear_pm; }
            set { objPartOfDriveTime4Gear_pm = value; }
        }
        public KeyFigure PartOfDriveTime5Gear
        {
            get { return objPartOfDriveTime5Gear_pm; }
            set { objPartOfDriveTime5Gear_pm = value; }
        }
        public KeyFigure PartOfDriveTime6Gear
        {
            get { return objPartOfDriveTime6Gear_pm; }
            set { objPartOfDriveTime6Gear_pm = value; }
        }
        /// <summary>
        /// ID 44, the one figure whose CorrectionFactor is neither 1.00 nor 0.800 but 1.25.
        /// </summary>
        public KeyFigure AverageSpeedForwardEngaged
        {
            get { return objAverageSpeedForwardEngaged_kmh_x10; }
            set { objAverageSpeedForwardEngaged_kmh_x10 = value; }
        }
        /// <summary>
        /// ID 46 with TimeSlices type; unlike the other properties, its name keeps the field's
        /// suffix.
        /// </summary>
        public KeyFigure DriveTime_x100ms
        {
            get { return objDriveTime_x100ms; }
            set { objDriveTime_x100ms = value; }
        }
    }
}
