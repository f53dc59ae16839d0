/*
 * Holds the in-memory form of a VDD file. VDDFileEntrie describes one variable: its name, start
 * address, type, value limits, array size and the path of its dataset description. VDDFileData
 * carries the list of such entries together with the file's location, hardware and project type,
 * software version and status flags. Both classes only store values; every field starts at a
 * not-available marker, Unknown, NONE or false, so a reader can tell what a loader has not filled
 * in.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace VALLAREX.DiagnosticLayer.VDDFile
{
    public class VDDFileEntrie
    {
        #region Variables
        private string strName = "NA";
        private int iAdr = BasisApplicationLayer.Defines.Constants.i32NotAvailable;
        /// <summary>
        /// Stays Unknown until the entry's type is set from the file.
        /// </summary>
        private DiagnosticLayer.Defines.CVariables mVarTyp = VALLAREX.DiagnosticLayer.Defines.CVariables.Unknown;

        private string strFullFilenameDatasetDesciption = "NA";

        /// <summary>
        /// These four value fields hold the integer not-available marker until set, and their
        /// setters store any value with no check that MinValue &lt;= CurrentValue &lt;= MaxValue.
        /// </summary>
        private int iValueDefault = BasisApplicationLayer.Defines.Constants.i32NotAvailable;
        private int iValueMax = BasisApplicationLayer.Defines.Constants.i32NotAvailable;
        private int iValueMin = BasisApplicationLayer.Defines.Constants.i32NotAvailable;
        private int iValueCurrent = BasisApplicationLayer.Defines.Constants.i32NotAvailable;

        /// <summary>
        /// Starts at 1 rather than at the not-available marker, unlike the other numeric fields.
        /// </summary>
        private int iArraySize = 1;
        #endregion

        #region Properties

       /// <summary>
       /// No lower bound is enforced, so 0 or negative sizes are stored as given.
       /// </summary>
       public int ArraySize
        {
            get { return this.iArraySize; }
            set { this.iArraySize = value; }
        }

       public int DefaultValue
       {
           get { return this.iValueDefault; }
           set { this.iValueDefault = value; }
       }

       public int MinValue
       {
           get { return this.iValueMin; }
           set { this.iValueMin = value; }
       }

       public int MaxValue
       {
           get { return this.iValueMax; }
           set { this.iValueMax = value; }
       }

       public int CurrentValue
       {
           get { return this.iValueCurrent; }
           set { this.iValueCurrent = value; }
       }

       /// <summary>
       /// Gets or sets the name of the variable.
       /// </summary>
       /// <value>
       /// The name of the variable.
       /// </value>
        public string VariableName
        {
            get { return this.strName; }
            set { this.strName = value; }
        }

       /// <summary>
       /// Gets or sets the variable start adr.
       /// </summary>
       /// <value>
       /// The variable start adr.
       /// </value>
        public int VariableStartAdr
        {
            get { return this.iAdr; }
            set { this.iAdr = value; }
        }

       /// <summary>
       /// Gets or sets the variablen typ.
       /// </summary>
       /// <value>
       /// The variablen typ.
       /// </value>
        public VALLAREX.DiagnosticLayer.Defines.CVariables VariablenTyp
        {
            get { return this.mVarTyp; }
            set { this.mVarTyp = value; }
        }

        /// <summary>
        /// Gets or sets the path variable dataset desciption.
        /// </summary>
        /// <value>
        /// The path variable dataset desciption.
        /// </value>
        public string PathVariableDatasetDesciption
        {
            get { return this.strFullFilenameDatasetDesciption; }
            set { this.strFullFilenameDatasetDesciption = value; }
        }
        #endregion

        #region Konstruktor
       /// <summary>
       /// Initializes a new instance of the <see cref="VDDFileEntrie"/> class.
       /// </summary>
        public VDDFileEntrie()
        {
            //Name
            strName = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            //Adress
            iAdr = BasisApplicationLayer.Defines.Constants.i32NotAvailable;
            //Standard Belegung
            iValueDefault = BasisApplicationLayer.Defines.Constants.i32NotAvailable;
            // These assignments repeat the field initializers and run after them, so a changed
            // default must be changed in both places or the constructor's value wins.
            iValueMin = BasisApplicationLayer.Defines.Constants.i32NotAvailable;
            iValueMax = BasisApplicationLayer.Defines.Constants.i32NotAvailable;
            iValueCurrent = BasisApplicationLayer.Defines.Constants.i32NotAvailable;
            //Variablen Typ
            mVarTyp = VALLAREX.DiagnosticLayer.Defines.CVariables.Unknown;
            //Array size
            iArraySize = 1;
            //Beschreibungsvariable
            strFullFilenameDatasetDesciption = BasisApplicationLayer.Defines.Constants.strNotAvailable;
        }
        #endregion
    }

    public class VDDFileData
    {
        #region Variables
        /// <summary>
        /// Created empty by the constructor so entries can be added at once, though the VDDDataList
        /// setter can still replace it with any list, null included.
        /// </summary>
        private List<VDDFileEntrie> objDataList = null;       

        /// <summary>
        /// Both flags stay false until the code that reads the file sets them; they are set
        /// independently, so neither implies the other.
        /// </summary>
        private bool bDataIsOK = false;
        private bool bFileIsAvailable = false;

        /// <summary>
        /// Unknown and NONE mark a file whose hardware or project type has not been determined yet.
        /// </summary>
        private DiagnosticLayer.Defines.ECUHardwareTyp objHardwareTyp = VALLAREX.DiagnosticLayer.Defines.ECUHardwareTyp.Unknown;
        private VALLAREX.DiagnosticLayer.Defines.ProjectTyp objProjectTyp = VALLAREX.DiagnosticLayer.Defines.ProjectTyp.NONE;

        private string strSoftwareVersion = BasisApplicationLayer.Defines.Constants.strNotAvailable;

        /// <summary>
        /// Filename, FullFilename and Path are stored separately and nothing here derives one from
        /// another, so they agree only if the caller sets all three.
        /// </summary>
        private string strFilename = BasisApplicationLayer.Defines.Constants.strNotAvailable;
        private string strFullFilename = BasisApplicationLayer.Defines.Constants.strNotAvailable;
        private string strPath = BasisApplicationLayer.Defines.Constants.strNotAvailable;
        #endregion

        #region Properties
        public VALLAREX.DiagnosticLayer.Defines.ECUHardwareTyp HardwareTyp
        {
            get { return this.objHardwareTyp; }
            set { this.objHardwareTyp = value; }
        }

        public VALLAREX.DiagnosticLayer.Defines.ProjectTyp ProjectTyp
        {
            get { return this.objProjectTyp; }
            set { this.objProjectTyp = value; }
        }

        public string SoftwareVersion
        {
            get { return this.strSoftwareVersion; }
            set { this.strSoftwareVersion = value; }
        }

        public string Path
        {
            get { return this.strPath; }
            set { this.strPath = value; }
        }

        public string Filename
        {
            get { return this.strFilename; }
            set { this.strFilename = value; }
        }

        public string FullFilename
        {
            get { return this.strFullFilename; }
            set { this.strFullFilename = value; }
        }

        public bool DataIsOK
        {
            get { return this.bDataIsOK; }
            set { this.bDataIsOK = value; }
        }

        public bool FileIsAvailable
        {
            get { return this.bFileIsAvailable; }
            set { this.bFileIsAvailable = value; }
        }

        /// <summary>
        /// Returns the held list itself, so changes made through it alter this object.
        /// </summary>
        public List<VDDFileEntrie> VDDDataList
        {
            get { return this.objDataList; }
            set { this.objDataList = value; }
        }

        #endregion

        #region Kontruktor
        /// <summary>
        /// Initializes a new instance of the <see cref="VDDFileData"/> class.
        /// </summary>
        public VDDFileData()
        {
            // Sets the same defaults as the field initializers; since the constructor runs after
            // them, these are the values that take effect.
            this.objDataList = new List<VDDFileEntrie>();

            this.bDataIsOK = false;
            this.bFileIsAvailable = false;

            this.objHardwareTyp = VALLAREX.DiagnosticLayer.Defines.ECUHardwareTyp.Unknown;
            this.objProjectTyp = VALLAREX.DiagnosticLayer.Defines.ProjectTyp.NONE;
            this.strSoftwareVersion = VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable;

            this.strFilename = BasisApplicationLayer.Defines.Constants.strNotAvailable;

            this.strFullFilename = BasisApplicationLayer.Defines.Constants.strNotAvailable;

            this.strPath = BasisApplicationLayer.Defines.Constants.strNotAvailable;
        }
        #endregion
    }
}
