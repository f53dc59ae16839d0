using System;

using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
	/// <summary>
	/// Speicherung eines HistorieDatenValue's für einen Datenwert eines Schadenseintrages 
	/// </summary>
	public class HistoryDataValue
	{
		/// <summary>
		/// One history entry for an event; every number starts as i32NotAvailable so an unread
		/// field is not taken for 0.
		/// </summary>
		private int iEventID;					// Fehler-ID
		private int iEventCounter;				// Fehlerzählerwert
		private DateTime EventDateTime;			// Datum und Uhrzeit des 1. Auftretens
		private int iMileageVehicle;			// Kilometerstand beim Fahrzeug bei Auslesung
		private int iMileageProduct;			// Kilometerstand beim Produkt bei Auslesung
		/// <summary>
		/// Hours, minutes and seconds are stored separately and are not checked against ranges
		/// here.
		/// </summary>
		private int iSystmeHour;				//SustemTime[hh]	Systemzeit [hh] bei Auslesung	
		private int iSystmeMin;					//SustemTime[mm]	Systemzeit [mm] bei Auslesung
		private int iSystmeSec;					//SustemTime[ss]	Systemzeit [ss] bei Auslesung
		private string strEventInfo;			// "EventInformation" Infotext als char[65535]
		/// <summary>
		/// Fehlerinformationen
		/// </summary>
		public string EventInformation
		{
			get
			{
				return strEventInfo;
			}
			set
			{
				strEventInfo = value;
			}
		}
		/// <summary>
		/// Systemzeit in Sekunden wann das Ereignis abgespeichert wurde
		/// </summary>
		public int SystemSeconds
		{
			get
			{
				return iSystmeSec;
			}
			set
			{
				iSystmeSec = value;
			}
		}
		/// <summary>
		/// Systemzeit in Minuten wann das Ereignis abgespeichert wurde
		/// </summary>
		public int SystemMinutes
		{
			get
			{
				return iSystmeMin;
			}
			set
			{
				iSystmeMin = value;
			}
		}
		/// <summary>
		/// Systemzeit in Stunden wann das Ereignis abgespeichert wurde
		/// </summary>
		public int SystemHours
		{
			get
			{
				return iSystmeHour;
			}
			set
			{
				iSystmeHour = value;
			}
		}
		/// <summary>
		/// Ereigniszähler
		/// </summary>
		public int EventCounter
		{
			get
			{
				return iEventCounter;
			}
			set
			{
				iEventCounter = value;
			}
		}
		/// <summary>
		/// Ereignisid
		/// </summary>
		public int EventID
		{
			get
			{
				return iEventID;
			}
			set
			{
				iEventID = value;
			}
		}
		/// <summary>
		/// Kilometerstand des Fahrzeuges bei Auftreten
		/// </summary>
		public int MileageVehicle
		{
			get
			{
				return iMileageVehicle;
			}
			set
			{
				iMileageVehicle = value;
			}
		}
		/// <summary>
		/// Kilometerstand des Produktes bei Auftreten
		/// </summary>
		public int MileageProduct
		{
			get
			{
				return iMileageProduct;
			}
			set
			{
				iMileageProduct = value;
			}
		}
		/// <summary>
		/// Datum und Zeit des Auftretens
		/// </summary>
		public DateTime DateTime
		{
			get
			{
				return EventDateTime;
			}
			set
			{
				EventDateTime = value;
			}
		}
		/// <summary>
		/// Standartkonstruktor der alle Werte auf nicht vorhanden und das Datum auf jetzt setzt
		/// </summary>
		public HistoryDataValue()
		{
			iEventID = Constants.i32NotAvailable;
			iEventCounter = Constants.i32NotAvailable;
			iMileageVehicle = Constants.i32NotAvailable;
			iMileageProduct = Constants.i32NotAvailable;
			iSystmeSec = Constants.i32NotAvailable;
			iSystmeMin = Constants.i32NotAvailable;
			iSystmeHour = Constants.i32NotAvailable;
			// This is null, so EventInformation may return null until it is set.
			strEventInfo = Constants.strNotAvailable;
			EventDateTime = System.DateTime.Now;
		}
	}
}
