/*
 * Builds the classification page of the service report as one ECUField holding seven
 * ClassificationValue readings plus the G4to3Value, RBA90n2Value, SORT and SpeedProfil parts. The
 * constructor creates every part, then copies evaluate flags and warning limits from a new
 * Settings object's ServiceReportClassification section, so each instance reflects the settings at
 * the moment it is built. Only limits and flags come from settings; the readings themselves and
 * their STATE are left to callers through the properties, and DataIsValid is set false here.
 */
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.Settings;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
	/// <summary>
	/// Runtime Data Anzeige im VALLAREX Der alten VDS ist dies die Seite 2
	/// </summary>
	public class DIWAServiceReportClassification : ECUField
	{
		#region Private Member
		/// <summary>
		/// Each field is created in the constructor, so every property is non-null after
		/// construction unless a caller assigns null through its setter.
		/// </summary>
		private ClassificationValue objT100Value;
		private ClassificationValue objTretValue;
		private ClassificationValue objRB2500Value;
		private ClassificationValue objRB3000Value;
		private ClassificationValue objTsumpMaxValue;
		private ClassificationValue objTretMaxValue;
		/// <summary>
		/// Its inherited WarningLimit is not taken from settings and stays at the 0 its constructor
		/// sets; the settings fill the four LimitSORT and EvaluateSORT pairs instead.
		/// </summary>
		private G4to3Value objG4t03Value;
		private ClassificationValue objAPPXValue;
		private RBA90n2Value objRBA90n2Sets;
		/// <summary>
		/// SORT gets nothing from settings here; it starts with SortZyklus.NotDefined from its own
		/// constructor.
		/// </summary>
		private SORT objSORT;
		private SpeedProfil objSpeedProfil;
		#endregion
		#region public Property
		public ClassificationValue TretMax
		{
			get
			{
				return objTretMaxValue;
			}
			set
			{
				objTretMaxValue = value;
			}
		}
		public ClassificationValue TsumpMax
		{
			get
			{
				return objTsumpMaxValue;
			}
			set
			{
				objTsumpMaxValue = value;
			}
		}
		/// <summary>
		/// Property names do not all match their fields: SpeedProfilRating returns objSpeedProfil,
		/// SORTclassification objSORT, RB90n2 objRBA90n2Sets and G4to3 objG4t03Value.
		/// </summary>
		public SpeedProfil SpeedProfilRating
		{
			get
			{
				return objSpeedProfil;
			}
			set
			{
				objSpeedProfil = value;
			}
		}
		public SORT SORTclassification
		{
			get
			{
				return objSORT;
			}
			set
			{
				objSORT = value;
			}
		}
		public RBA90n2Value RB90n2
		{
			get
			{
				return objRBA90n2Sets;
			}
			set
			{
				objRBA90n2Sets = value;
			}
		}
		public ClassificationValue APPX
		{
			get
			{
				return objAPPXValue;
			}
			set
			{
				objAPPXValue = value;
			}
		}
		public G4to3Value G4to3
		{
			get
			{
				return objG4t03Value;
			}
			set
			{
				objG4t03Value = value;
			}
		}		
		public ClassificationValue RB3000
		{
			get
			{
				return objRB3000Value;
			}
			set
			{
				objRB3000Value = value;
			}
		}
		public ClassificationValue RB2500
		{
			get
			{
				return objRB2500Value;
			}
			set
			{
				objRB2500Value = value;
			}
		}		
		public ClassificationValue T100Value
		{
			get
			{
				return objT100Value;
			}
			set
			{
				objT100Value = value;
			}
		}
		public ClassificationValue TretValue
		{
			get
			{
				return objTretValue;
			}
			set
			{
				objTretValue = value;
			}
		}
		#endregion
		public DIWAServiceReportClassification()
			: base()
		{
			DataIsValid = false;
			// initialisierung der einzelnenWerte
			objT100Value = new ClassificationValue();
			objTretValue = new ClassificationValue();
			objRB2500Value = new ClassificationValue();
			objRB3000Value = new ClassificationValue();
			objAPPXValue = new ClassificationValue();
			objTsumpMaxValue = new ClassificationValue();
			objTretMaxValue = new ClassificationValue();
			objRBA90n2Sets = new RBA90n2Value();
			objG4t03Value = new G4to3Value();
			objSORT = new SORT();
			objSpeedProfil = new SpeedProfil();
			// A new Settings instance is made for each report, and every flag and limit below is
			// read from its AllSettings.ServiceReportClassification section, one named Sets entry
			// per reading, e.g. T100Sets.Limit becomes T100Value.WarningLimit.
			Settings objSettings = new Settings();
			objT100Value.EvaluateState = objSettings.AllSettings.ServiceReportClassification.T100Sets.EvaluateLimit;
			objT100Value.WarningLimit = objSettings.AllSettings.ServiceReportClassification.T100Sets.Limit;
			objTretValue.EvaluateState = objSettings.AllSettings.ServiceReportClassification.TretSets.EvaluateLimit;
			objTretValue.WarningLimit = objSettings.AllSettings.ServiceReportClassification.TretSets.Limit;
			objTretMaxValue.EvaluateState = objSettings.AllSettings.ServiceReportClassification.TmaxRetSets.EvaluateLimit;
			objTretMaxValue.WarningLimit = objSettings.AllSettings.ServiceReportClassification.TmaxRetSets.Limit;
			objTsumpMaxValue.EvaluateState = objSettings.AllSettings.ServiceReportClassification.TmaxSumpSets.EvaluateLimit;
			objTsumpMaxValue.WarningLimit = objSettings.AllSettings.ServiceReportClassification.TmaxSumpSets.Limit;
			objRB2500Value.EvaluateState = objSettings.AllSettings.ServiceReportClassification.RB2500Sets.EvaluateLimit;
			objRB2500Value.WarningLimit = objSettings.AllSettings.ServiceReportClassification.RB2500Sets.Limit;
			objRB3000Value.EvaluateState = objSettings.AllSettings.ServiceReportClassification.RB3000Sets.EvaluateLimit;
			objRB3000Value.WarningLimit = objSettings.AllSettings.ServiceReportClassification.RB3000Sets.Limit;
			objAPPXValue.EvaluateState = objSettings.AllSettings.ServiceReportClassification.APPXSets.EvaluateLimit;
			objAPPXValue.WarningLimit = objSettings.AllSettings.ServiceReportClassification.APPXSets.Limit;
			objAPPXValue.EvaluateState = objSettings.AllSettings.ServiceReportClassification.APPXSets.EvaluateLimit;
			objAPPXValue.WarningLimit = objSettings.AllSettings.ServiceReportClassification.APPXSets.Limit;
			// These lines replace the false EvaluateState and 0 limit that the RBA90n2Value
			// constructor set, and give it the unit rpm.
			objRBA90n2Sets.EvaluateState = objSettings.AllSettings.ServiceReportClassification.RBA90n2Sets.EvaluateLimit;
			objRBA90n2Sets.WarningLimit = objSettings.AllSettings.ServiceReportClassification.RBA90n2Sets.Limit;
			objRBA90n2Sets.Unit = "rpm";
			// The G4to3Value constructor sets EvaluateState true; this line replaces it with the
			// SORT1 entry's flag, so the overall flag follows SORT1 alone while EvaluateSORT1 to
			// EvaluateSORT4 hold each entry's own flag.
			objG4t03Value.EvaluateState = objSettings.AllSettings.ServiceReportClassification.G4to3SORT1Sets.EvaluateLimit;
			// Each LimitSORTn takes the Limit of G4to3SORTnSets, for n from 1 to 4.
			objG4t03Value.LimitSORT1 = objSettings.AllSettings.ServiceReportClassification.G4to3SORT1Sets.Limit;
			objG4t03Value.LimitSORT2 = objSettings.AllSettings.ServiceReportClassification.G4to3SORT2Sets.Limit;
			objG4t03Value.LimitSORT3 = objSettings.AllSettings.ServiceReportClassification.G4to3SORT3Sets.Limit;
			objG4t03Value.LimitSORT4 = objSettings.AllSettings.ServiceReportClassification.G4to3SORT4Sets.Limit;
			objG4t03Value.EvaluateSORT1 = objSettings.AllSettings.ServiceReportClassification.G4to3SORT1Sets.EvaluateLimit;
			objG4t03Value.EvaluateSORT2 = objSettings.AllSettings.ServiceReportClassification.G4to3SORT2Sets.EvaluateLimit;
			objG4t03Value.EvaluateSORT3 = objSettings.AllSettings.ServiceReportClassification.G4to3SORT3Sets.EvaluateLimit;
			objG4t03Value.EvaluateSORT4 = objSettings.AllSettings.ServiceReportClassification.G4to3SORT4Sets.EvaluateLimit;
			objRBA90n2Sets.Unit = "rpm";
			// SpeedProfil keeps EvaluateState false and WarningLimit 0 from ClassificationValue,
			// since no settings entry is read for it; only its unit is set.
			objSpeedProfil.Unit = "km/h";
		}
	}
}
