/*
 * Holds one EOL configuration: its groups keyed by string, the config file name, path and full
 * name, the config version, and the valid software version as text and as a number. The
 * constructor sets every string to Constants.strError, the number to Constants.i32Error and every
 * flag to false, so untouched values can be told apart from loaded ones. Nothing here reads files
 * or checks consistency. All properties are plain read/write pass-throughs set by other code, and
 * the EOLData setter replaces the whole dictionary reference.
 */
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.EOL
{
    public class EOLConfiguration
    {
        /// <summary>
        /// Starts empty rather than null, so callers can add groups straight away.
        /// </summary>
        Dictionary<string, EOLGroup> oaEOLData;
        bool bDataIsOk;
        bool bConfigfileIsAvailable;
        bool bEOLisConfigured;
        string strFilenameEOLConfig;
        string strPathEOLConfig;
        string strFullFilenameEOLConfig;
        string strEOLConfigVersion;
        string strEOLValidSoftwareVersion;
        /// <summary>
        /// Numeric counterpart of strEOLValidSoftwareVersion, exposed as
        /// EOLValidSoftwareSerialized; the two are not synchronized here.
        /// </summary>
        int iEOLValidSoftwareVersion;

        public EOLConfiguration()
        {
            oaEOLData = new Dictionary<string, EOLGroup>();
            bDataIsOk = false;
            strFilenameEOLConfig = Constants.strError;
            strPathEOLConfig = Constants.strError;
            strFullFilenameEOLConfig = Constants.strError;
            strEOLConfigVersion = Constants.strError;
            strEOLValidSoftwareVersion = Constants.strError;
            iEOLValidSoftwareVersion = Constants.i32Error;
            bConfigfileIsAvailable = false;
            bEOLisConfigured = false;
        }
        public Dictionary<string, EOLGroup> EOLData
        {
            get { return oaEOLData; }
            set { oaEOLData = value; }
        }

        public int EOLValidSoftwareSerialized
        {
            get { return iEOLValidSoftwareVersion; }
            set { iEOLValidSoftwareVersion = value; }
        }

        public bool EOLisConfigured
        {
            get { return bEOLisConfigured; }
            set { bEOLisConfigured = value; }
        }

        public bool ConfigFileIsAvailable
        {
            get { return bConfigfileIsAvailable; }
            set { bConfigfileIsAvailable = value; }
        }


        public bool DataIsOk
        {
            get { return bDataIsOk; }
            set { bDataIsOk = value; }
        }


        public string FilenameEOLConfig
        {
            get { return strFilenameEOLConfig; }
            set { strFilenameEOLConfig = value; }
        }


        public string PathEOLConfig
        {
            get { return strPathEOLConfig; }
            set { strPathEOLConfig = value; }
        }


        public string FullFilenameEOLConfig
        {
            get { return strFullFilenameEOLConfig; }
            set { strFullFilenameEOLConfig = value; }
        }

        public string ConfigVersion
        {
            get { return strEOLConfigVersion; }
            set { strEOLConfigVersion = value; }
        }

        public string ValidSoftwareVersion
        {
            get { return strEOLValidSoftwareVersion; }
            set { strEOLValidSoftwareVersion = value; }
        }
    }
}
