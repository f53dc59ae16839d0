
/*
 * Holds one data field's set of key figures and two header items, all created in the constructor
 * and then exposed through read/write properties with no logic between them. Each KeyFigure starts
 * with 0.0, two empty strings, a number, a factor, a display type and a unit, so a new instance
 * carries layout settings but no read values. The constructor sets RuntimeVersion to
 * Constants.i32NotAvailable and leaves the inherited DataIsValid false, and nothing in this class
 * sets it true. Several property names differ from the field they wrap, so the field a property
 * reaches is noted at that property.
 */
using VALLAREX.DiagnosticLayer.RuntimeData;
using Constants = VALLAREX.BasisApplicationLayer.Defines.Constants;

namespace VALLAREX.WELSATRO.SubClasses
{    
    public class E200Family : DataField
    {      
         #region local variables

        /// <summary>
        /// Starts as Constants.i32NotAvailable and changes only through the RuntimeVersion setter.
        /// </summary>
        private int iRuntimeVersion;

        private KeyFigure objOperatingHours_x100ms;
        private KeyFigure objTotalMileage_km;
        private KeyFigure objNumOfStopsPerKm_x10;
        private KeyFigure objNumOfBrakingsPerKm_x10;
        private KeyFigure objNumOfShiftingsPerKm_x10;
        private KeyFigure objAverageSpeed_TotalTime_kmh_x10;
        private KeyFigure objAverageSpeed_OperTime_kmh_x10;
        private KeyFigure objAverageTemperatureTrmsOil_C_x10;
        private KeyFigure objAverageSpeed_V1_Time_kmh_x10;
        private KeyFigure objAverageSpeed_kmh_x10;
        private KeyFigure objDriveTime_x100ms;
        private KeyFigure objStandStillTime_x100ms;
        private KeyFigure objAverageSecsPerStop_x10;
        private KeyFigure objNumOfGearShifts;
        private KeyFigure objNumOfGearShifts1_2;
        private KeyFigure objNumOfGearShifts2_3;
        private KeyFigure objNumOfGearShifts3_4;

        private KeyFigure objNumOfGearShiftsANS_1;
        private KeyFigure objAverageShiftTime;
        private KeyFigure objNumberOfRevolutions;

        private KeyFigure objDriveTime1Gear;
        private KeyFigure objStandstillTime1Gear;

        private KeyFigure objL0Standstill;
        private KeyFigure objL0Rolling;
        private KeyFigure objOperatingTime;

        /// <summary>
        /// Header items sit beside the key figures and are built from an integer argument alone, 2
        /// and 3.
        /// </summary>
        private KeyFigureHeaderItem objAxisCorrectionValue;
        private KeyFigureHeaderItem objDynamicTireRadius;

        #endregion local variables

        public E200Family() 
            : base()
        {
            this.iRuntimeVersion = Constants.i32NotAvailable;

            // The fourth argument differs for every figure, and in construction order runs in
            // ascending order from 11 to 57 with gaps (13 to 18, 22 to 25, 29, 34 to 43, 49), so a
            // new figure's number should be checked against this list.
            this.objOperatingHours_x100ms = new KeyFigure(0.0, "", "", 11, 1, KeyFigureType.TimeSlices, KeyFigureUnit.Time);
            this.objTotalMileage_km = new KeyFigure(0.0, "", "", 12, 1, KeyFigureType.Numeric, KeyFigureUnit.Mileage);

            // These three per-km figures are the only ones built with 0.8 as the fifth argument;
            // all others use 1, 1.0 or 1.25.
            this.objNumOfStopsPerKm_x10 = new KeyFigure(0.0, "", "", 19, 0.8, KeyFigureType.DeziDot, KeyFigureUnit.Empty);
            this.objNumOfBrakingsPerKm_x10 = new KeyFigure(0.0, "", "", 20, 0.8, KeyFigureType.DeziDot, KeyFigureUnit.Empty);
            this.objNumOfShiftingsPerKm_x10 = new KeyFigure(0.0, "", "", 21, 0.8, KeyFigureType.DeziDot, KeyFigureUnit.Empty);

            this.objAverageSpeed_TotalTime_kmh_x10 = new KeyFigure(0.0, "", "", 26, 1, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            this.objAverageSpeed_OperTime_kmh_x10 = new KeyFigure(0.0, "", "", 27, 1, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            this.objAverageTemperatureTrmsOil_C_x10 = new KeyFigure(0.0, "", "", 28, 1, KeyFigureType.DeziDot, KeyFigureUnit.Temperature);
            // The gear shift counters are the Numeric figures besides TotalMileage; they use
            // KeyFigureUnit.Empty, as the per-km counters do.
            this.objNumOfGearShifts = new KeyFigure(0.0, "", "", 30, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            this.objNumOfGearShifts1_2 = new KeyFigure(0.0, "", "", 31, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            this.objNumOfGearShifts2_3 = new KeyFigure(0.0, "", "", 32, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            this.objNumOfGearShifts3_4 = new KeyFigure(0.0, "", "", 33, 1, KeyFigureType.Numeric, KeyFigureUnit.Empty);
            // This is the only figure given 1.25 as the fifth argument; it backs
            // AverageSpeed_WithoutStops, not AverageSpeed.
            this.objAverageSpeed_V1_Time_kmh_x10 = new KeyFigure(0.0, "", "", 44, 1.25, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            this.objAverageSpeed_kmh_x10 = new KeyFigure(0.0, "", "", 45, 1.0, KeyFigureType.DeziDot, KeyFigureUnit.Speed);
            this.objDriveTime_x100ms = new KeyFigure(0.0, "", "", 46, 1, KeyFigureType.TimeSlices, KeyFigureUnit.Time);
            this.objStandStillTime_x100ms = new KeyFigure(0.0, "", "", 47, 1, KeyFigureType.TimeSlices, KeyFigureUnit.Time);
            // It is typed TimeSlices but with KeyFigureUnit.Empty, unlike the time figures around
            // it, and is exposed as TotalRevolutionsAtGearBoxOutput.
            this.objNumberOfRevolutions = new KeyFigure(0.0, "", "", 48, 1, KeyFigureType.TimeSlices, KeyFigureUnit.Empty);

            this.objDriveTime1Gear = new KeyFigure(0.0, "", "", 50, 1, KeyFigureType.TimeSlices, KeyFigureUnit.Time);
            this.objStandstillTime1Gear = new KeyFigure(0.0, "", "", 51, 1, KeyFigureType.TimeSlices, KeyFigureUnit.Time);
            this.objL0Standstill = new KeyFigure(0.0, "", "", 52, 1, KeyFigureType.TimeSlices, KeyFigureUnit.Time);
            this.objL0Rolling = new KeyFigure(0.0, "", "", 53, 1, KeyFigureType.TimeSlices, KeyFigureUnit.Time);
            
            this.objOperatingTime = new KeyFigure(0.0, "", "", 54, 1, KeyFigureType.TimeSlices, KeyFigureUnit.Time);
            
            // Like the revolutions figure, this counter is typed TimeSlices with an Empty unit.
            this.objNumOfGearShiftsANS_1 = new KeyFigure(0.0, "", "", 55, 1, KeyFigureType.TimeSlices, KeyFigureUnit.Empty);
            this.objAverageShiftTime = new KeyFigure(0.0, "", "", 56, 1, KeyFigureType.TimeSlices, KeyFigureUnit.Time);
            // Constructed last and numbered 57, this figure is reached through SecsPerANSStop.
            this.objAverageSecsPerStop_x10 = new KeyFigure(0.0, "", "", 57, 1, KeyFigureType.TimeSlices, KeyFigureUnit.Time);

            // The two header items get 2 and 3, while the key figures use 11 and above.
            this.objAxisCorrectionValue = new KeyFigureHeaderItem(2);
            this.objDynamicTireRadius = new KeyFigureHeaderItem(3);

            // Set after all members exist, so a fresh instance reports invalid data even though
            // every figure object is present.
            this.DataIsValid = false;
        }

        #region interface

        /// <summary>
        /// Setters replace the whole object rather than its contents, so a reference taken earlier
        /// from the getter keeps pointing at the old object, and an assigned null is stored as it
        /// is.
        /// </summary>
        public KeyFigureHeaderItem HeaderParameterAxisCorrectionValue
        {
            get { return this.objAxisCorrectionValue; }
            set { this.objAxisCorrectionValue = value; }
        }

        public KeyFigureHeaderItem HeaderParameterDynamicTireRadius
        {
            get { return this.objDynamicTireRadius; }
            set { this.objDynamicTireRadius = value; }
        }

        /// <summary>
        /// Reads Constants.i32NotAvailable until a caller assigns a version.
        /// </summary>
        public int RuntimeVersion
        {
            get { return this.iRuntimeVersion; }
            set { this.iRuntimeVersion = value; }
        }

        /// <summary>
        /// Wraps objAverageSecsPerStop_x10, number 57, a TimeSlices figure with a Time unit.
        /// </summary>
        public KeyFigure SecsPerANSStop
        {
            get { return this.objAverageSecsPerStop_x10; }
            set { this.objAverageSecsPerStop_x10 = value; }
        }

        /// <summary>
        /// Wraps objAverageShiftTime, number 56.
        /// </summary>
        public KeyFigure ShiftDuration
        {
            get { return this.objAverageShiftTime; }
            set { this.objAverageShiftTime = value; }
        }

        public KeyFigure NumOfGearShiftsANS_1
        {
            get { return this.objNumOfGearShiftsANS_1; }
            set { this.objNumOfGearShiftsANS_1 = value; }
        }

        /// <summary>
        /// Wraps objOperatingTime, number 54, a different figure from OperatingHours, number 11.
        /// </summary>
        public KeyFigure OperatingTime
        {
            get { return this.objOperatingTime; }
            set { this.objOperatingTime = value; }
        }

        /// <summary>
        /// Wraps objL0Rolling, number 53; its partner TimeSliceL0standstill wraps number 52.
        /// </summary>
        public KeyFigure TimeSliceL0rolling
        {
            get { return this.objL0Rolling; }
            set { this.objL0Rolling = value; }
        }

        public KeyFigure TimeSliceL0standstill
        {
            get { return this.objL0Standstill; }
            set { this.objL0Standstill = value; }
        }
        
        /// <summary>
        /// Wraps objStandstillTime1Gear, number 51, while TimeSlice1GearDriving below wraps number
        /// 50.
        /// </summary>
        public KeyFigure TimeSlice1GearStandstill
        {
            get { return this.objStandstillTime1Gear; }
            set { this.objStandstillTime1Gear = value; }
        }

        public KeyFigure TimeSlice1GearDriving
        {
            get { return this.objDriveTime1Gear; }
            set { this.objDriveTime1Gear = value; }
        }

        /// <summary>
        /// Wraps objNumberOfRevolutions, number 48.
        /// </summary>
        public KeyFigure TotalRevolutionsAtGearBoxOutput
        {
            get { return this.objNumberOfRevolutions; }
            set { this.objNumberOfRevolutions = value; }
        }

        /// <summary>
        /// Wraps objStandStillTime_x100ms, number 47, which pairs with DrivingTime, number 46.
        /// </summary>
        public KeyFigure StandStillTime
        {
            get { return this.objStandStillTime_x100ms; }
            set { this.objStandStillTime_x100ms = value; }
        }

        /// <summary>
        /// Wraps objOperatingHours_x100ms, number 11, the first figure built.
        /// </summary>
        public KeyFigure OperatingHours
        {
            get { return this.objOperatingHours_x100ms; }
            set { this.objOperatingHours_x100ms = value; }
        }

        public KeyFigure TotalMileage
        {
            get { return this.objTotalMileage_km; }
            set { this.objTotalMileage_km = value; }
        }

        /// <summary>
        /// Wraps objNumOfStopsPerKm_x10, number 19, one of the three figures with factor 0.8.
        /// </summary>
        public KeyFigure NumOfANSStopsPerKm
        {
            get { return this.objNumOfStopsPerKm_x10; }
            set { this.objNumOfStopsPerKm_x10 = value; }
        }

        public KeyFigure NumOfBrakingsPerKm
        {
            get { return this.objNumOfBrakingsPerKm_x10; }
            set { this.objNumOfBrakingsPerKm_x10 = value; }
        }

        public KeyFigure NumOfShiftingsPerKm
        {
            get { return this.objNumOfShiftingsPerKm_x10; }
            set { this.objNumOfShiftingsPerKm_x10 = value; }
        }

        /// <summary>
        /// Wraps objAverageSpeed_kmh_x10, number 45, the one speed figure built with 1.0.
        /// </summary>
        public KeyFigure AverageSpeed
        {
            get { return this.objAverageSpeed_kmh_x10; }
            set { this.objAverageSpeed_kmh_x10 = value; }
        }

        /// <summary>
        /// Wraps objAverageSpeed_TotalTime_kmh_x10, number 26.
        /// </summary>
        public KeyFigure AverageSpeed_WithStops
        {
            get { return this.objAverageSpeed_TotalTime_kmh_x10; }
            set { this.objAverageSpeed_TotalTime_kmh_x10 = value; }
        }

        /// <summary>
        /// Wraps objAverageSpeed_OperTime_kmh_x10, number 27.
        /// </summary>
        public KeyFigure AverageSpeed_WithoutNeutral
        {
            get { return this.objAverageSpeed_OperTime_kmh_x10; }
            set { this.objAverageSpeed_OperTime_kmh_x10 = value; }
        }

        /// <summary>
        /// Wraps objAverageTemperatureTrmsOil_C_x10, number 28, the only figure with
        /// KeyFigureUnit.Temperature.
        /// </summary>
        public KeyFigure AverageTemperatureTransOil
        {
            get { return this.objAverageTemperatureTrmsOil_C_x10; }
            set { this.objAverageTemperatureTrmsOil_C_x10 = value; }
        }

        /// <summary>
        /// Total shift count, number 30; the per-step counters 1_2, 2_3 and 3_4 below use 31 to 33.
        /// </summary>
        public KeyFigure NumOfGearShifts
        {
            get { return this.objNumOfGearShifts; }
            set { this.objNumOfGearShifts = value; }
        }

        public KeyFigure NumOfGearShifts1_2
        {
            get { return this.objNumOfGearShifts1_2; }
            set { this.objNumOfGearShifts1_2 = value; }
        }

        public KeyFigure NumOfGearShifts2_3
        {
            get { return this.objNumOfGearShifts2_3; }
            set { this.objNumOfGearShifts2_3 = value; }
        }

        public KeyFigure NumOfGearShifts3_4
        {
            get { return this.objNumOfGearShifts3_4; }
            set { this.objNumOfGearShifts3_4 = value; }
        }

        /// <summary>
        /// Wraps objAverageSpeed_V1_Time_kmh_x10, number 44, the figure built with factor 1.25.
        /// </summary>
        public KeyFigure AverageSpeed_WithoutStops
        {
            get { return this.objAverageSpeed_V1_Time_kmh_x10; }
            set { this.objAverageSpeed_V1_Time_kmh_x10 = value; }
        }

        /// <summary>
        /// Wraps objDriveTime_x100ms, number 46.
        /// </summary>
        public KeyFigure DrivingTime
        {
            get { return this.objDriveTime_x100ms; }
            set { this.objDriveTime_x100ms = value; }
        }


        #endregion interface
    }
}
