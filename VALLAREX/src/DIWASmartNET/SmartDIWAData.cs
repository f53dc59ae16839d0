/*
 * Bundles everything gathered for one unit into a single object: the ECU file name and path,
 * project type, a timestamp, and references to separate objects for export settings, event memory,
 * identification, key figures, selector configuration, position and box info, plus two state
 * values. Each sub-object is created when the container is constructed. Every property is a plain
 * get/set over one field with no checks or side effects, so callers fill and read the parts
 * independently.
 */
using System;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DIWASmartNET
{
    public class SmartDIWAData : ECUField
    {
        private string strFilenameECUFile = Constants.strNotAvailable;
        private string strFullFilenameECUFile = Constants.strNotAvailable;
        private string strPathECUFile = Constants.strNotAvailable;
        private ProjectTyp objProjektTyp = ProjectTyp.NONE;
        /// <summary>
        /// Field initializers run at construction, so this holds the creation time of the instance
        /// until a caller assigns another time through DateTime.
        /// </summary>
        private DateTime objDateTime = DateTime.Now;
        /// <summary>
        /// Sub-objects are created eagerly, so their getters return a usable object rather than
        /// null unless a caller assigns null through a setter.
        /// </summary>
        private SmartDataExport objSmartDataExport = new SmartDataExport();
        private SmartEventMem objEventMem = new SmartEventMem();
        private SmartIdentData objIdentMem = new SmartIdentData();
        private SmartKeyData objKeyData = new SmartKeyData();
        /// <summary>
        /// Both state fields start at NotAvailable; nothing here derives them from the sub-objects,
        /// so they change only when set.
        /// </summary>
        private SmartState objAdaptionState = SmartState.NotAvailable;
        private SmartSPConfiguration objSPconfig = new SmartSPConfiguration();
        private SmartGPS objGPS = new SmartGPS();
        private SmartState objVehicleState = SmartState.NotAvailable;
        private SmartInfoBox objSmartInfoBox = new SmartInfoBox();
        private bool bEmergencyMailFlag = false;
        
        public SmartDataExport SmartDataExport
        {
            get { return objSmartDataExport; }
            // Setters swap the stored reference rather than merging into the old object, so a
            // caller still holding the old object keeps editing an instance no longer attached
            // here.
            set { objSmartDataExport = value; }
        }

        public bool EmergencyMailFlag
        {
            get { return bEmergencyMailFlag; }
            set { bEmergencyMailFlag = value; }
        }
        
        public ProjectTyp ProjectTyp
        {
            get { return objProjektTyp; }
            set { objProjektTyp = value; }
        }
        
        public string FilenameECUFile
        {
            set { strFilenameECUFile = value; }
            get { return strFilenameECUFile; }
        }

        public string FullFilenameECUFile
        {
            set { strFullFilenameECUFile = value; }
            get { return strFullFilenameECUFile; }
        }

        public string PathECUFile
        {
            set { strPathECUFile = value; }
            get { return strPathECUFile; }
        }

        public DateTime DateTime
        {
            set { objDateTime = value; }
            get { return objDateTime; }

        }

        public SmartEventMem EventMemory
        {
            set { objEventMem = value; }
            get { return objEventMem; }
        }

        public SmartIdentData Identification
        {
            set { objIdentMem = value; }
            get { return objIdentMem; }
        }
        
        public SmartKeyData KeyData
        {
            set { objKeyData = value; }
            get { return objKeyData; }
        }

        public SmartState AdaptionState
        {
            set { objAdaptionState = value; }
            get { return objAdaptionState; }
        }

        public SmartState VehicleState
        {
            set { objVehicleState = value; }
            get { return objVehicleState; }
        }

        public SmartSPConfiguration SPConfiguration
        {
            set { objSPconfig = value; }
            get { return objSPconfig; }
        }

        public SmartGPS GPS
        {
            set { objGPS = value; }
            get { return objGPS; }
        }

        public SmartInfoBox SmartBoxInfoData
        {
            set { objSmartInfoBox = value; }
            get { return objSmartInfoBox; }
        }
    }
}
