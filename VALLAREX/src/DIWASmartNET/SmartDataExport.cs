/*
 * Keeps the export settings and outcome for the data: a partner system, whether the export
 * happened, the export file name and a partner server address, each as a plain get/set field.
 */
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DIWASmartNET
{
    public class SmartDataExport
    {
        /// <summary>
        /// Defaults to Zenririx until another partner system is assigned.
        /// </summary>
        private SmartPartnerSystem objPartnerSystem = SmartPartnerSystem.Zenririx;
        private bool bDataIsExported = false;
        /// <summary>
        /// Unlike the other classes here, these strings start at Constants.strError, not
        /// Constants.strNotAvailable, and the class has no DataIsValid flag because it does not
        /// derive from ECUField.
        /// </summary>
        private string strExportFilename = Constants.strError;
        private string strPartnerServerAdr = Constants.strError;

        public SmartDataExport()
        {
        }


        public SmartPartnerSystem PartnerSystem
        {
            get { return objPartnerSystem; }
            set { objPartnerSystem = value; }
        }

        public bool DataIsExported
        {
            set { bDataIsExported = value; }
            get { return bDataIsExported; }
        }
        public string ExportFilename
        {
            set { strExportFilename = value; }
            get { return strExportFilename; }
        }

        public string PartnerServerAdr
        {
            get { return strPartnerServerAdr; }
            set { strPartnerServerAdr = value; }
        }
    }
}
