/*
 * Holds one complete set of runtime key figures and header parameters as a DataField, with no
 * parsing or calculation of its own. The constructor builds every KeyFigure with a fixed position,
 * factor, KeyFigureType and KeyFigureUnit, and every KeyFigureHeaderItem with an index, so a fresh
 * instance already describes where each value sits before any data arrives. Header items take
 * indexes 0 to 10 and key figures positions 11 to 47, with the SORT average speed placed at a
 * position taken from Defines. Callers read or replace each object through its property, while
 * RuntimeVersion starts at the not-available constant and DataIsValid starts false.
 */
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.WELSATRO.SubClasses {
    /// <summary>
    /// Every property is a plain get and set on one backing field, but several property names
    /// differ from their fields (TotalTime, AverageTemperatureTransOil,
    /// HeaderParameterStartAddress, BlockedBrakePoint), so trace a value by field rather than by
    /// property name.
    /// </summary>
    public class E300Family : DataField {
        /// <summary>
        /// Stays at Constants.i32NotAvailable from the constructor until a caller assigns
        /// RuntimeVersion.
        /// </summary>
        private int iRuntimeVersion;
        /// <summary>
        /// Each KeyFigure field gets its position, factor, type and unit only in the constructor; a
        /// field added here without a matching constructor line would stay null and its property
        /// would return null.
        /// </summary>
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
        private KeyFigure objAverageTemperatureRetOil_C_x10;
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
        private KeyFigure objTotalFuelConsumption_L_x10;
        private KeyFigure objRetOilAgingIndex_pm;
        private KeyFigure objFestbremspunkt;
        private KeyFigure objAverageSpeedSORT_kmh_x10;

        /// <summary>
        /// Header parameters carry only an index in their constructor calls, with no factor, type
        /// or unit as the key figures have.
        /// </summary>
        private KeyFigureHeaderItem objStartAdr;
        private KeyFigureHeaderItem objAxisCorrectionValue;
        private KeyFigureHeaderItem objDynamicTireRadius;
        private KeyFigureHeaderItem objCorrectionGearTransmissionRatio;
        private KeyFigureHeaderItem objParameterTimeSlicesOfNoCumulation;
        private KeyFigureHeaderItem objParameterReasonsForNoCumulation;
        private KeyFigureHeaderItem objParameterTimeSlicesOfConsistence;
        private KeyFigureHeaderItem objParameterReasonsForNoConsistence;
        private KeyFigureHeaderItem objParameterNumOfOperationCycles;
        private KeyFigureHeaderItem objParameterNumOfOperationCyclesHidden;
        private KeyFigureHeaderItem objParameterVersionTyp;


        /// <summary>
        /// Builds every figure before returning, so no property returns null on a fresh instance.
        /// Positions form one run without gaps, from header index 0 to key-figure position 47, so a
        /// new figure needs a free position; reusing one would give two objects the same position.
        /// </summary>
        public E300Family() {
            // Total time is the only figure built with KeyFigureType.TimeSlices; all others use
            // Numeric or DeziDot.
            this.objTotalTime_x100ms = new KeyFigure(0, "", "", 11, 1, KeyFigureType.TimeSlices, KeyFigureUnit.Time);
            // The distance figures, total at 12 and one per gear at 13 to 18, all use factor 1.25
            // with KeyFigureType.Numeric and KeyFigureUnit.Mileage.
            this.objTotalMileage_km = new KeyFigure(0, "", "", 12, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            this.objMileage1Gear_km = new KeyFigure(0, "", "", 13, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            this.objMileage2Gear_km = new KeyFigure(0, "", "", 14, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            this.objMileage3Gear_km = new KeyFigure(0, "", "", 15, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            this.objMileage4Gear_km = new KeyFigure(0, "", "", 16, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            this.objMileage5Gear_km = new KeyFigure(0, "", "", 17, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            this.objMileage6Gear_km = new KeyFigure(0, "", "", 18, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            // The three per-km counts at positions 19 to 21 are the only figures with factor 0.8,
            // which is 1 / 1.25, the reciprocal of the distance factor, and they use
            // KeyFigureUnit.Empty.
            this.objNumOfStopsPerKm_x10 = new KeyFigure(0, "", "", 19, 0.8, KeyFigureType.DeziDot, KeyFigureUnit.Empty);
            this.objNumOfBrakingsPerKm_x10 = new KeyFigure(0, "", "", 20, 0.8, KeyFigureType.DeziDot, KeyFigureUnit.Empty);
            this.objNumOfShiftingsPerKm_x10 = new KeyFigure(0, "", "", 21, 0.8, KeyFigureType.DeziDot, KeyFigureUnit.Empty);
            // Positions 22 to 25 are ratios at factor 1 with KeyFigureUnit.Percentage; the same
            // type, factor and unit recur at 37 to 43 and at 46.
            this.objRatioDriveToStandstillTime_pm = new KeyFigure(0, "", "", 22, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            this.objRatioLoadTimeToDriveTime_pm = new KeyFigure(0, "", "", 23, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            this.objRatioBrakeTimeToDriveTime_pm = new KeyFigure(0, "", "", 24, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            this.objRatioCruiseTimeToDriveTime_pm = new KeyFigure(0, "", "", 25, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            // Both average speeds here use factor 1.25, the same as the distances.
            this.objAverageSpeedWithStops_kmh_x10 = new KeyFigure(0, "", "", 26, 1.25, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            this.objAverageSpeedWithoutStops_kmh_x10 = new KeyFigure(0, "", "", 27, 1.25, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            // The two oil temperatures use DeziDot at factor 1 and are the only figures with
            // KeyFigureUnit.Temperature.
            this.objAverageTemperatureTrmsOil_C_x10 = new KeyFigure(0, "", "", 28, 1, KeyFigureType.DeziDot, KeyFigureUnit.Temperature);
            this.objAverageTemperatureRetOil_C_x10 = new KeyFigure(0, "", "", 29, 1, KeyFigureType.DeziDot, KeyFigureUnit.Temperature);
            // Positions 30 to 35 are plain counts: total shifts first, then one per gear pair from
            // 1_2 to 5_6, all Numeric at factor 1 with unit Empty.
            this.objNumOfGearShifts = new KeyFigure(0, "", "", 30, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            this.objNumOfGearShifts1_2 = new KeyFigure(0, "", "", 31, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            this.objNumOfGearShifts2_3 = new KeyFigure(0, "", "", 32, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            this.objNumOfGearShifts3_4 = new KeyFigure(0, "", "", 33, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            this.objNumOfGearShifts4_5 = new KeyFigure(0, "", "", 34, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            this.objNumOfGearShifts5_6 = new KeyFigure(0, "", "", 35, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            // Shifts per hour uses DeziDot at factor 1, unlike the per-km rates at 0.8.
            this.objNumOfGearShiftsPerHour_x10 = new KeyFigure(0, "", "", 36, 1, KeyFigureType.DeziDot, KeyFigureUnit.Empty);
            this.objPartOfRetarderBraking_pm = new KeyFigure(0, "", "", 37, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            // One drive-time share per gear at positions 38 to 43, in the same gear order as the
            // per-gear distances at 13 to 18.
            this.objPartOfDriveTime1Gear_pm = new KeyFigure(0, "", "", 38, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            this.objPartOfDriveTime2Gear_pm = new KeyFigure(0, "", "", 39, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            this.objPartOfDriveTime3Gear_pm = new KeyFigure(0, "", "", 40, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            this.objPartOfDriveTime4Gear_pm = new KeyFigure(0, "", "", 41, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            this.objPartOfDriveTime5Gear_pm = new KeyFigure(0, "", "", 42, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            this.objPartOfDriveTime6Gear_pm = new KeyFigure(0, "", "", 43, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            // Position 44 is a speed at factor 1.25, while the SORT speed below uses factor 1 with
            // the same type and unit.
            this.objAverageSpeedForwardEngaged_kmh_x10 = new KeyFigure(0, "", "", 44, 1.25, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            // Fuel consumption is the only figure with KeyFigureUnit.Litre.
            this.objTotalFuelConsumption_L_x10 = new KeyFigure(0, "", "", 45, 1, KeyFigureType.DeziDot, KeyFigureUnit.Litre);
            this.objRetOilAgingIndex_pm = new KeyFigure(0, "", "", 46, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            // Slot 47 is the last key-figure position of the 11-47 run and is read as a plain number.
            this.objFestbremspunkt = new KeyFigure(0, "", "", 47, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            // The SORT average speed lies outside that run, at factor 1, as in DIWA_E3xx_KeyFigures.
            this.objAverageSpeedSORT_kmh_x10 = new KeyFigure(0, "", "", Defines.AvergaeSpeedSORT_Position, 1, KeyFigureType.DeziDot, KeyFigureUnit.Speed);

            // Indexes run 0 to 10 in the order of these lines, not in declaration order:
            // objParameterVersionTyp is declared last but takes index 0, and the run ends at 10,
            // just below the first key-figure position 11.
            this.objParameterVersionTyp = new KeyFigureHeaderItem(0);
            this.objStartAdr = new KeyFigureHeaderItem(1);
            this.objAxisCorrectionValue = new KeyFigureHeaderItem(2);
            this.objDynamicTireRadius = new KeyFigureHeaderItem(3);
            this.objCorrectionGearTransmissionRatio = new KeyFigureHeaderItem(4);
            this.objParameterTimeSlicesOfNoCumulation = new KeyFigureHeaderItem(5);
            this.objParameterReasonsForNoCumulation = new KeyFigureHeaderItem(6);
            this.objParameterTimeSlicesOfConsistence = new KeyFigureHeaderItem(7);
            this.objParameterReasonsForNoConsistence = new KeyFigureHeaderItem(8);
            this.objParameterNumOfOperationCycles = new KeyFigureHeaderItem(9);
            this.objParameterNumOfOperationCyclesHidden = new KeyFigureHeaderItem(10);
            this.iRuntimeVersion = VALLAREX.BasisApplicationLayer.Defines.Constants.i32NotAvailable;

            // DataIsValid comes from DataField and starts false here; this class never sets it
            // true, which is left to code that uses the instance.
            this.DataIsValid = false;
        }

        /// <summary>
        /// Each header setter swaps in a whole KeyFigureHeaderItem, so an item assigned here
        /// replaces the one built with its index in the constructor.
        /// </summary>
        public KeyFigureHeaderItem HeaderParameterVersionTyp {
            get { return objParameterVersionTyp; }
            set { objParameterVersionTyp = value; }
        }

        public KeyFigureHeaderItem HeaderParameterStartAddress {
            get { return objStartAdr; }
            set { objStartAdr = value; }
        }

        public KeyFigureHeaderItem HeaderParameterAxisCorrectionValue {
            get { return objAxisCorrectionValue; }
            set { objAxisCorrectionValue = value; }
        }

        public KeyFigureHeaderItem HeaderParameterDynamicTireRadius {
            get { return objDynamicTireRadius; }
            set { objDynamicTireRadius = value; }
        }

        public KeyFigureHeaderItem HeaderParameterCorrectionGearTransmissionRatio {
            get { return objCorrectionGearTransmissionRatio; }
            set { objCorrectionGearTransmissionRatio = value; }
        }

        public KeyFigureHeaderItem HeaderParameterTimeSlicesOfNoCumulation {
            get { return objParameterTimeSlicesOfNoCumulation; }
            set { objParameterTimeSlicesOfNoCumulation = value; }
        }

        public KeyFigureHeaderItem HeaderParameterReasonsForNoCumulation {
            get { return objParameterReasonsForNoCumulation; }
            set { objParameterReasonsForNoCumulation = value; }
        }

        public KeyFigureHeaderItem HeaderParameterTimeSlicesOfConsistence {
            get { return objParameterTimeSlicesOfConsistence; }
            set { objParameterTimeSlicesOfConsistence = value; }
        }

        public KeyFigureHeaderItem HeaderParameterReasonsForNoConsistence {
            get { return objParameterReasonsForNoConsistence; }
            set { objParameterReasonsForNoConsistence = value; }
        }

        public KeyFigureHeaderItem HeaderParameterNumOfOperationCycles {
            get { return objParameterNumOfOperationCycles; }
            set { objParameterNumOfOperationCycles = value; }
        }

        public KeyFigureHeaderItem HeaderParameterNumOfOperationCyclesHidden {
            get { return objParameterNumOfOperationCyclesHidden; }
            set { objParameterNumOfOperationCyclesHidden = value; }
        }

        /// <summary>
        /// Plain int with no range check; any value, negative included, is stored as given.
        /// </summary>
        public int RuntimeVersion {
            get { return this.iRuntimeVersion; }
            set { this.iRuntimeVersion = value; }
        }

        /// <summary>
        /// Assigning replaces the KeyFigure object itself, together with the position, factor, type
        /// and unit the constructor gave it; assigning null makes this property return null
        /// afterwards.
        /// </summary>
        public KeyFigure TotalTime {
            get { return this.objTotalTime_x100ms; }
            set { this.objTotalTime_x100ms = value; }
        }

        /// <summary>
        /// Declared before TotalMileage although its position, 13, comes after TotalMileage's 12;
        /// property order does not follow position order.
        /// </summary>
        public KeyFigure Mileage1Gear {
            get { return this.objMileage1Gear_km; }
            set { this.objMileage1Gear_km = value; }
        }

        public KeyFigure TotalMileage {
            get { return this.objTotalMileage_km; }
            set { this.objTotalMileage_km = value; }
        }

        public KeyFigure Mileage2Gear {
            get { return this.objMileage2Gear_km; }
            set { this.objMileage2Gear_km = value; }
        }

        public KeyFigure Mileage3Gear {
            get { return this.objMileage3Gear_km; }
            set { this.objMileage3Gear_km = value; }
        }

        public KeyFigure Mileage4Gear {
            get { return this.objMileage4Gear_km; }
            set { this.objMileage4Gear_km = value; }
        }

        public KeyFigure Mileage5Gear {
            get { return this.objMileage5Gear_km; }
            set { this.objMileage5Gear_km = value; }
        }

        public KeyFigure Mileage6Gear {
            get { return this.objMileage6Gear_km; }
            set { this.objMileage6Gear_km = value; }
        }

        public KeyFigure NumOfStopsPerKm {
            get { return this.objNumOfStopsPerKm_x10; }
            set { this.objNumOfStopsPerKm_x10 = value; }
        }

        public KeyFigure NumOfBrakingsPerKm {
            get { return this.objNumOfBrakingsPerKm_x10; }
            set { this.objNumOfBrakingsPerKm_x10 = value; }
        }

        public KeyFigure NumOfShiftingsPerKm {
            get { return this.objNumOfShiftingsPerKm_x10; }
            set { this.objNumOfShiftingsPerKm_x10 = value; }
        }

        public KeyFigure RatioDriveToStandstillTime {
            get { return this.objRatioDriveToStandstillTime_pm; }
            set { this.objRatioDriveToStandstillTime_pm = value; }
        }

        public KeyFigure RatioLoadTimeToDriveTime {
            get { return this.objRatioLoadTimeToDriveTime_pm; }
            set { this.objRatioLoadTimeToDriveTime_pm = value; }
        }

        public KeyFigure RatioBrakeTimeToDriveTime {
            get { return this.objRatioBrakeTimeToDriveTime_pm; }
            set { this.objRatioBrakeTimeToDriveTime_pm = value; }
        }

        public KeyFigure RatioCruiseTimeToDriveTime {
            get { return this.objRatioCruiseTimeToDriveTime_pm; }
            set { this.objRatioCruiseTimeToDriveTime_pm = value; }
        }

        public KeyFigure AverageSpeedWithStops {
            get { return this.objAverageSpeedWithStops_kmh_x10; }
            set { this.objAverageSpeedWithStops_kmh_x10 = value; }
        }

        public KeyFigure AverageSpeedWithoutStops {
            get { return this.objAverageSpeedWithoutStops_kmh_x10; }
            set { this.objAverageSpeedWithoutStops_kmh_x10 = value; }
        }

        /// <summary>
        /// Sits between the other averages in the property list, but its position comes from
        /// Defines rather than the 11 to 47 run.
        /// </summary>
        public KeyFigure AverageSpeedSORT {
            get { return this.objAverageSpeedSORT_kmh_x10; }
            set { this.objAverageSpeedSORT_kmh_x10 = value; }
        }

        /// <summary>
        /// The property says TransOil while its backing field says TrmsOil; both name the same
        /// object at position 28.
        /// </summary>
        public KeyFigure AverageTemperatureTransOil {
            get { return this.objAverageTemperatureTrmsOil_C_x10; }
            set { this.objAverageTemperatureTrmsOil_C_x10 = value; }
        }

        public KeyFigure AverageTemperatureRetOil {
            get { return this.objAverageTemperatureRetOil_C_x10; }
            set { this.objAverageTemperatureRetOil_C_x10 = value; }
        }

        public KeyFigure NumOfGearShifts {
            get { return this.objNumOfGearShifts; }
            set { this.objNumOfGearShifts = value; }
        }

        public KeyFigure NumOfGearShifts1_2 {
            get { return this.objNumOfGearShifts1_2; }
            set { this.objNumOfGearShifts1_2 = value; }
        }

        public KeyFigure NumOfGearShifts2_3 {
            get { return this.objNumOfGearShifts2_3; }
            set { this.objNumOfGearShifts2_3 = value; }
        }

        public KeyFigure NumOfGearShifts3_4 {
            get { return this.objNumOfGearShifts3_4; }
            set { this.objNumOfGearShifts3_4 = value; }
        }

        public KeyFigure NumOfGearShifts4_5 {
            get { return this.objNumOfGearShifts4_5; }
            set { this.objNumOfGearShifts4_5 = value; }
        }

        public KeyFigure NumOfGearShifts5_6 {
            get { return this.objNumOfGearShifts5_6; }
            set { this.objNumOfGearShifts5_6 = value; }
        }

        public KeyFigure NumOfGearShiftsPerHour {
            get { return this.objNumOfGearShiftsPerHour_x10; }
            set { this.objNumOfGearShiftsPerHour_x10 = value; }
        }

        public KeyFigure PartOfRetarderBraking {
            get { return this.objPartOfRetarderBraking_pm; }
            set { this.objPartOfRetarderBraking_pm = value; }
        }

        public KeyFigure PartOfDriveTime1Gear {
            get { return this.objPartOfDriveTime1Gear_pm; }
            set { this.objPartOfDriveTime1Gear_pm = value; }
        }

        public KeyFigure PartOfDriveTime2Gear {
            get { return this.objPartOfDriveTime2Gear_pm; }
            set { this.objPartOfDriveTime2Gear_pm = value; }
        }

        public KeyFigure PartOfDriveTime3Gear {
            get { return this.objPartOfDriveTime3Gear_pm; }
            set { this.objPartOfDriveTime3Gear_pm = value; }
        }

        public KeyFigure PartOfDriveTime4Gear {
            get { return this.objPartOfDriveTime4Gear_pm; }
            set { this.objPartOfDriveTime4Gear_pm = value; }
        }

        public KeyFigure PartOfDriveTime5Gear {
            get { return this.objPartOfDriveTime5Gear_pm; }
            set { this.objPartOfDriveTime5Gear_pm = value; }
        }

        public KeyFigure PartOfDriveTime6Gear {
            get { return this.objPartOfDriveTime6Gear_pm; }
            set { this.objPartOfDriveTime6Gear_pm = value; }
        }

        public KeyFigure AverageSpeedForwardEngaged {
            get { return this.objAverageSpeedForwardEngaged_kmh_x10; }
            set { this.objAverageSpeedForwardEngaged_kmh_x10 = value; }
        }

        public KeyFigure TotalFuelConsumption {
            get { return this.objTotalFuelConsumption_L_x10; }
            set { this.objTotalFuelConsumption_L_x10 = value; }
        }

        /// <summary>
        /// Backed by position 46, the last percentage figure before the final numeric slot.
        /// </summary>
        public KeyFigure RetOilAgingIndex {
            get { return this.objRetOilAgingIndex_pm; }
            set { this.objRetOilAgingIndex_pm = value; }
        }

        /// <summary>
        /// Public name for objFestbremspunkt, the Numeric figure at position 47 with factor 1 and
        /// unit Empty.
        /// </summary>
        public KeyFigure BlockedBrakePoint {
            get { return this.objFestbremspunkt; }
            set { this.objFestbremspunkt = value; }
        }
    }
}
