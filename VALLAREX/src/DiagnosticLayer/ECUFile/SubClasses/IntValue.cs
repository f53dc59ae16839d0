using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
	/// <summary>
	/// speichert einen Int Wert
	/// </summary>
	public class IntValue
	{
		/// <summary>
		/// Starts as i32NotAvailable, so callers must compare against that marker before using
		/// Value as a real number.
		/// </summary>
		private int ivalue;
		/// <summary>
		/// wert der in der Klasse gespeichert ist
		/// </summary>
		public int Value
		{
			get
			{
				return ivalue;
			}
			set
			{
				ivalue = value;
			}
		}
		/// <summary>
		/// Standartkonstruktor der den Wert auf nicht verfügbar setzt
		/// </summary>
		public IntValue()
		{
			ivalue = Constants.i32NotAvailable;
		}
	}
}
