/*
 * Groups the runtime-data page of the service report as fifteen RuntimeDataField slots inside one
 * ECUField, each exposed through a plain get/set property. The constructor gives every slot a
 * fresh RuntimeDataField and marks the whole report invalid; filling the slots and setting
 * validity is left to callers. No slot is read, combined or checked here.
 */
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
	/// <summary>
	/// Runtime Data Anzeige im VALLAREX Der alten VDS ist dies die Seite 4
	/// </summary>
	public class DIWAServiceReportRuntimeData :  ECUField
	{
		#region Private Member
		/// <summary>
		/// Fields are listed in constructor order, not property order; adding a slot takes a field,
		/// a property and a constructor line.
		/// </summary>
		private RuntimeDataField objDriveAndStandstillClasses;
		private RuntimeDataField objFrequencyStoptimesInDriveSections;
		private RuntimeDataField objFrequencyStoptimesInRunOut;
		private RuntimeDataField objSpeedProfil;
		private RuntimeDataField objRotationClassAtBrakingStart;
		private RuntimeDataField objFrequencyInN2classUponRetarderBrakingStart;
		private RuntimeDataField objTemperatureClassOilTransmission;
		private RuntimeDataField objTemperatureClassOilRetarder;
		private RuntimeDataField objTemperatureClassECU;
		private RuntimeDataField objTimeSlicesGearRangeSelectorPosition;
		private RuntimeDataField objTimeSlicesDrivePedalPosition;
		private RuntimeDataField objTimeSlicesSPConfig;
		private RuntimeDataField objReasonsNoRetarder;
		private RuntimeDataField objReasonsNoANS;
		private RuntimeDataField objTorquesAndSpeeds;
		#endregion
		#region public Property
		/// <summary>
		/// Setters accept any reference, null included, and replace the slot built in the
		/// constructor.
		/// </summary>
		public RuntimeDataField TorquesAndSpeeds
		{
			get
			{
				return objTorquesAndSpeeds;
			}
			set
			{
				objTorquesAndSpeeds = value;
			}
		}
		public RuntimeDataField DriveAndStandstillClasses
		{
			get
			{
				return objDriveAndStandstillClasses;
			}
			set
			{
				objDriveAndStandstillClasses = value;
			}
		}		
		/// <summary>
		/// This SpeedProfil is a RuntimeDataField and is separate from the SpeedProfil class used
		/// by the classification page.
		/// </summary>
		public RuntimeDataField SpeedProfil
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
		public RuntimeDataField FrequencyStoptimesInDriveSections
		{
			get
			{
				return objFrequencyStoptimesInDriveSections;
			}
			set
			{
				objFrequencyStoptimesInDriveSections = value;
			}
		}
		public RuntimeDataField FrequencyStoptimesInRunOut
		{
			get
			{
				return objFrequencyStoptimesInRunOut;
			}
			set
			{
				objFrequencyStoptimesInRunOut = value;
			}
		}
		public RuntimeDataField RotationClassAtBrakingStart
		{
			get
			{
				return objRotationClassAtBrakingStart;
			}
			set
			{
				objRotationClassAtBrakingStart = value;
			}
		}

		public RuntimeDataField FrequencyInN2classUponRetarderBrakingStart
		{
			get
			{
				return objFrequencyInN2classUponRetarderBrakingStart;
			}
			set
			{
				objFrequencyInN2classUponRetarderBrakingStart = value;
			}
		}
		/// <summary>
		/// Property names reverse the word order of two fields: TemperatureClassTransmissionOil
		/// returns objTemperatureClassOilTransmission and TemperatureClassRetarderOil returns
		/// objTemperatureClassOilRetarder.
		/// </summary>
		public RuntimeDataField TemperatureClassTransmissionOil
		{
			get
			{
				return objTemperatureClassOilTransmission;
			}
			set
			{
				objTemperatureClassOilTransmission = value;
			}
		}
		public RuntimeDataField TemperatureClassRetarderOil
		{
			get
			{
				return objTemperatureClassOilRetarder;
			}
			set
			{
				objTemperatureClassOilRetarder = value;
			}
		}
		public RuntimeDataField TemperatureClassECU
		{
			get
			{
				return objTemperatureClassECU;
			}
			set
			{
				objTemperatureClassECU = value;
			}
		}
		/// <summary>
		/// Each of the three TimeSlices properties maps to the field of the same name with the obj
		/// prefix.
		/// </summary>
		public RuntimeDataField TimeSlicesGearRangeSelectorPosition
		{
			get
			{
				return objTimeSlicesGearRangeSelectorPosition;
			}
			set
			{
				objTimeSlicesGearRangeSelectorPosition = value;
			}
		}
		public RuntimeDataField TimeSlicesDrivePedalPosition
		{
			get
			{
				return objTimeSlicesDrivePedalPosition;
			}
			set
			{
				objTimeSlicesDrivePedalPosition = value;
			}
		}
		public RuntimeDataField TimeSlicesSPConfig
		{
			get
			{
				return objTimeSlicesSPConfig;
			}
			set
			{
				objTimeSlicesSPConfig = value;
			}
		}
		public RuntimeDataField ReasonsNoRetarder
		{
			get
			{
				return objReasonsNoRetarder;
			}
			set
			{
				objReasonsNoRetarder = value;
			}
		}
		public RuntimeDataField ReasonsNoANS
		{
			get
			{
				return objReasonsNoANS;
			}
			set
			{
				objReasonsNoANS = value;
			}
		}
		#endregion
		/// <summary>
		/// Each field gets its own instance, so no two properties share a RuntimeDataField object
		/// after construction.
		/// </summary>
		public DIWAServiceReportRuntimeData()
			: base()
		{
			objDriveAndStandstillClasses = new RuntimeDataField();
			objFrequencyStoptimesInDriveSections = new RuntimeDataField();
			objFrequencyStoptimesInRunOut = new RuntimeDataField();
			objSpeedProfil = new RuntimeDataField();
			objRotationClassAtBrakingStart = new RuntimeDataField();
			objFrequencyInN2classUponRetarderBrakingStart = new RuntimeDataField();
			objTemperatureClassOilTransmission = new RuntimeDataField();
			objTemperatureClassOilRetarder = new RuntimeDataField();
			objTemperatureClassECU = new RuntimeDataField();
			objTimeSlicesGearRangeSelectorPosition = new RuntimeDataField();
			objTimeSlicesDrivePedalPosition = new RuntimeDataField();
			objTimeSlicesSPConfig = new RuntimeDataField();
			objReasonsNoRetarder = new RuntimeDataField();
			objReasonsNoANS = new RuntimeDataField();
			objTorquesAndSpeeds = new RuntimeDataField();
			// DataIsValid is set only after all slots exist, and it is false on every new report
			// whatever the base constructor left.
			DataIsValid = false;
		}
	}
}
