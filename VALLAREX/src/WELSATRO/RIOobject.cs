/*
 * Bundles the data describing one project into a mutable object: file name and folder, project and
 * file kind, a timestamp, and three sub-objects for identification, key data and runtime data. It
 * derives from DataField and starts with DataIsValid set to false. Readers can therefore tell a
 * freshly built instance from one that was later marked valid.
 */
using System;

using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.WELSATRO.SubClasses;

namespace VALLAREX.WELSATRO
{
    /// <summary>
    /// Wird für den Austausch von Daten zwischen Datacontroller und Views verwendet.
    /// Kappselt alle Informationen zu einem Projekt.
    /// </summary>
    public class RIOobject : DataField
    {
        #region Variables and Properties

        private string strFilename;
        private string strPath;
        private ProjectTyp objProjektTyp;
        private DateTime objDateTime;
        private FileTyp objTypOfFile;

        //new structure
        private Identification objIdentification;
        private KeyData objKeydata;
        private RuntimeData objRuntimeData;
        #endregion

        #region Constructors
        /// <summary>
        /// Erzeugt ein RIOobject und Initialisiert seine Felder mit Werten.
        /// </summary>
        public RIOobject()
        {
            // The name and folder start as the shared not-available constant rather than null.
            strFilename = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strPath = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            // The timestamp defaults to the local time at construction, not to any file date.
            objDateTime = DateTime.Now;
            objProjektTyp = ProjectTyp.NONE;
            objTypOfFile = FileTyp.Unknown;

            // Each sub-object is created here, so these properties return null only if a caller
            // assigns null.
            objIdentification = new Identification();
            objKeydata = new KeyData();
            objRuntimeData = new RuntimeData();

            // DataIsValid is inherited from DataField. Setting it false marks a new instance as
            // not yet filled.
            DataIsValid = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The getter returns the held instance itself, so changes made through it alter this
        /// object. The setter swaps in a whole new sub-object.
        /// </summary>
        public KeyData Keydata
        {
            get { return objKeydata; }
            set { objKeydata = value; }
        }

        public RuntimeData RuntimeData
        {
            get { return objRuntimeData; }
            set { objRuntimeData = value; }
        }

        public Identification IdentificationData
        {
            get { return objIdentification; }
            set { objIdentification = value; }
        }
        public FileTyp TypeOfFile
        {
            get { return objTypOfFile; }
            set { objTypOfFile = value; }
        }
        public ProjectTyp ProjectTyp
        {
            get { return objProjektTyp; }
            set { objProjektTyp = value; }
        }
        public string Filename
        {
            get { return strFilename; }
            set { strFilename = value; }
        }
        public string Path
        {
            get { return strPath; }
            set { strPath = value; }
        }
        public DateTime DateTime
        {
            get { return objDateTime; }
            set { objDateTime = value; }
        }
        #endregion
    }
}
