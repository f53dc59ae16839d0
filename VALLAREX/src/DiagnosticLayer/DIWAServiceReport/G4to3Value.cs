/*
 * Extends ClassificationValue with four SORT limits and four matching evaluate flags, one pair per
 * SORT number, each a plain get/set with no link to the inherited WarningLimit or EvaluateState.
 */
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
	/// <summary>
	/// Speicherung eines Wertes mit Limit und Einheit und Status G4to3ShiftCounterSORT1to4ProductionData
	/// </summary>
	public class G4to3Value : ClassificationValue
	{
		#region Private Member
		private double dLimitSORT1;
		private double dLimitSORT2;
		private double dLimitSORT3;
		private double dLimitSORT4;
		private bool bEvaluateSORT1;
		private bool bEvaluateSORT2;
		private bool bEvaluateSORT3;
		private bool bEvaluateSORT4;
		#endregion

		#region Public Property
		/// <summary>
		/// Properties are declared in the order 1, 4, 2, 3, but they map by number, so
		/// EvaluateSORTn reads and writes bEvaluateSORTn.
		/// </summary>
		public bool EvaluateSORT1
		{
			get
			{
				return bEvaluateSORT1;
			}
			set
			{
				bEvaluateSORT1 = value;
			}
		}
		public bool EvaluateSORT4
		{
			get
			{
				return bEvaluateSORT4;
			}
			set
			{
				bEvaluateSORT4 = value;
			}
		}
		public bool EvaluateSORT2
		{
			get
			{
				return bEvaluateSORT2;
			}
			set
			{
				bEvaluateSORT2 = value;
			}
		}
		public bool EvaluateSORT3
		{
			get
			{
				return bEvaluateSORT3;
			}
			set
			{
				bEvaluateSORT3 = value;
			}
		}
		public double LimitSORT1
		{
			get
			{
				return dLimitSORT1;
			}
			set
			{
				dLimitSORT1 = value;
			}
		}
		public double LimitSORT2
		{
			get
			{
				return dLimitSORT2;
			}
			set
			{
				dLimitSORT2 = value;
			}
		}
		public double LimitSORT3
		{
			get
			{
				return dLimitSORT3;
			}
			set
			{
				dLimitSORT3 = value;
			}
		}
		public double LimitSORT4
		{
			get
			{
				return dLimitSORT4;
			}
			set
			{
				dLimitSORT4 = value;
			}
		}		
		#endregion
		/// <summary>
		/// Runs after the base constructor, overriding its STATE.NotAvailable with STATE.OK and its
		/// false EvaluateState with true; the eight SORT fields keep their defaults, 0 limits and
		/// false flags, until set.
		/// </summary>
		public G4to3Value()
		{
			ValueState = STATE.OK;
			DataIsValid = false;
			EvaluateState = true;
			WarningLimit = 0;
			Unit = "";
			Value = 0;
		}
	}
}
