using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
	/// <summary>
	/// Speicherung eines Wertes mit Limit und Einheit und Status RB90n2 Classification
	/// </summary>
	public class RBA90n2Value : ClassificationValue
	{
		#region Private Member
		/// <summary>
		/// Two-dimensional chart data; it stays null until assigned and is never allocated here.
		/// </summary>
		private double[,] dGrafics;
		#endregion
		#region Public Property
		public double[,] Grafics
		{
			get
			{
				return dGrafics;
			}
			set
			{
				dGrafics = value;
			}
		}
		#endregion
		/// <summary>
		/// Starts as not available with evaluation off; the report constructor later replaces the
		/// flag, limit and unit from the settings.
		/// </summary>
		public RBA90n2Value()
		{
			ValueState = STATE.NotAvailable;
			DataIsValid = false;
			EvaluateState = false;
			WarningLimit = 0;
			Unit = "";
			Value = 0;
		}
	}
}
