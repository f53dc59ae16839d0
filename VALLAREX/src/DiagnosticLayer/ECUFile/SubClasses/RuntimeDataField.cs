/*
 * Describes one runtime data field. It holds the field's identity and names (ID, group, field
 * name), its x/y sizes and collect settings, and a RuntimeDataType. It also holds flags for
 * access, validity and which table or diagram views apply, plus the value matrix with optional
 * charting data. Every member is a plain property, so nothing here checks that the pieces agree.
 * The constructor sets ints and strings to the not-available sentinels, flags to false and
 * references to null.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    #region Namespaces

    using BasisApplicationLayer.Defines;
    using Defines;
    #endregion Namespaces

    public class RuntimeDataField
    {
        private int iID;
        private int ixNum;
        private int iyNum;
        private RuntimeDataType mzTypes;
        private int iXCollect;
        private int iYCollect;
        private int iXYCollect;
        /// <summary>
        /// iGroup is the only int field the constructor does not set, so Group starts at 0 rather
        /// than Constants.i32NotAvailable.
        /// </summary>
        private int iGroup;
        private string strGroupName;
        private string strFieldName;
        private bool bDataIsValid;
        private bool bShowInVersionSmallerEight;
        private bool bAccessPermitted;
        private bool bTabelAbsPartPossible;
        private bool bTabelPercentagePossible;
        private bool bTabelPercentageSumPossible;
        private bool bTabelFieldSumPossible;
        private bool bTabelDiagramPossible;
        /// <summary>
        /// The array is two-dimensional so that a value is addressed by an x and a y index. Nothing
        /// here ties its lengths to xNum and yNum, so the array's own GetLength(0) and GetLength(1)
        /// are the bounds that indexing actually enforces.
        /// </summary>
        private int[,] iaValues;
        private RuntimeDataCharting objCharting;

        /// <summary>
        /// This property is declared outside the Properties region but behaves like the others: it
        /// stores and returns the reference as is, and it stays null until assigned.
        /// </summary>
        public RuntimeDataCharting Charting
        {
            get { return objCharting; }
            set { objCharting = value; }
        }

        #region Properties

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

        /// <summary>
        /// Defaults to RuntimeDataType.Event in the constructor, not to a sentinel.
        /// </summary>
        public RuntimeDataType zTypes
        {
            get { return mzTypes; }
            set { mzTypes = value; }
        }

        public int XCollect
        {
            get { return iXCollect; }
            set { iXCollect = value; }
        }

        public int YCollect
        {
            get { return iYCollect; }
            set { iYCollect = value; }
        }

        public int XYCollect
        {
            get { return iXYCollect; }
            set { iXYCollect = value; }
        }

        public int Group
        {
            get { return iGroup; }
            set { iGroup = value; }
        }

        public string GroupName
        {
            get { return strGroupName; }
            set { strGroupName = value; }
        }

        public string FieldName
        {
            get { return strFieldName; }
            set { strFieldName = value; }
        }

        public bool DataIsValid
        {
            get { return bDataIsValid; }
            set { bDataIsValid = value; }
        }

        /// <summary>
        /// This flag and the five table and diagram flags after it all start false, so each
        /// permission or view stays off until whoever fills the field switches it on.
        /// </summary>
        public bool ShowInVersionSmallerEight
        {
            get { return bShowInVersionSmallerEight; }
            set { bShowInVersionSmallerEight = value; }
        }

        public bool AccessPermitted
        {
            get { return bAccessPermitted; }
            set { bAccessPermitted = value; }
        }

        public bool TabelAbsPartPossible
        {
            get { return bTabelAbsPartPossible; }
            set { bTabelAbsPartPossible = value; }
        }

        public bool TabelPercentagePossible
        {
            get { return bTabelPercentagePossible; }
            set { bTabelPercentagePossible = value; }
        }

        public bool TabelPercentageSumPossible
        {
            get { return bTabelPercentageSumPossible; }
            set { bTabelPercentageSumPossible = value; }
        }

        public bool TabelFieldSumPossible
        {
            get { return bTabelFieldSumPossible; }
            set { bTabelFieldSumPossible = value; }
        }

        public bool TabelDiagramPossible
        {
            get { return bTabelDiagramPossible; }
            set { bTabelDiagramPossible = value; }
        }

        /// <summary>
        /// The getter and setter pass the array reference itself, so changing an element through a
        /// returned array also changes this field's data. Keeping the two apart needs a copy.
        /// </summary>
        public int[,] Values
        {
            get { return iaValues; }
            set { iaValues = value; }
        }
        #endregion Properties
        #region Constructors

        public RuntimeDataField()
        {
            iID = Constants.i32NotAvailable;
            ixNum = Constants.i32NotAvailable;
            iyNum = Constants.i32NotAvailable;
            mzTypes = RuntimeDataType.Event;
            iXCollect = Constants.i32NotAvailable;
            iYCollect = Constants.i32NotAvailable;
            iXYCollect = Constants.i32NotAvailable;
            strGroupName = Constants.strNotAvailable;
            strFieldName = Constants.strNotAvailable;
            bDataIsValid = false;
            bShowInVersionSmallerEight = false;
            bAccessPermitted = false;
            bTabelAbsPartPossible = false;
            bTabelPercentagePossible = false;
            bTabelPercentageSumPossible = false;
            bTabelFieldSumPossible = false;
            bTabelDiagramPossible = false;
            // Values and Charting are null until assigned, so code that reads either one has to
            // check for null first.
            iaValues = null;
            objCharting = null;
        }
        #endregion Constructors
    }
}
