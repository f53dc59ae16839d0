/*
 * Holds one classification reading, a double value with a warning limit, a flag for whether that
 * limit is evaluated, a unit text and a STATE, as plain get/set pairs that never check or link one
 * another.
 */
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
	/// <summary>
	/// Speicherung eines Wertes mit Limit und Einheit
	/// </summary>
	public class ClassificationValue : ECUField
	{
		#region Private Member
		private double dValue;
		private double dWarningLimit;
		private bool bEvaluateState;
		private string strUnit;
		private STATE objValueState;
		#endregion

		#region Public Property
		public double Value
		{
			get
			{
				return dValue;
			}
			set
			{
				dValue = value;
			}
		}
		public STATE ValueState
		{
			get
			{
				return objValueState;
			}
			set
			{
				objValueState = value;
			}
		}
		public bool EvaluateState
		{
			get
			{
				return bEvaluateState;
			}
			set
			{
				bEvaluateState = value;
			}
		}
		public double WarningLimit
		{
			get
			{
				return dWarningLimit;
			}
			set
			{
				dWarningLimit = value;
			}
		}
		public string Unit
		{
			get
			{
				return strUnit;
			}
			set
			{
				strUnit = value;
			}
		}
		#endregion	
	
		/// <summary>
		/// Starts as invalid with an empty unit and STATE.NotAvailable; Value and WarningLimit stay
		/// 0 and EvaluateState false until a caller sets them.
		/// </summary>
		public ClassificationValue()
			: base()
		{
			DataIsValid = false;
			strUnit = "";
			objValueState = STATE.NotAvailable;
		}
	}
}
