/*
 * Holds a list of ScourcerDataValue messages, a ScourcerState, a CANProtocol and a DataIsAvailable
 * flag, each set independently. A new instance starts with an empty list,
 * ScourcerState.NotAvailable, CANProtocol.Unknown and the flag false. Nothing here keeps the flag
 * in step with the list or the state.
 */
using System;
using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public class KWP_DIWA5_ECUScourcerDataField : ECUField
    {
        private List<ScourcerDataValue> oaMessages;
        private ScourcerState mScourcerState;
        private CANProtocol mCANProtocol;
        private Boolean bAvailable;

        public KWP_DIWA5_ECUScourcerDataField()
        {
            oaMessages = new List<ScourcerDataValue>();
            // The enum defaults here are kept apart from bAvailable, so the state and the
            // availability flag can disagree if only one of them is set.
            mScourcerState = ScourcerState.NotAvailable;
            mCANProtocol = CANProtocol.Unknown;
            bAvailable = false;
        }

        /// <summary>
        /// Get/set Scourcer state.
        /// </summary>
        public ScourcerState ScourcerState
        {
            get { return mScourcerState; }
            set { mScourcerState = value; }
        }

        public CANProtocol CANProtocol
        {
            get { return mCANProtocol; }
            set { mCANProtocol = value; }
        }

        public Boolean DataIsAvailable
        {
            get { return bAvailable; }
            set { bAvailable = value; }
        }

        /// <summary>
        /// Scourcer messages list
        /// </summary>
        public List<ScourcerDataValue> Messages
        {
            get { return oaMessages; }
            set { oaMessages = value; }
        }

    }
}
