/*
 * Records the state of one message. It holds a key, a data-set source address and three source
 * address IDs, flags for direct and optional reception, and a ScourcerMessageState. All members
 * are plain properties. A fresh instance reads as not received and in Error, and its state moves
 * away from Error only when a caller sets it.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    #region Namespaces

    using Defines;
    using BasisApplicationLayer.Defines;
    #endregion Namespaces

    public class ScourcerDataValue
    {
        #region Fields

        private int iIDKey;
        private int iSrcAdressDataSet;
        private int iSrcAddressId1;
        private int iSrcAddressId2;
        private int iSrcAddressId3;
        /// <summary>
        /// Direct and optional reception are tracked separately, and both can be true at once
        /// because nothing here makes them exclusive.
        /// </summary>
        private bool bMessageDirectReceived;
        private bool bMessageoptionalReceived;
        private ScourcerMessageState mMessageState;
        #endregion Fields

        #region Properties

        public int IDKey
        {
            get { return iIDKey; }
            set { iIDKey = value; }
        }

        public int SrcAdressDataSet
        {
            get { return iSrcAdressDataSet; }
            set { iSrcAdressDataSet = value; }
        }

        public int SrcAddressId1
        {
            get { return iSrcAddressId1; }
            set { iSrcAddressId1 = value; }
        }

        public int SrcAddressId2
        {
            get { return iSrcAddressId2; }
            set { iSrcAddressId2 = value; }
        }

        public int SrcAddressId3
        {
            get { return iSrcAddressId3; }
            set { iSrcAddressId3 = value; }
        }

        public bool MessageDirectReceived
        {
            get { return bMessageDirectReceived; }
            set { bMessageDirectReceived = value; }
        }

        /// <summary>
        /// The property capitalises Optional while the field bMessageoptionalReceived does not;
        /// both refer to the same value.
        /// </summary>
        public bool MessageOptionalReceived
        {
            get { return bMessageoptionalReceived; }
            set { bMessageoptionalReceived = value; }
        }

        public ScourcerMessageState MessageState
        {
            get { return mMessageState; }
            set { mMessageState = value; }
        }

        #endregion Properties
        #region Constructors

        /// <summary>
        /// IDKey and each source address start at Constants.i32NotAvailable, so an unassigned
        /// address can be told apart from address 0.
        /// </summary>
        public ScourcerDataValue()
        {
            iIDKey = Constants.i32NotAvailable;
            iSrcAdressDataSet = Constants.i32NotAvailable;
            iSrcAddressId1 = Constants.i32NotAvailable;
            iSrcAddressId2 = Constants.i32NotAvailable;
            iSrcAddressId3 = Constants.i32NotAvailable;
            bMessageDirectReceived = false;
            bMessageoptionalReceived = false;
            mMessageState = ScourcerMessageState.Error;
        }
        #endregion Constructors
    }
}
