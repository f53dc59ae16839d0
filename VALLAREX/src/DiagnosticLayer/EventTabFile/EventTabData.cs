/*
 * Holds one event table: a list of EventTabEntrie items plus information on its source file,
 * software version, hardware and project type. Two flags, one for file availability and one for
 * data soundness, start false. All members are plain get/set properties, so loading code fills the
 * list and sets the flags itself.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using VALLAREX.BasisApplicationLayer.Defines;

using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.EventTabFile
{
    public class EventTabData
    {
        #region attributes

        /// <summary>
        /// Created empty in the constructor, so entries can be added at once without a null check.
        /// The setter replaces the whole reference, and assigning null would make the list null
        /// again.
        /// </summary>
        private List<EventTabEntrie> objDataList;

        private Boolean bDataIsOK;
        private Boolean bFileIsAvailable;

        private ECUHardwareTyp objHardwareTyp;
        private ProjectTyp objProjectTyp;

        private String strSoftwareVersion;
        private String strFilename;
        private String strFullFilename;
        private String strPath;

        #endregion
        #region constructor

        public EventTabData()
        {
            this.objDataList = new List<EventTabEntrie>();

            this.bDataIsOK = false;
            this.bFileIsAvailable = false;

            this.objHardwareTyp = ECUHardwareTyp.Unknown;
            this.objProjectTyp = ProjectTyp.NONE;

            // Text fields start at the shared Constants.strNotAvailable value rather than empty
            // strings. A check for "not yet loaded" therefore has to compare against that
            // constant.
            this.strSoftwareVersion = Constants.strNotAvailable;
            this.strFilename = Constants.strNotAvailable;
            this.strFullFilename = Constants.strNotAvailable;
            this.strPath = Constants.strNotAvailable;
        }

        #endregion
        #region properties

        public ECUHardwareTyp HardwareTyp { get { return this.objHardwareTyp; } set { this.objHardwareTyp = value; } }
        public ProjectTyp ProjectTyp { get { return this.objProjectTyp; } set { this.objProjectTyp = value; } }

        public String SoftwareVersion { get { return this.strSoftwareVersion; } set { this.strSoftwareVersion = value; } }
        public String Path { get { return this.strPath; } set { this.strPath = value; } }
        public String Filename { get { return this.strFilename; } set { this.strFilename = value; } }
        public String FullFilename { get { return this.strFullFilename; } set { this.strFullFilename = value; } }

        /// <summary>
        /// The two flags are independent: nothing here stops a file from being marked available
        /// while its data is still marked not OK, or the reverse.
        /// </summary>
        public Boolean DataIsOK { get { return this.bDataIsOK; } set { this.bDataIsOK = value; } }
        public Boolean FileIsAvailable { get { return this.bFileIsAvailable; } set { this.bFileIsAvailable = value; } }

        public List<EventTabEntrie> EventTabDataList { get { return this.objDataList; } set { this.objDataList = value; } }

        #endregion
    }
}
