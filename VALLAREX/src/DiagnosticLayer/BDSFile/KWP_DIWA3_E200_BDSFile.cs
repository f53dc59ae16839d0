/*
 * Holds the settings for one BDS file of the KWP_DIWA3_E200 kind: three path strings, the
 * hardware, project and protocol types, and a runtime data table. The constructor fixes the three
 * types to E200, DIWA_3_E2 and KWP2000, leaves the paths empty and clears the inherited
 * DataIsValid flag. RuntimeData stays null until a caller assigns one. Every member is a plain
 * get/set property, so nothing here keeps FullPath in step with BasicPath and BasicFilename.
 */
#region

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

#endregion

namespace VALLAREX.DiagnosticLayer.BDSFile
{
    public class KWP_DIWA3_E200_BDSFile:BDSField
    {
        private string strBasicPath;
        private string strBasicFilename;
        private string strFullPath;

        private ECUHardwareTyp mHardwareTyp;
        private ProjectTyp mProjectTyp;
        private ComProtocolTyp mProtocolTyp;

        /// <summary>
        /// The constructor never creates this, so readers must check RuntimeData for null before
        /// they touch its DataFields.
        /// </summary>
        private KWP_DIWA3_E200_BDSRuntimeDataField objRuntimedata;

        public KWP_DIWA3_E200_BDSRuntimeDataField RuntimeData { get { return objRuntimedata; } set { objRuntimedata = value; } }

        //
        //Getter & Setter
        //
        public string BasicPath { get { return strBasicPath; } set { strBasicPath = value; } }
        public string BasicFilename { get { return strBasicFilename; } set { strBasicFilename = value; } }
        public string FullPath { get { return strFullPath; } set { strFullPath = value; } }
        public ECUHardwareTyp HardwareTyp { get { return mHardwareTyp; } set { mHardwareTyp = value; } }
        public ProjectTyp ProjectTyp { get { return mProjectTyp; } set { mProjectTyp = value; } }
        public ComProtocolTyp ProtocolTyp { get { return mProtocolTyp; } set { mProtocolTyp = value; } }

        //
        //Constructor
        //
        public KWP_DIWA3_E200_BDSFile()
        {
            strBasicPath = "";
            strBasicFilename = "";
            strFullPath = "";

            mHardwareTyp = ECUHardwareTyp.E200;
            mProjectTyp = ProjectTyp.DIWA_3_E2;
            mProtocolTyp = ComProtocolTyp.KWP2000;

            DataIsValid = false;
        }
    }
}
