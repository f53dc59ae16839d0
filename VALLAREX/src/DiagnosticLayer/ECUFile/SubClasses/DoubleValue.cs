using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
	/// <summary>
	/// klasse für die Speicherung von double Werten
	/// </summary>
	public class DoubleValue
	{
		/// <summary>
		/// Unlike IntValue this starts at 0, not at a not-available marker, so an unset value
		/// cannot be told from a real zero.
		/// </summary>
		private double dvalue;
		/// <summary>
		/// Wert des Objektes
		/// </summary>
		public double Value
		{
			get
			{
				return dvalue;
			}
			set
			{
				dvalue = value;
			}
		}
		/// <summary>
		/// Standartkonstruktor der den Wert auf 0 setzt
		/// </summary>
		public DoubleValue()
		{
			dvalue = 0;
		}
	}
}
