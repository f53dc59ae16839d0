/*
 * Grades one adaption value against warning and error limits, each shifted by that value's own
 * offsets, and rolls the grade into a running overall state that the caller passes by reference
 * across several values.
 */
using System;
using VALLAREX.BasisApplicationLayer.IO.Logging;

namespace VALLAREX.DiagnosticLayer.AdaptionData
{
    public partial class DIWAAdaptionManager : IDIWAAdaptionManager
    {

       /// <summary>
       /// The limit comparisons use &gt;=, so a value exactly at offset plus limit already counts.
       /// The error test runs after the warning test, so it wins when both are crossed: with
       /// offsets 0, LimitWarning 5 and LimitError 10, a Value of 7 gives Warning and 12 gives
       /// Error. When EvaluateStatus is false the value stays OK.
       /// </summary>
       private DIWAAdaptionValue CheckStatus(DIWAAdaptionValue value, double LimitWarning, double LimitError, ref DIWAAdaptionStatus completeState)
        {
            try
            {
                value.Status = DIWAAdaptionStatus.OK;
                if (value.EvaluateStatus)
                {
                    if (value.Value >= (value.OffsetWarning + LimitWarning))
                    {
                        value.Status = DIWAAdaptionStatus.Warning;
                    }
                    if (value.Value >= (value.OffsetError + LimitError))
                    {
                        value.Status = DIWAAdaptionStatus.Error;
                    }
                }

                value.DataIsValid = true;
                value.Value = value.Value;

                // completeState only ever rises here: Error always replaces it, Warning replaces
                // only a non-Error state, and OK leaves it as it was, so the worst grade over all
                // calls survives.
                if (value.Status == DIWAAdaptionStatus.Error)
                {
                    completeState = DIWAAdaptionStatus.Error;
                }
                else if ((value.Status == DIWAAdaptionStatus.Warning) && (completeState != DIWAAdaptionStatus.Error))
                {
                    completeState = DIWAAdaptionStatus.Warning;
                }
                return value;
            }
            catch (Exception e)
            {
                StaticLog.Write(e);
                // On failure the overall state becomes NotAvailable even if it was Error before,
                // and the value is marked invalid.
                completeState = DIWAAdaptionStatus.NotAvailable;
                value.DataIsValid = false;
                value.Status = DIWAAdaptionStatus.NotAvailable;
                return value;
            }
        }    

    }
}
