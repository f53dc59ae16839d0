/*
 * Holds one identification record as a flat set of text values plus two timestamps and an ECU
 * hardware kind, inheriting DataIsValid from DataField. The constructor gives each text field the
 * shared strNotAvailable placeholder, both timestamps the construction time and the hardware kind
 * Unknown, and sets DataIsValid to false. Callers then fill fields one at a time through the
 * properties. Every property reads and writes its own backing field directly, with no validation,
 * conversion or change notification, so no call order is needed and no field depends on another.
 */
using System;

namespace VALLAREX.WELSATRO.SubClasses
{
    /// <summary>
    /// Derives from DataField, whose DataIsValid flag the constructor clears; nothing in this class
    /// sets that flag back to true, so a record filled through the setters still reports invalid
    /// until other code marks it.
    /// </summary>
    public class Identification : DataField
    {
       /// <summary>
       /// Each string field below starts as strNotAvailable rather than null, so a freshly built
       /// record can be read without null checks; only a setter that is given null can break that.
       /// </summary>
       private string strFilename;
        private string strVehicleModel;
        private string strBusNumber;
        private string strVehicleApplication;
        private string strVehicleIdentificationNumber;
        /// <summary>
        /// Values that look numeric, such as weight, speed, capacity, torque or power, are still
        /// kept as strings, so no unit, range or number format is enforced and whatever text a
        /// setter receives is stored as is.
        /// </summary>
        private string strVehilceGrossWeight;
        private string strVehicleManufacturer;
        private string strVehicleMaximumSpeed;
        /// <summary>
        /// The commissioning date is held as text, unlike the two DateTime fields further down, so
        /// it is neither parsed nor checked and may hold the placeholder string instead of a date.
        /// </summary>
        private string strVehicleCommisioningDate;
        private string strVehicleTyreTyp;
        private string strVehicleTyp;
        private string strTransmissionType;
        private string strTransmissionVersion;
        private string strOilManufacturer;
        private string strOilType;
        private string strTansmissionSerialNumber;
        private string strECUSerialNumber;
        private string strTotalControlSystem;
        private string strTransmissionGeneration;
        private string strECUHardwareDescription;
        private string strECUSoftwareVersion;
        private string strCustomerContact;
        private string strCustomerDepot;
        private string strCustomerEMail;
        private string strCustomerWarrantyCode;
        private string strCustomerRegistrationNumber;
        private string strCustomerCountry;
        private string strCustomer;
        private string strCustomerCity;
        private string strCustomerPhone;
        private string strEngineExhaustEmissionStandard;
        private string strEngineManufacturer;
        private string strEngineCubicCapacity;
        private string strEngineMaxTorque;
        private string strEngineNominalSpeed;
        private string strEnginePower;
        private string strEngineType;
        private string strEngineNumberOfCyclinders;
        private string strMarketingCompany;
        private string strServiceInstallationLocationOBD;
        private string strServiceInstallationLocationECU;
        private string strServiceEMail;
        private string strServiceComment;
        private string strServiceProvider;
        private string strServiceTelefon;
        /// <summary>
        /// DateTime is a value type and cannot hold the strNotAvailable text, so the constructor
        /// seeds this field with the current time instead of a "not available" marker.
        /// </summary>
        private DateTime objTheDate;
        private string strTheUser;
        private string strTopography;
        /// <summary>
        /// Seeded by its own separate call to DateTime.Now, so on a fresh record it can differ from
        /// objTheDate by a few ticks; the two defaults should not be expected to compare equal.
        /// </summary>
        private DateTime objDateOFUpload;
        private string strRoute;
        private string strMileageDashBoard;
        private string strTransmissionNumberOfGears;
        private string strTransmissionDifferential;
        private string strTransmissionL5min12;
        private string strTransmissionL5min23;
        private string strTransmissionL5min34;
        private string strTransmissionWAbtrieb;
        private string strTransmissionWAntrieb;
        /// <summary>
        /// Starts at ECUHardwareTyp.Unknown, which plays the role for the hardware kind that
        /// strNotAvailable plays for the text fields.
        /// </summary>
        private VALLAREX.DiagnosticLayer.Defines.ECUHardwareTyp mHardwareTyp;

        /// <summary>
        /// Gives every field its "not available" state in declaration order; the order has no
        /// effect because no assignment reads another field, and each instance gets its own
        /// defaults.
        /// </summary>
        public Identification()
        {
            strFilename = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strVehicleModel = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strBusNumber = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strVehicleApplication = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strVehicleIdentificationNumber = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strVehilceGrossWeight = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strVehicleManufacturer = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strVehicleMaximumSpeed = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strVehicleCommisioningDate = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strVehicleTyreTyp = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strVehicleTyp = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strTransmissionType = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strTransmissionVersion = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strOilManufacturer = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strOilType = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strTansmissionSerialNumber = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strECUSerialNumber = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strTotalControlSystem = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strTransmissionGeneration = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strECUHardwareDescription = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strECUSoftwareVersion = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strCustomerContact = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strCustomerDepot = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strCustomerEMail = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strCustomerWarrantyCode = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strCustomerRegistrationNumber = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strCustomerCountry = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strCustomer = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strCustomerCity = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strCustomerPhone = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strEngineExhaustEmissionStandard = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strEngineManufacturer = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strEngineCubicCapacity = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strEngineMaxTorque = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strEngineNominalSpeed = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strEnginePower = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strEngineType = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strEngineNumberOfCyclinders = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strMarketingCompany = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strServiceInstallationLocationOBD = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strServiceInstallationLocationECU = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strServiceEMail = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strServiceComment = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strServiceProvider = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strServiceTelefon = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            // DateTime.Now yields local time with Kind set to Local, so mixing this default with
            // UTC values without conversion shifts it by the local offset.
            objTheDate = DateTime.Now;
            strTheUser = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strTopography = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            objDateOFUpload = DateTime.Now;
            strRoute = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strMileageDashBoard = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strTransmissionNumberOfGears = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strTransmissionDifferential = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strTransmissionL5min12 = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strTransmissionL5min23 = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strTransmissionL5min34 = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strTransmissionWAbtrieb = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            strTransmissionWAntrieb = BasisApplicationLayer.Defines.Constants.strNotAvailable;
            mHardwareTyp = VALLAREX.DiagnosticLayer.Defines.ECUHardwareTyp.Unknown;
            // Runs after the base constructor, so it overrides whatever DataField left in
            // DataIsValid, and a new instance always starts out flagged as invalid.
            this.DataIsValid = false;
        }
        /// <summary>
        /// The setter stores any enum value without a check, including numbers cast to
        /// ECUHardwareTyp that match no named member, since C# enums accept such casts.
        /// </summary>
        public VALLAREX.DiagnosticLayer.Defines.ECUHardwareTyp HardwareTyp
        {
            get { return mHardwareTyp; }
            set { mHardwareTyp = value; }
        }
        /// <summary>
        /// Like every property below, this is a plain pass-through: the getter returns the backing
        /// field and the setter overwrites it without checks, so assigning null replaces the
        /// placeholder and later readers see null.
        /// </summary>
        public string Filename
        {
            get { return strFilename; }
            set { strFilename = value; }
        }

        public string VehicleModel
        {
            get { return strVehicleModel; }
            set { strVehicleModel = value; }
        }
        public string BusNumber
        {
            get { return strBusNumber; }
            set { strBusNumber = value; }
        }
        public string VehicleApplication
        {
            get { return strVehicleApplication; }
            set { strVehicleApplication = value; }
        }
        /// <summary>
        /// Stored as given, with no length or character check. The placeholder text comes back from
        /// the getter like any real value, so a missing entry can only be detected by comparing
        /// with strNotAvailable.
        /// </summary>
        public string VehicleIdentificationNumber
        {
            get { return strVehicleIdentificationNumber; }
            set { strVehicleIdentificationNumber = value; }
        }
        /// <summary>
        /// The public name keeps the field's spelling, so any code that refers to this property by
        /// name must use VehilceGrossWeight exactly, and renaming it changes the class's public
        /// surface.
        /// </summary>
        public string VehilceGrossWeight
        {
            get { return strVehilceGrossWeight; }
            set { strVehilceGrossWeight = value; }
        }
        public string VehicleManufacturer
        {
            get { return strVehicleManufacturer; }
            set { strVehicleManufacturer = value; }
        }
        public string VehicleMaximumSpeed
        {
            get { return strVehicleMaximumSpeed; }
            set { strVehicleMaximumSpeed = value; }
        }
        public string VehicleCommisioningDate
        {
            get { return strVehicleCommisioningDate; }
            set { strVehicleCommisioningDate = value; }
        }
        public string VehicleTyreTyp
        {
            get { return strVehicleTyreTyp; }
            set { strVehicleTyreTyp = value; }
        }
        public string VehicleTyp
        {
            get { return strVehicleTyp; }
            set { strVehicleTyp = value; }
        }
        public string TransmissionType
        {
            get { return strTransmissionType; }
            set { strTransmissionType = value; }
        }
        public string TransmissionVersion
        {
            get { return strTransmissionVersion; }
            set { strTransmissionVersion = value; }
        }
        public string OilManufacturer
        {
            get { return strOilManufacturer; }
            set { strOilManufacturer = value; }
        }
        public string OilType
        {
            get { return strOilType; }
            set { strOilType = value; }
        }
        /// <summary>
        /// Spelled TansmissionSerialNumber to match its field; as with VehilceGrossWeight, code
        /// that reaches it by name depends on this exact spelling.
        /// </summary>
        public string TansmissionSerialNumber
        {
            get { return strTansmissionSerialNumber; }
            set { strTansmissionSerialNumber = value; }
        }
        public string ECUSerialNumber
        {
            get { return strECUSerialNumber; }
            set { strECUSerialNumber = value; }
        }
        public string TotalControlSystem
        {
            get { return strTotalControlSystem; }
            set { strTotalControlSystem = value; }
        }
        public string TransmissionGeneration
        {
            get { return strTransmissionGeneration; }
            set { strTransmissionGeneration = value; }
        }
        public string ECUHardwareDescription
        {
            get { return strECUHardwareDescription; }
            set { strECUHardwareDescription = value; }
        }
        public string ECUSoftwareVersion
        {
            get { return strECUSoftwareVersion; }
            set { strECUSoftwareVersion = value; }
        }
        public string CustomerContact
        {
            get { return strCustomerContact; }
            set { strCustomerContact = value; }
        }
        public string CustomerDepot
        {
            get { return strCustomerDepot; }
            set { strCustomerDepot = value; }
        }
        /// <summary>
        /// Customer and service contact fields such as this one are free text, and no e-mail, phone
        /// or address format is checked on set.
        /// </summary>
        public string CustomerEMail
        {
            get { return strCustomerEMail; }
            set { strCustomerEMail = value; }
        }
        public string CustomerWarrantyCode
        {
            get { return strCustomerWarrantyCode; }
            set { strCustomerWarrantyCode = value; }
        }
        public string CustomerRegistrationNumber
        {
            get { return strCustomerRegistrationNumber; }
            set { strCustomerRegistrationNumber = value; }
        }
        public string CustomerCountry
        {
            get { return strCustomerCountry; }
            set { strCustomerCountry = value; }
        }
        public string Customer
        {
            get { return strCustomer; }
            set { strCustomer = value; }
        }
        public string CustomerCity
        {
            get { return strCustomerCity; }
            set { strCustomerCity = value; }
        }
        public string CustomerPhone
        {
            get { return strCustomerPhone; }
            set { strCustomerPhone = value; }
        }
        public string EngineExhaustEmissionStandard
        {
            get { return strEngineExhaustEmissionStandard; }
            set { strEngineExhaustEmissionStandard = value; }
        }
        public string EngineManufacturer
        {
            get { return strEngineManufacturer; }
            set { strEngineManufacturer = value; }
        }
        public string EngineCubicCapacity
        {
            get { return strEngineCubicCapacity; }
            set { strEngineCubicCapacity = value; }
        }
        public string EngineMaxTorque
        {
            get { return strEngineMaxTorque; }
            set { strEngineMaxTorque = value; }
        }
        public string EngineNominalSpeed
        {
            get { return strEngineNominalSpeed; }
            set { strEngineNominalSpeed = value; }
        }
        public string EnginePower
        {
            get { return strEnginePower; }
            set { strEnginePower = value; }
        }
        public string EngineType
        {
            get { return strEngineType; }
            set { strEngineType = value; }
        }
        public string EngineNumberOfCyclinders
        {
            get { return strEngineNumberOfCyclinders; }
            set { strEngineNumberOfCyclinders = value; }
        }
        public string MarketingCompany
        {
            get { return strMarketingCompany; }
            set { strMarketingCompany = value; }
        }
        /// <summary>
        /// The two installation-location properties are separate slots with separate backing
        /// fields; setting one leaves the other at its current value.
        /// </summary>
        public string ServiceInstallationLocationOBD
        {
            get { return strServiceInstallationLocationOBD; }
            set { strServiceInstallationLocationOBD = value; }
        }
        public string ServiceInstallationLocationECU
        {
            get { return strServiceInstallationLocationECU; }
            set { strServiceInstallationLocationECU = value; }
        }
        public string ServiceEMail
        {
            get { return strServiceEMail; }
            set { strServiceEMail = value; }
        }
        public string ServiceComment
        {
            get { return strServiceComment; }
            set { strServiceComment = value; }
        }
        public string ServiceProvider
        {
            get { return strServiceProvider; }
            set { strServiceProvider = value; }
        }
        public string ServiceTelefon
        {
            get { return strServiceTelefon; }
            set { strServiceTelefon = value; }
        }
        /// <summary>
        /// The default is the construction time rather than a sentinel, so reading this property
        /// cannot reveal whether a value was ever assigned.
        /// </summary>
        public DateTime TheDate
        {
            get { return objTheDate; }
            set { objTheDate = value; }
        }
        public string Topography
        {
            get { return strTopography; }
            set { strTopography = value; }
        }
        /// <summary>
        /// Follows the same pattern as TheDate but is backed by objDateOFUpload; setting either
        /// date leaves the other unchanged.
        /// </summary>
        public DateTime DateOFUpload
        {
            get { return objDateOFUpload; }
            set { objDateOFUpload = value; }
        }
        public string Route
        {
            get { return strRoute; }
            set { strRoute = value; }
        }
        public string MileageDashBoard
        {
            get { return strMileageDashBoard; }
            set { strMileageDashBoard = value; }
        }
        /// <summary>
        /// The gear count is text as well, and nothing here converts it to a number, so code that
        /// does arithmetic with it has to parse it and handle strNotAvailable as a possible value.
        /// </summary>
        public string TransmissionNumberOfGears
        {
            get { return strTransmissionNumberOfGears; }
            set { strTransmissionNumberOfGears = value; }
        }
        public string TransmissionDifferential
        {
            get { return strTransmissionDifferential; }
            set { strTransmissionDifferential = value; }
        }
        /// <summary>
        /// TransmissionL5min12, L5min23 and L5min34 are three parallel string slots with identical
        /// pass-through behaviour; each has its own backing field and none is derived from another.
        /// </summary>
        public string TransmissionL5min12
        {
            get { return strTransmissionL5min12; }
            set { strTransmissionL5min12 = value; }
        }
        public string TransmissionL5min23
        {
            get { return strTransmissionL5min23; }
            set { strTransmissionL5min23 = value; }
        }
        public string TransmissionL5min34
        {
            get { return strTransmissionL5min34; }
            set { strTransmissionL5min34 = value; }
        }
        /// <summary>
        /// TransmissionWAbtrieb and TransmissionWAntrieb, the last two properties, follow the same
        /// pattern and default to strNotAvailable like the rest; the class adds no behaviour after
        /// them.
        /// </summary>
        public string TransmissionWAbtrieb
        {
            get { return strTransmissionWAbtrieb; }
            set { strTransmissionWAbtrieb = value; }
        }
        public string TransmissionWAntrieb
        {
            get { return strTransmissionWAntrieb; }
            set { strTransmissionWAntrieb = value; }
        }
        
    }
}
