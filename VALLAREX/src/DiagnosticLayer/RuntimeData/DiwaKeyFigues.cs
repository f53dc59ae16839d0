/*
 * Groups the runtime key figure data of the diagnostic layer into plain holder objects.
 * DIWAKeyFigues wraps a validity flag and two containers, one of type DIWA_E3xx_KeyFigures and one
 * of type DIWA_E200_KeyFigures, and creates both in its constructor. DIWA_E3xx_KeyFigures creates
 * all of its KeyFigure and KeyFigureHeaderItem objects when it is constructed and gives each one a
 * fixed number. The header items take 0 to 10, and the key figures take 11 to 47 in the order they
 * are built. The SORT average speed figure, built last, takes its number from the static field in
 * Defines. No member computes or checks a value, so callers fill the objects through the
 * properties and set the DataIsValid flags themselves.
 */
#region Using Directives

using System;

using VALLAREX.BasisApplicationLayer.Defines;

#endregion

namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    /// <summary>
    /// Defines the position of the average speed SORT key figure
    /// </summary>
    public static class Defines
    {
        /// <summary>
        /// The DIWA_E3xx_KeyFigures constructor reads this value as the number of the SORT average
        /// speed figure. It is a mutable static field, not a const, so a new value only reaches
        /// objects built after the change, and objects built earlier keep the old number. No other
        /// figure in this file uses 48, 49 or 50.
        /// </summary>
        public static int AvergaeSpeedSORT_Position = 50;

    }


	/// <summary>
    /// key figues imple class
    /// </summary>
    public class DIWAKeyFigues
    {
        #region Class Members Access Functions
        /// <summary>
        /// Starts false in the constructor and is changed only through this setter. Nothing in this
        /// class sets it to true, so it stays false until a caller assigns it. It is separate from
        /// the DataIsValid flag inside the E3xx container, and setting one does not change the
        /// other.
        /// </summary>
        public bool DataIsValid
        {
            get { return bDataIsValid; }
            set { bDataIsValid = value; }
        }
        /// <summary>
        /// Returns the container created in the constructor. The setter replaces the whole object,
        /// so a reference a caller read earlier still points at the old container afterwards.
        /// </summary>
        public DIWA_E3xx_KeyFigures E300keyData
        {
            get { return objE300data; }
            set { objE300data = value; }
        }
        public DIWA_E200_KeyFigures E200keyData
        {
            get { return objE200data; }
            set { objE200data = value; }
        }
        #endregion
        /// <summary>
        /// Konstruktor class DIWAKeyFigues
        /// </summary>
        #region Class Helper Methods
        public DIWAKeyFigues()
        {
            // Both containers are created here, so E300keyData and E200keyData are not null after
            // construction unless a caller assigns null through a setter.
            bDataIsValid = false;
            objE300data = new DIWA_E3xx_KeyFigures();   // Object generation 
            objE200data = new DIWA_E200_KeyFigures();   // Object generation 
        }
        #endregion
        //TEA HEADER v2.1.4.3 User Defined Content starts here (DO NOT CHANGE THIS LINE)
	
        // General variables 
        private bool bDataIsValid;

        /// <summary>
        /// These are backing fields only. Callers reach the same instances through the properties
        /// above and change them in place.
        /// </summary>
        private DIWA_E3xx_KeyFigures objE300data;
        private DIWA_E200_KeyFigures objE200data;
	    
        //TEA HEADER v2.1.3.1 User Defined Content ends here (DO NOT CHANGE THIS LINE)

    }

	/// <summary>
    /// E3xx KeyFigues impl. class
    /// </summary>
    public class DIWA_E3xx_KeyFigures
    {

        #region Class Members Access Functions
        /// <summary>
        /// Each property below is a plain get and set over one private field, with no validation,
        /// scaling or conversion. Any meaning of the stored numbers is carried by the KeyFigure and
        /// KeyFigureHeaderItem objects themselves. Each property name drops the unit suffix of its
        /// field: for example, TotalTime returns objTotalTime_x100ms.
        /// </summary>
        public bool DataIsValid
        {
            get { return bDataIsValid; }
            set { bDataIsValid = value; }
        }
        /// <summary>
        /// Built with number 0, the lowest header item number. The header items use 0 to 10 and the
        /// key figures start at 11, so the two sets of numbers do not overlap.
        /// </summary>
        public KeyFigureHeaderItem HeaderParameterVersionTyp
        {
            get { return objParameterVersionTyp; }
            set { objParameterVersionTyp = value; }
        }
        public KeyFigureHeaderItem HeaderParameterStartAddress
        {
            get { return objStartAdr; }
            set { objStartAdr = value; }
        }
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
        public KeyFigureHeaderItem HeaderParameterCorrectionGearTransmissionRatio
        {
            get { return objCorrectionGearTransmissionRatio; }
            set { objCorrectionGearTransmissionRatio = value; }
        }
        public KeyFigureHeaderItem HeaderParameterTimeSlicesOfNoCumulation
        {
            get { return objParameterTimeSlicesOfNoCumulation; }
            set { objParameterTimeSlicesOfNoCumulation = value; }
        }
        public KeyFigureHeaderItem HeaderParameterReasonsForNoCumulation
        {
            get { return objParameterReasonsForNoCumulation; }
            set { objParameterReasonsForNoCumulation = value; }
        }
        public KeyFigureHeaderItem HeaderParameterTimeSlicesOfConsistence
        {
            get { return objParameterTimeSlicesOfConsistence; }
            set { objParameterTimeSlicesOfConsistence = value; }
        }
        public KeyFigureHeaderItem HeaderParameterReasonsForNoConsistence
        {
            get { return objParameterReasonsForNoConsistence; }
            set { objParameterReasonsForNoConsistence = value; }
        }
        public KeyFigureHeaderItem HeaderParameterNumOfOperationCycles
        {
            get { return objParameterNumOfOperationCycles; }
            set { objParameterNumOfOperationCycles = value; }
        }
        public KeyFigureHeaderItem HeaderParameterNumOfOperationCyclesHidden
        {
            get { return objParameterNumOfOperationCyclesHidden; }
            set { objParameterNumOfOperationCyclesHidden = value; }
        }
        /// <summary>
        /// This is a plain int rather than a KeyFigure object, so it holds a value directly. Its
        /// constructor default is a marker value, not zero.
        /// </summary>
        public int RuntimeVersion
        {
            get { return iRuntimeVersion; }
            set { iRuntimeVersion = value; }
        }
        public KeyFigure TotalTime
        {
            get { return objTotalTime_x100ms; }
            set { objTotalTime_x100ms = value; }
        }
        /// <summary>
        /// Property order does not follow the numbers. Mileage1Gear is built with 13, while
        /// TotalMileage, declared after it, is built with 12.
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
        /// Declared among the other figures but built last in the constructor. Its number comes
        /// from Defines.AvergaeSpeedSORT_Position instead of a literal.
        /// </summary>
        public KeyFigure AverageSpeedSORT
        {
            get { return objAverageSpeedSORT_kmh_x10; }
            set { objAverageSpeedSORT_kmh_x10 = value; }
        }
        /// <summary>
        /// Returns objAverageTemperatureTrmsOil_C_x10. The property is spelled Trans while the
        /// field is spelled Trms, so search for both spellings when tracing this value.
        /// </summary>
        public KeyFigure AverageTemperatureTransOil
        {
            get { return objAverageTemperatureTrmsOil_C_x10; }
            set { objAverageTemperatureTrmsOil_C_x10 = value; }
        }
        public KeyFigure AverageTemperatureRetOil
        {
            get { return objAverageTemperatureRetOil_C_x10; }
            set { objAverageTemperatureRetOil_C_x10 = value; }
        }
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
        public KeyFigure NumOfGearShiftsPerHour
        {
            get { return objNumOfGearShiftsPerHour_x10; }
            set { objNumOfGearShiftsPerHour_x10 = value; }
        }
        /// <summary>
        /// Built with number 37, between the per-hour shift rate (36) and the first-gear drive time
        /// share (38).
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
        /// Built with number 44, apart from the other two literal speed figures at 26 and 27. It
        /// shares their 1.25 value and Speed unit.
        /// </summary>
        public KeyFigure AverageSpeedForwardEngaged
        {
            get { return objAverageSpeedForwardEngaged_kmh_x10; }
            set { objAverageSpeedForwardEngaged_kmh_x10 = value; }
        }
        public KeyFigure TotalFuelConsumption
        {
            get { return objTotalFuelConsumption_L_x10; }
            set { objTotalFuelConsumption_L_x10 = value; }
        }
        public KeyFigure RetOilAgingIndex
        {
            get { return objRetOilAgingIndex_pm; }
            set { objRetOilAgingIndex_pm = value; }
        }
        /// <summary>
        /// Backed by objFestbremspunkt, which is built with 47, the highest literal number in the
        /// constructor.
        /// </summary>
        public KeyFigure BlockedBrakePoint
        {
            get { return objFestbremspunkt; }
            set { objFestbremspunkt = value; }
        }
        #endregion

        /// <summary>
        /// Default Konstruktor class KeyFigures
        /// </summary>
        #region Class Helper Methods
        public DIWA_E3xx_KeyFigures()
        {
            // KeyFigures
            objTotalTime_x100ms = new KeyFigure(0, "", "", 11, 1,KeyFigureType.TimeSlices, KeyFigureUnit.Time);
            // Each KeyFigure is built with 0 and two empty strings, then its number, a decimal
            // value (1, 1.25 or 0.8 in this class), a KeyFigureType and a KeyFigureUnit. The
            // numbers rise by one, line by line, from 11 for TotalTime to 47. A new figure needs a
            // number not already taken here: 0 to 47 and 50 are in use.
            objTotalMileage_km = new KeyFigure(0, "", "", 12, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            objMileage1Gear_km = new KeyFigure(0, "", "", 13, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            objMileage2Gear_km = new KeyFigure(0, "", "", 14, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            objMileage3Gear_km = new KeyFigure(0, "", "", 15, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            objMileage4Gear_km = new KeyFigure(0, "", "", 16, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            objMileage5Gear_km = new KeyFigure(0, "", "", 17, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            objMileage6Gear_km = new KeyFigure(0, "", "", 18, 1.25, KeyFigureType.Numeric, KeyFigureUnit.Mileage);
            // The three per-km figures are the only ones built with 0.8. All three are DeziDot
            // with an empty unit.
            objNumOfStopsPerKm_x10 = new KeyFigure(0, "", "", 19, 0.8, KeyFigureType.DeziDot, KeyFigureUnit.Empty);
            objNumOfBrakingsPerKm_x10 = new KeyFigure(0, "", "", 20, 0.8, KeyFigureType.DeziDot, KeyFigureUnit.Empty);
            objNumOfShiftingsPerKm_x10 = new KeyFigure(0, "", "", 21, 0.8, KeyFigureType.DeziDot, KeyFigureUnit.Empty);
            // The time ratios use 1 with DeziDot and Percentage. The retarder share (37), the
            // per-gear drive time shares (38 to 43) and the oil aging index (46) use the same
            // combination.
            objRatioDriveToStandstillTime_pm = new KeyFigure(0, "", "", 22, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objRatioLoadTimeToDriveTime_pm = new KeyFigure(0, "", "", 23, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objRatioBrakeTimeToDriveTime_pm = new KeyFigure(0, "", "", 24, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objRatioCruiseTimeToDriveTime_pm = new KeyFigure(0, "", "", 25, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            // The speed figures built from literals use 1.25, like the mileage figures. The SORT
            // speed built at the end uses 1 instead.
            objAverageSpeedWithStops_kmh_x10 = new KeyFigure(0, "", "", 26, 1.25, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            objAverageSpeedWithoutStops_kmh_x10 = new KeyFigure(0, "", "", 27, 1.25, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            objAverageTemperatureTrmsOil_C_x10 = new KeyFigure(0, "", "", 28, 1, KeyFigureType.DeziDot, KeyFigureUnit.Temperature);
            objAverageTemperatureRetOil_C_x10 = new KeyFigure(0, "", "", 29, 1, KeyFigureType.DeziDot, KeyFigureUnit.Temperature);
            // The total and per-gear-pair shift counts (30 to 35) are Numeric, while the per-hour
            // shift rate (36) is DeziDot.
            objNumOfGearShifts = new KeyFigure(0, "", "", 30, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            objNumOfGearShifts1_2 = new KeyFigure(0, "", "", 31, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            objNumOfGearShifts2_3 = new KeyFigure(0, "", "", 32, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            objNumOfGearShifts3_4 = new KeyFigure(0, "", "", 33, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            objNumOfGearShifts4_5 = new KeyFigure(0, "", "", 34, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            objNumOfGearShifts5_6 = new KeyFigure(0, "", "", 35, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            objNumOfGearShiftsPerHour_x10 = new KeyFigure(0, "", "", 36, 1, KeyFigureType.DeziDot, KeyFigureUnit.Empty);
            objPartOfRetarderBraking_pm = new KeyFigure(0, "", "", 37, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objPartOfDriveTime1Gear_pm = new KeyFigure(0, "", "", 38, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objPartOfDriveTime2Gear_pm = new KeyFigure(0, "", "", 39, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objPartOfDriveTime3Gear_pm = new KeyFigure(0, "", "", 40, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objPartOfDriveTime4Gear_pm = new KeyFigure(0, "", "", 41, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objPartOfDriveTime5Gear_pm = new KeyFigure(0, "", "", 42, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objPartOfDriveTime6Gear_pm = new KeyFigure(0, "", "", 43, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objAverageSpeedForwardEngaged_kmh_x10 = new KeyFigure(0, "", "", 44, 1.25, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            // This is the only figure in this class with the Litre unit.
            objTotalFuelConsumption_L_x10 = new KeyFigure(0, "", "", 45, 1, KeyFigureType.DeziDot, KeyFigureUnit.Litre);
            objRetOilAgingIndex_pm = new KeyFigure(0, "", "", 46, 1, KeyFigureType.DeziDot, KeyFigureUnit.Percentage);
            objFestbremspunkt = new KeyFigure(0, "", "", 47, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            // Reads the static field at construction time. The simple name Defines resolves to the
            // class declared in this namespace.
            objAverageSpeedSORT_kmh_x10 = new KeyFigure(0, "", "", Defines.AvergaeSpeedSORT_Position, 1, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            // KeyFigures Parameter
            objParameterVersionTyp = new KeyFigureHeaderItem(0);
            // A header item receives only its number. Each of 0 to 10 is used once, starting with
            // objParameterVersionTyp just above.
            objStartAdr = new KeyFigureHeaderItem(1);
            objAxisCorrectionValue = new KeyFigureHeaderItem(2);
            objDynamicTireRadius = new KeyFigureHeaderItem(3);
            objCorrectionGearTransmissionRatio = new KeyFigureHeaderItem(4);
            objParameterTimeSlicesOfNoCumulation = new KeyFigureHeaderItem(5);
            objParameterReasonsForNoCumulation = new KeyFigureHeaderItem(6);
            objParameterTimeSlicesOfConsistence = new KeyFigureHeaderItem(7);
            objParameterReasonsForNoConsistence = new KeyFigureHeaderItem(8);
            objParameterNumOfOperationCycles = new KeyFigureHeaderItem(9);
            objParameterNumOfOperationCyclesHidden = new KeyFigureHeaderItem(10);
            // Starts at Constants.i32NotAvailable instead of 0, so a caller can tell an unset
            // runtime version from a real one.
            iRuntimeVersion = Constants.i32NotAvailable;

            // Set last, after every figure and header item exists. It stays false until a caller
            // assigns it through DataIsValid.
            bDataIsValid = false;
        }
        #endregion
        //TEA HEADER v2.1.4.3 User Defined Content starts here (DO NOT CHANGE THIS LINE)
        // General variables 
        private bool bDataIsValid;
        // Version value for Runtime 
        private int iRuntimeVersion;

        // KeyFigures Runtime Operating Time
        private KeyFigure objTotalTime_x100ms;      // x100ms

        // KeyFigures Laufleistung in den Gaengen
        private KeyFigure objMileage1Gear_km;      // km
        private KeyFigure objMileage2Gear_km;      // km
        private KeyFigure objMileage3Gear_km;      // km
        private KeyFigure objMileage4Gear_km;      // km
        private KeyFigure objMileage5Gear_km;      // km
        private KeyFigure objMileage6Gear_km;      // km
        /// <summary>
        /// The total mileage field comes after the per-gear fields here, but it carries the lower
        /// number, 12.
        /// </summary>
        private KeyFigure objTotalMileage_km;      // km
        // KeyFigures Haltpunkte/Schaltungen/Bremsungen
        private KeyFigure objNumOfStopsPerKm_x10;      // dezi.
        private KeyFigure objNumOfBrakingsPerKm_x10;   // dezi.
        private KeyFigure objNumOfShiftingsPerKm_x10;  // dezi.
        // KeyFigures Anzahl Schaltungen gesamtheitlich
        private KeyFigure objNumOfGearShifts;
        // KeyFigures Anzahl Schaltungen/Stunde
        private KeyFigure objNumOfGearShiftsPerHour_x10; // dezi.  
        // KeyFigures Anzahl Schaltungen in den Gaengen          
        private KeyFigure objNumOfGearShifts1_2;
        /// <summary>
        /// The per-gear-pair shift counts take numbers 31 to 35, right after the total count on 30.
        /// </summary>
        private KeyFigure objNumOfGearShifts2_3;
        private KeyFigure objNumOfGearShifts3_4;
        private KeyFigure objNumOfGearShifts4_5;
        private KeyFigure objNumOfGearShifts5_6;
        // KeyFigures Zeitlicher Anteil der Betriebsphasen
        private KeyFigure objRatioDriveToStandstillTime_pm; // %
        private KeyFigure objRatioLoadTimeToDriveTime_pm;   // %
        private KeyFigure objRatioBrakeTimeToDriveTime_pm;  // %
        private KeyFigure objRatioCruiseTimeToDriveTime_pm; // %
        // KeyFigures durchschnittliche Geschwindigkeit
        private KeyFigure objAverageSpeedWithStops_kmh_x10;    // km/h
        private KeyFigure objAverageSpeedWithoutStops_kmh_x10; // km/h
        // KeyFigures durchschnittliche Temperaturen
        private KeyFigure objAverageTemperatureTrmsOil_C_x10; // C
        private KeyFigure objAverageTemperatureRetOil_C_x10;  // C
        // KeyFigures Retarder 
        private KeyFigure objPartOfRetarderBraking_pm; // %
        // KeyFigures Fahrzeit in den Gaengen
        private KeyFigure objPartOfDriveTime1Gear_pm; // % 
        private KeyFigure objPartOfDriveTime2Gear_pm; // % 
        private KeyFigure objPartOfDriveTime3Gear_pm; // %
        private KeyFigure objPartOfDriveTime4Gear_pm; // %
        private KeyFigure objPartOfDriveTime5Gear_pm; // %
        private KeyFigure objPartOfDriveTime6Gear_pm; // %
        // KeyFigures durchschnittliche Geschwindigkeit im Vorwaertsgang
        private KeyFigure objAverageSpeedForwardEngaged_kmh_x10; // km/h
        // KeyFigures Kraftstoffverbrauch
        private KeyFigure objTotalFuelConsumption_L_x10;
        // KeyFigures Oelalterung
        private KeyFigure objRetOilAgingIndex_pm;
        //KeyFigures Festbremspunkt
        private KeyFigure objFestbremspunkt;
        //Durchschnittsgeschwindigkeit SORT
        private KeyFigure objAverageSpeedSORT_kmh_x10;


        // KeyFigures Parameter
        private KeyFigureHeaderItem objStartAdr;                              // Startadresse
        /// <summary>
        /// Together with objStartAdr above, these fields follow header numbers 1 to 10 in order.
        /// objParameterVersionTyp, number 0, is declared last.
        /// </summary>
        private KeyFigureHeaderItem objAxisCorrectionValue;                   // Achsuebersetzung
        private KeyFigureHeaderItem objDynamicTireRadius;                     // dyn. Reifenradius
        private KeyFigureHeaderItem objCorrectionGearTransmissionRatio;       // Korrekturgetriebeuebersetzung 
        private KeyFigureHeaderItem objParameterTimeSlicesOfNoCumulation;     // Zeitscheiben ohne Aufsummierung
        private KeyFigureHeaderItem objParameterReasonsForNoCumulation;       // Gruende fuer keine Aufsummierung
        private KeyFigureHeaderItem objParameterTimeSlicesOfConsistence;      // Zeitscheiben der Konsistenz
        private KeyFigureHeaderItem objParameterReasonsForNoConsistence;      // Gruende fuer keine Konsistenz
        private KeyFigureHeaderItem objParameterNumOfOperationCycles;         // Anzahl Betriebszyklen
        private KeyFigureHeaderItem objParameterNumOfOperationCyclesHidden;   // Anzahl Betriebszyklen (verborgen)
        private KeyFigureHeaderItem objParameterVersionTyp;                   // Baureihen/Getriebetyp
        //TEA HEADER v2.1.3.1 User Defined Content ends here (DO NOT CHANGE THIS LINE)

    }
}
