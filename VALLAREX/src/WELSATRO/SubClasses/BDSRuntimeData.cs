/*
 * Defines containers for runtime statistics. RuntimeData maps integer keys to RuntimeField entries
 * and also keeps a KWP_DIWA3_E200_BDSRuntimeDataField instance. Both classes derive from DataField
 * and start with DataIsValid false. Nothing here fills them, so callers must populate DataFields
 * and the fields, then set the flags. Each RuntimeField carries an ID, a group, two names, xNum
 * and yNum, a cumulation type and a two-dimensional integer table. Its constructor starts ID,
 * xNum, yNum and the names at the Constants not-available sentinels.
 */
using System.Collections.Generic;

using VALLAREX.DiagnosticLayer.BDSFile;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.WELSATRO.SubClasses
{
    public class RuntimeData : DataField
    {
        /// <summary>
        /// The DataFields setter can replace this dictionary, and code still holding the previous
        /// instance will not see the new one.
        /// </summary>
        private Dictionary<int, RuntimeField> diDataFields;
        /// <summary>
        /// Created empty by the constructor, so it is not null unless a caller assigns null through
        /// the setter.
        /// </summary>
        private KWP_DIWA3_E200_BDSRuntimeDataField diOrginalE200Data;
        

        public RuntimeData()
        {
            // Original-Daten sind dafür da, um die Anbindung für Reset und Check-Read zu behalten.
            diOrginalE200Data = new KWP_DIWA3_E200_BDSRuntimeDataField();

            diDataFields = new Dictionary<int, RuntimeField>();
            this.DataIsValid = false;
        }

        public KWP_DIWA3_E200_BDSRuntimeDataField OrginalE200RuntimeDataFields
        {
            set { this.diOrginalE200Data = value; }
            get { return this.diOrginalE200Data; }
        }
	

        /// <summary>
        /// Dictionary mit den Werten zu den entsprechenden Statistik-Variablen.
        /// Der Key ist das statistikfeld der BDS-Datei.
        /// </summary>
        public Dictionary<int, RuntimeField> DataFields
        {
            get { return diDataFields; }
            set { this.diDataFields = value; }
        }

    }

    public class RuntimeField : DataField
    {
        private int iID;
        private int ixNum;
        private int iyNum;
        private CumulationTyp mzTypes;
        private int iGroup;
        private string strGroupName;
        private string strFieldName;
        /// <summary>
        /// Stays null until assigned; nothing in this class ties its dimensions to xNum or yNum.
        /// </summary>
        private int[,] iaValues;

        public int ID
        {
            get { return iID; }
            set { iID = value; }
        }

        public int xNum
        {
            get { return ixNum; }
            set { ixNum = value; }
        }

        public int yNum
        {
            get { return iyNum; }
            set { iyNum = value; }
        }

        public CumulationTyp zTypes
        {
            get { return mzTypes; }
            set { mzTypes = value; }
        }

        public int Group
        {
            get { return iGroup; }
            set { iGroup = value; }
        }

        public string GroupName
        {
            get { return strGroupName; }
            set { strGroupName  = value; }
        }

        public string FieldName
        {
            get { return strFieldName; }
            set { strFieldName = value; }
        }

        public int[,] Values
        {
            get { return iaValues; }
            set { iaValues = value; }
        }

        public RuntimeField()
        {
            this.iID         = Constants.i32NotAvailable;
            this.ixNum       = Constants.i32NotAvailable;
            this.iyNum       = Constants.i32NotAvailable;
            // Events is the default cumulation type. Group is not assigned here and stays 0, not
            // the i32NotAvailable sentinel used for ID, xNum and yNum.
            this.mzTypes     = CumulationTyp.Events;
            this.strGroupName = Constants.strNotAvailable;
            this.strFieldName = Constants.strNotAvailable;
            this.iaValues     = null;
            this.DataIsValid = false;
        }
    }
}
