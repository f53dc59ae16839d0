/*
 * Holds a selector configuration: three integer readings labeled open, GND and V24, plus a
 * selector position enum. The enum is a separate field and is not worked out from the three
 * integers here, so the code that fills this object must set both. All four start as not
 * available.
 */
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DIWASmartNET
{
    public class SmartSPConfiguration : ECUField
    {
        private int iSPselectOpen = Constants.i32NotAvailable;
        private int iSPselectGND = Constants.i32NotAvailable;
        private int iSPselectV24 = Constants.i32NotAvailable;
        private SmartSPSelectPositions mSPPos = SmartSPSelectPositions.NotAvailable;

        public SmartSPConfiguration()
        {
            // A new object reads as not valid until it is filled.
            DataIsValid = false;
        }
        
        public SmartSPSelectPositions SPSelectorPosition
        {
            set { mSPPos = value; }
            get { return mSPPos; }
        }
        public int SPselectV24 
        {
            set {iSPselectV24 = value; }
            get {return iSPselectV24; }
        }

        public int SPselectGND 
        {
            set {iSPselectGND = value; }
            get {return iSPselectGND; }
        }
        
        public int SPselectOpen
        {
            set { iSPselectOpen = value; }
            get { return iSPselectOpen; }
        }
    }
}
