/*
 * Holds the result of loading a GPS file: coordinates, smart box information, a validity flag and
 * the file's location split into folder, name and full path. The constructor puts it in an
 * unloaded state, with invalid data and placeholder paths, and callers fill it through the
 * setters.
 */
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.GPSFile
{
    public class GPSDataField
    {
        #region variable declaration
        private GPScoordinates objGPS;

        /// <summary>
        /// Not created by the constructor, so it stays null until set.
        /// </summary>
        private SmartBoxInfo objSmartBoxInfo;

        /// <summary>
        /// Starts false; nothing in this class sets it true, so a caller must set DataIsValid after
        /// filling the data.
        /// </summary>
        private bool bDataIsValid;

        /// <summary>
        /// All three path strings start as the not-available placeholder rather than null.
        /// </summary>
        private string strBasicPath;
        private string strBasicFilename;
        private string strFullPath;
        #endregion variable declaration

        #region properties

        public string BasicPath
        {
            get
            {
                return strBasicPath;
            }
            set
            {
                strBasicPath = value;
            }
        }

        public string BasicFilename
        {
            get
            {
                return strBasicFilename;
            }
            set
            {
                strBasicFilename = value;
            }
        }

        public string FullPath
        {
            get
            {
                return strFullPath;
            }
            set
            {
                strFullPath = value;
            }
        }

        public bool DataIsValid
        {
            get
            {
                return bDataIsValid;
            }
            set
            {
                bDataIsValid = value;
            }
        }

        public VALLAREX.DiagnosticLayer.ECUFile.SubClasses.GPScoordinates GPS
        {
            get
            {
                return objGPS;
            }
            set
            {
                objGPS = value;
            }
        }

        public VALLAREX.DiagnosticLayer.ECUFile.SubClasses.SmartBoxInfo SmartBoxInfo
        {
            get
            {
                return objSmartBoxInfo;
            }
            set
            {
                objSmartBoxInfo = value;
            }
        }
        #endregion properties
        #region constructor
        public GPSDataField()
        {
            // Coordinates get an instance up front, so GPS is not null on a new object, unlike
            // SmartBoxInfo.
            objGPS = new GPScoordinates();
            DataIsValid = false;

            strBasicPath = Constants.strNotAvailable;
            strBasicFilename = Constants.strNotAvailable;
            strFullPath = Constants.strNotAvailable;
        }
        #endregion
    }
}
