using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
	/// <summary>
	/// Klasse für die Speicherung eines Datenwertes des Businessobjektes Key-Values-Collection
	/// Zu einem Schlüssel gibt es Daten die als Wert gespeichert werden.
	/// </summary>
	public class ServiceDataValue
	{
		/// <summary>
		/// One key/value entry; Value may hold several comma-separated items for one group.
		/// </summary>
		private int iGroup;		// "Group" Group = Kennung der Gruppe
		private string strValue;	// "Value" Value = Datenwert in Textform  variable Anzahl je Wertegruppe (durch Komma getrennt)
		private string strKey;	// "Key"  Key keyValueName für die Identifizierung der Werte
		/// <summary>
		/// Gruppennummer
		/// </summary>
		public int Group
		{
			get
			{
				return iGroup;
			}
			set
			{
				iGroup = value;
			}
		}
		/// <summary>
		/// Wert des Keys
		/// </summary>
		public string Value
		{
			get
			{
				return strValue;
			}
			set
			{
				strValue = value;
			}
		}
		/// <summary>
		/// Key für ein Datenwert
		/// </summary>
		public string Key
		{
			get
			{
				return strKey;
			}
			set
			{
				strKey = value;
			}
		}
		/// <summary>
		/// Standartkonstruktor der alle Datenwerte auf nicht definiert setzt
		/// </summary>
		public ServiceDataValue()
		{
			iGroup = Constants.i32NotAvailable;
			strValue = Constants.strNotAvailable;
			strKey = Constants.strNotAvailable;
		}
	}

}
