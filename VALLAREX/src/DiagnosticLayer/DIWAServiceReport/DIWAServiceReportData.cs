/*
 * Holds the results of a DIWA service report: where the ECU file came from, the project type, a
 * time stamp, and three sub-objects for key figures, runtime data and classification.
 * DIWAServiceReportData is the outer container, and DIWAServiceReportKeyData is one of the objects
 * it owns. Both classes are plain holders that derive from ECUField. Every field starts with a
 * placeholder value or a freshly built object, so each getter returns something before any setter
 * has run. Nothing here reads or computes data; other code fills the fields in through the
 * setters.
 */
using System;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.RuntimeData;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
    /// <summary>
    /// Top-level report object. It owns one instance each of the key-figure, runtime-data and
    /// classification holders, and it keeps the ECU file's name, full name and path as three
    /// separate strings that are never checked against each other.
    /// </summary>
    public class DIWAServiceReportData : ECUField
    {
        private string strFilenameECUFile;
        private string strFullFilenameECUFile;
        private string strPathECUFile;
        private ProjectTyp objProjektTyp;
        private DateTime objDateTime;
        private DIWAServiceReportKeyData objServiceKeyData;
        private DIWAServiceReportRuntimeData objServiceRuntimeData;
        private DIWAServiceReportClassification objServiceClassification;


        /// <summary>
        /// The three file strings start as Constants.strNotAvailable and the project type starts as
        /// NONE. Callers can therefore tell an unset source by comparing with those values, not by
        /// checking for null or empty.
        /// </summary>
        public DIWAServiceReportData()
        {
            strFilenameECUFile = Constants.strNotAvailable;
            strFullFilenameECUFile = Constants.strNotAvailable;
            strPathECUFile = Constants.strNotAvailable;
            objProjektTyp = Defines.ProjectTyp.NONE;
            // The clock is read when the object is created. A report whose DateTime is never
            // assigned carries its creation time, not the time of any ECU read.
            objDateTime = System.DateTime.Now;
            // Each report gets its own sub-objects. Two reports built by this constructor share no
            // key-figure instance unless a setter later assigns the same object to both.
            objServiceKeyData = new DIWAServiceReportKeyData();
            objServiceRuntimeData = new DIWAServiceReportRuntimeData();
            objServiceClassification = new DIWAServiceReportClassification();
        }
        
        /// <summary>
        /// These setters store whatever they are given, null included, so the "always non-null"
        /// state from the constructor lasts only until a caller assigns null.
        /// </summary>
        public DIWAServiceReportClassification ServiceClassification
        {
            get { return objServiceClassification; }
            set { objServiceClassification = value; }
        }
        public DIWAServiceReportRuntimeData ServiceRuntimeData
        {
            get { return objServiceRuntimeData; }
            set { objServiceRuntimeData = value; }
        }

        /// <summary>
        /// The getter returns the stored DIWAServiceReportKeyData reference, so a caller that
        /// changes its members changes this report's key figures directly.
        /// </summary>
        public DIWAServiceReportKeyData ServiceReportKeyData
        {
            get { return objServiceKeyData; }
            set { objServiceKeyData = value; }
        }

        public string FilenameECUFile
        {
            get { return strFilenameECUFile; }
            set { strFilenameECUFile = value; }
        }
        public string FullFilenameECUFile
        {
            get { return strFullFilenameECUFile; }
            set { strFullFilenameECUFile = value; }
        }
        public string PathECUFile
        {
            get { return strPathECUFile; }
            set { strPathECUFile = value; }
        }
        public ProjectTyp ProjektTyp
        {
            get { return objProjektTyp; }
            set { objProjektTyp = value; }
        }
        public DateTime DateTime
        {
            get { return objDateTime; }
            set { objDateTime = value; }
        }

    }

    /// <summary>
    /// Holds the numeric key figures of a report, each as a KeyFigure, plus two KeyFigureHeaderItem
    /// values and a runtime version string. It inherits DataIsValid from ECUField.
    /// </summary>
    public class DIWAServiceReportKeyData : ECUField
    {
        /// <summary>
        /// The field-name suffixes (_x100ms, _km, _x10, _pm, _kmh_x10, _C_x10) appear only on the
        /// private fields. Most public properties drop them, so this list is the only place the
        /// code records the scale each figure is tagged with.
        /// </summary>
        private KeyFigure objTotalTime_x100ms;
        private KeyFigure objTotalMileage_km;
        private KeyFigure objNumOfStopsPerKm_x10;
        private KeyFigure objNumOfBrakingsPerKm_x10;
        private KeyFigure objNumOfShiftingsPerKm_x10;
        private KeyFigure objRatioDriveToStandstillTime_pm;
        private KeyFigure objAverageSpeedWithStops_kmh_x10;
        private KeyFigure objAverageSpeedWithoutStops_kmh_x10;
        private KeyFigure objAverageSpeedSORT_x10;
        private KeyFigure objAverageTemperatureTrmsOil_C_x10;
        private KeyFigure objAverageTemperatureRetOil_C_x10;
        private KeyFigure objNumOfGearShiftsPerHour_x10;
        private KeyFigure objPartOfRetarderBraking_pm;
        private KeyFigure objPartOfDriveTime1Gear_pm;
        private KeyFigure objPartOfDriveTime2Gear_pm;
        private KeyFigure objPartOfDriveTime3Gear_pm;
        private KeyFigure objPartOfDriveTime4Gear_pm;
        private KeyFigure objFestbremspunkt;
        private KeyFigure objFuelConsumptiomPer_100km;
        private KeyFigureHeaderItem objAxisCorrectionValue;
        private KeyFigureHeaderItem objDynamicTireRadius;
        /// <summary>
        /// Unlike every other field, this string is not set in the constructor, so RuntimeVersion
        /// returns null until a caller assigns it.
        /// </summary>
        private string iRuntimeVersion;

        /// <summary>
        /// Every KeyFigure and header item gets its own new instance. DataIsValid starts false, so
        /// a freshly built object reports itself as not yet filled. The outer report's constructor
        /// does not touch DataIsValid.
        /// </summary>
        public DIWAServiceReportKeyData()
        {
            objTotalTime_x100ms = new KeyFigure();
            objTotalMileage_km = new KeyFigure();
            objNumOfStopsPerKm_x10 = new KeyFigure();
            objNumOfBrakingsPerKm_x10 = new KeyFigure();
            objNumOfShiftingsPerKm_x10 = new KeyFigure();
            objRatioDriveToStandstillTime_pm = new KeyFigure();
            objAverageSpeedWithStops_kmh_x10 = new KeyFigure();
            objAverageSpeedWithoutStops_kmh_x10 = new KeyFigure();
            objAverageSpeedSORT_x10 = new KeyFigure();
            objAverageTemperatureTrmsOil_C_x10 = new KeyFigure();
            objAverageTemperatureRetOil_C_x10 = new KeyFigure();
            objNumOfGearShiftsPerHour_x10 = new KeyFigure();
            objPartOfRetarderBraking_pm = new KeyFigure();
            objPartOfDriveTime1Gear_pm = new KeyFigure();
            objPartOfDriveTime2Gear_pm = new KeyFigure();
            objPartOfDriveTime3Gear_pm = new KeyFigure();
            objPartOfDriveTime4Gear_pm = new KeyFigure();
            objFestbremspunkt = new KeyFigure();
            objFuelConsumptiomPer_100km = new KeyFigure();
            objDynamicTireRadius = new KeyFigureHeaderItem();
            objAxisCorrectionValue = new KeyFigureHeaderItem();
            DataIsValid = false;
        }
        public string RuntimeVersion
        {
            get { return iRuntimeVersion; }
            set { iRuntimeVersion = value; }
        }
        public KeyFigureHeaderItem AxisCorrectionValue
        {
            get { return objAxisCorrectionValue; }
            set { objAxisCorrectionValue = value; }
        }
        public KeyFigureHeaderItem DynamicTireRadius
        {
            get { return objDynamicTireRadius; }
            set { objDynamicTireRadius = value; }
        }
        /// <summary>
        /// TotalTime through NumOfGearShiftsPerHour expose their figures without the field's
        /// suffix. A consumer that needs the scale must check the matching field name above.
        /// </summary>
        public KeyFigure TotalTime
        {
            get { return objTotalTime_x100ms; }
            set { objTotalTime_x100ms = value; }
        }

        public KeyFigure TotalMileage
        {
            get { return objTotalMileage_km; }
            set { objTotalMileage_km = value; }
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

        public KeyFigure AverageSpeedSORT
        {
            get { return objAverageSpeedSORT_x10; }
            set { objAverageSpeedSORT_x10 = value; }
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

        public KeyFigure AverageTemperatureTrmsOil
        {
            get { return objAverageTemperatureTrmsOil_C_x10; }
            set { objAverageTemperatureTrmsOil_C_x10 = value; }
        }
        public KeyFigure AverageTemperatureRetOil
        {
            get { return objAverageTemperatureRetOil_C_x10; }
            set { objAverageTemperatureRetOil_C_x10 = value; }
        }

        public KeyFigure NumOfGearShiftsPerHour
        {
            get { return objNumOfGearShiftsPerHour_x10; }
            set { objNumOfGearShiftsPerHour_x10 = value; }
        }

        /// <summary>
        /// The PartOf… properties and FuelConsumptiomPer_100km keep their suffix in the public
        /// name, unlike the properties above them.
        /// </summary>
        public KeyFigure PartOfRetarderBraking_pm
        {
            get { return objPartOfRetarderBraking_pm; }
            set { objPartOfRetarderBraking_pm = value; }
        }

        public KeyFigure PartOfDriveTime1Gear_pm
        {
            get { return objPartOfDriveTime1Gear_pm; }
            set { objPartOfDriveTime1Gear_pm = value; }
        }
        public KeyFigure PartOfDriveTime2Gear_pm
        {
            get { return objPartOfDriveTime2Gear_pm; }
            set { objPartOfDriveTime2Gear_pm = value; }
        }
        public KeyFigure PartOfDriveTime3Gear_pm
        {
            get { return objPartOfDriveTime3Gear_pm; }
            set { objPartOfDriveTime3Gear_pm = value; }
        }
        public KeyFigure PartOfDriveTime4Gear_pm
        {
            get { return objPartOfDriveTime4Gear_pm; }
            set { objPartOfDriveTime4Gear_pm = value; }
        }

        public KeyFigure Festbremspunkt
        {
            get { return objFestbremspunkt; }
            set { objFestbremspunkt = value; }
        }

        public KeyFigure FuelConsumptiomPer_100km
        {
            get { return objFuelConsumptiomPer_100km; }
            set { objFuelConsumptiomPer_100km = value; }
        }
    }
}
