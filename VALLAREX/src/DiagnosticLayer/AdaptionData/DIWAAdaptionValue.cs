/*
 * Holds one adaption reading together with warning and error offset thresholds, a status and two
 * flags, all exposed as plain get/set properties with no checks. It computes nothing itself.
 * DataIsValid starts false and Status starts as DIWAAdaptionStatus.NotAvailable, so callers must
 * set Value, Status and DataIsValid. The parameterless constructor takes both offsets from
 * BasicLimits.LimitDIWAOffset and turns status evaluation off; the other constructor takes all
 * three from its arguments.
 */
using System;

namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    public class DIWAAdaptionValue
    {
        /// <summary>
        /// Neither constructor sets this field, so it starts at 0.0.
        /// </summary>
        private Double fvalue;
        private Double fOffsetWarning;
        private Double fOffsetError;
        private DIWAAdaptionStatus objStatus;        
        private bool bDataIsValid = false;
        private bool bEvaluateStatus;

        public DIWAAdaptionValue()
        {
            bDataIsValid = false;
            objStatus = DIWAAdaptionStatus.NotAvailable;
            fOffsetWarning = BasicLimits.LimitDIWAOffset;
            fOffsetError = BasicLimits.LimitDIWAOffset;
            bEvaluateStatus = false;
        }

        public DIWAAdaptionValue(Double offsetWarning, Double offsetError, bool EvaluateStatus)
        {
            bDataIsValid = false;
            objStatus = DIWAAdaptionStatus.NotAvailable;
            fOffsetWarning = offsetWarning;
            fOffsetError = offsetError;
            bEvaluateStatus = EvaluateStatus;
        }

        public DIWAAdaptionStatus Status
        {
            set { objStatus = value; }
            get { return objStatus; }
        }

        public Double Value
        {
            set { fvalue = value; }
            get { return fvalue; }
        }


        public Double OffsetWarning
        {
            set { fOffsetWarning = value; }
            get { return fOffsetWarning; }
        }

        public Double OffsetError
        {
            set { fOffsetError = value; }
            get { return fOffsetError; }
        }

        public bool DataIsValid
        {
            set { bDataIsValid = value; }
            get { return bDataIsValid; }
        }

        public bool EvaluateStatus
        {
            set { bEvaluateStatus = value; }
            get { return bEvaluateStatus; }
        }


    }
}
