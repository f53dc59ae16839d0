using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// KWP_DIWAhybrid_EcuIdentDataField. 
    /// This class contains all information regarding a specific KWP ECU DataField.
    /// </summary>
    public class KWP_DIWAhybrid_EcuIdentDataField : ECUField
    {
        #region Fields

        /// <summary>
        /// Each component has the same five string fields: Version, SAPNr, OEMNr, Info and Date.
        /// Hardware, Loader, ControlSystem, AppSoftware, AppDataset, Product,
        /// SafetyControlSoftware, SafetyControlDataSet, EngineControlSoftware and
        /// EngineControlDataSet each have one set, which makes fifty fields. A new component should
        /// follow the same five-field pattern and get a matching default in the constructor.
        /// </summary>
        private string strHardwareVersion;
        private string strHardwareSAPNr;
        private string strHardwareOEMNr;
        private string strHardwareInfo;
        private string strHardwareDate;
        /// <summary>
        /// The loader fields are separate from hardware, so loader and hardware identification can
        /// be stored apart.
        /// </summary>
        private string strLoaderVersion;
        private string strLoaderSAPNr;
        private string strLoaderOEMNr;
        private string strLoaderInfo;
        private string strLoaderDate;
        /// <summary>
        /// Control system fields form a separate group between loader and application software.
        /// </summary>
        private string strControlSystemVersion;
        private string strControlSystemSAPNr;
        private string strControlSystemOEMNr;
        private string strControlSystemInfo;
        private string strControlSystemDate;
        /// <summary>
        /// Application software and application dataset are kept in separate groups, so each has
        /// its own version, part numbers and date.
        /// </summary>
        private string strAppSoftwareVersion;
        private string strAppSoftwareSAPNr;
        private string strAppSoftwareOEMNr;
        private string strAppSoftwareInfo;
        private string strAppSoftwareDate;
        private string strAppDatasetVersion;
        private string strAppDatasetSAPNr;
        private string strAppDatasetOEMNr;
        private string strAppDatasetInfo;
        private string strAppDatasetDate;
        private string strProductVersion;
        private string strProductSAPNr;
        private string strProductOEMNr;
        private string strProductInfo;
        private string strProductDate;
        /// <summary>
        /// Safety control software and its dataset each have their own group.
        /// </summary>
        private string strSafetyControlSoftwareVersion;
        private string strSafetyControlSoftwareSAPNr;
        private string strSafetyControlSoftwareOEMNr;
        private string strSafetyControlSoftwareInfo;
        private string strSafetyControlSoftwareDate;
        private string strSafetyControlDataSetVersion;
        private string strSafetyControlDataSetSAPNr;
        private string strSafetyControlDataSetOEMNr;
        private string strSafetyControlDataSetInfo;
        private string strSafetyControlDataSetDate;
        /// <summary>
        /// Engine control software and its dataset each have their own group.
        /// </summary>
        private string strEngineControlSoftwareVersion;
        private string strEngineControlSoftwareSAPNr;
        private string strEngineControlSoftwareOEMNr;
        private string strEngineControlSoftwareInfo;
        private string strEngineControlSoftwareDate;
        private string strEngineControlDataSetVersion;
        private string strEngineControlDataSetSAPNr;
        private string strEngineControlDataSetOEMNr;
        private string strEngineControlDataSetInfo;
        private string strEngineControlDataSetDate;
        /// <summary>
        /// The Zenririx fields are a second, flat set of identification values. They do not follow
        /// the five-field pattern. All values are stored as strings, including dates and numbers,
        /// so no parsing or range check happens in this class.
        /// </summary>
        private string strZenririxECUIdentificationScalingTable;
        private string strZenririxECUSystemSupplierName;
        private string strZenririxECUProgrammingDate;
        private string strZenririxECUHardwareSerialNumber;
        private string strZenririxECUIdentification;
        private string strZenririxDeviceType;
        /// <summary>
        /// Two separate software manufacturing dates are stored, under the suffixes yC1 and yC2.
        /// </summary>
        private string strZenririxSoftwareManufacturingDateyC1;
        private string strZenririxSoftwareManufacturingDateyC2;
        private string strZenririxDataSetManufacturingDate;
        private string strZenririxHardwareManufacturingDate;
        /// <summary>
        /// The vehicle identification number is stored as a plain string. Its length and format are
        /// not checked here.
        /// </summary>
        private string strZenririxVehicleIdentificationNumber;
        private string strZenririxVehicleManufactrerECUHardwareNumber;
        private string strZenririxHardwareIdentification;
        private string strZenririxHardwareVersion;
        private string strZenririxSystemSupplierSoftwareNumber;
        private string strZenririxSystemSupplierSoftwareVersionNumber;
        private string strZenririxSystemSupplierBootLoaderVersion;
        private string strZenririxSystemSupplierOEMid;


        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the HardwareVersion.
        /// </summary>
        /// <value>
        /// The HardwareVersion.
        /// </value>
        public string HardwareVersion { get { return strHardwareVersion; } set { strHardwareVersion = value; } }

        /// <summary>
        /// Gets or sets the HardwareSAPNr.
        /// </summary>
        /// <value>
        /// The HardwareSAPNr.
        /// </value>
        public string HardwareSAPNr { get { return strHardwareSAPNr; } set { strHardwareSAPNr = value; } }

        /// <summary>
        /// Gets or sets the HardwareOEMNr.
        /// </summary>
        /// <value>
        /// The HardwareOEMNr.
        /// </value>
        public string HardwareOEMNr { get { return strHardwareOEMNr; } set { strHardwareOEMNr = value; } }

        /// <summary>
        /// Gets or sets the HardwareInfo.
        /// </summary>
        /// <value>
        /// The HardwareInfo.
        /// </value>
        public string HardwareInfo { get { return strHardwareInfo; } set { strHardwareInfo = value; } }

        /// <summary>
        /// Gets or sets the HardwareDate.
        /// </summary>
        /// <value>
        /// The HardwareDate.
        /// </value>
        public string HardwareDate { get { return strHardwareDate; } set { strHardwareDate = value; } }


        /// <summary>
        /// Gets or sets the LoaderVersion.
        /// </summary>
        /// <value>
        /// The LoaderVersion.
        /// </value>
        public string LoaderVersion { get { return strLoaderVersion; } set { strLoaderVersion = value; } }

        /// <summary>
        /// Gets or sets the LoaderSAPNr.
        /// </summary>
        /// <value>
        /// The LoaderSAPNr.
        /// </value>
        public string LoaderSAPNr { get { return strLoaderSAPNr; } set { strLoaderSAPNr = value; } }

        /// <summary>
        /// Gets or sets the LoaderOEMNr.
        /// </summary>
        /// <value>
        /// The LoaderOEMNr.
        /// </value>
        public string LoaderOEMNr { get { return strLoaderOEMNr; } set { strLoaderOEMNr = value; } }

        /// <summary>
        /// Gets or sets the LoaderInfo.
        /// </summary>
        /// <value>
        /// The LoaderInfo.
        /// </value>
        public string LoaderInfo { get { return strLoaderInfo; } set { strLoaderInfo = value; } }

        /// <summary>
        /// Gets or sets the LoaderDate.
        /// </summary>
        /// <value>
        /// The LoaderDate.
        /// </value>
        public string LoaderDate { get { return strLoaderDate; } set { strLoaderDate = value; }  }

        /// <summary>
        /// Gets or sets the ControlSystemVersion.
        /// </summary>
        /// <value>
        /// The ControlSystemVersion.
        /// </value>
        public string ControlSystemVersion { get { return strControlSystemVersion; } set { strControlSystemVersion = value; } }

        /// <summary>
        /// Gets or sets the ControlSystemSAPNr.
        /// </summary>
        /// <value>
        /// The ControlSystemSAPNr.
        /// </value>
        public string ControlSystemSAPNr { get { return strControlSystemSAPNr; } set { strControlSystemSAPNr = value; } }

        /// <summary>
        /// Gets or sets the ControlSystemOEMNr.
        /// </summary>
        /// <value>
        /// The ControlSystemOEMNr.
        /// </value>
        public string ControlSystemOEMNr { get { return strControlSystemOEMNr; } set { strControlSystemOEMNr = value; } }

        /// <summary>
        /// Gets or sets the ControlSystemInfo.
        /// </summary>
        /// <value>
        /// The ControlSystemInfo.
        /// </value>
        public string ControlSystemInfo { get { return strControlSystemInfo; } set { strControlSystemInfo = value; } }

        /// <summary>
        /// Gets or sets the ControlSystemDate.
        /// </summary>
        /// <value>
        /// The ControlSystemDate.
        /// </value>
        public string ControlSystemDate { get { return strControlSystemDate; } set { strControlSystemDate = value; } }

        /// <summary>
        /// Gets or sets the AppSoftwareVersion.
        /// </summary>
        /// <value>
        /// The AppSoftwareVersion.
        /// </value>
        public string AppSoftwareVersion { get { return strAppSoftwareVersion; } set { strAppSoftwareVersion = value; } }

        /// <summary>
        /// Gets or sets the AppSoftwareSAPNr.
        /// </summary>
        /// <value>
        /// The AppSoftwareSAPNr.
        /// </value>
        public string AppSoftwareSAPNr { get { return strAppSoftwareSAPNr; } set { strAppSoftwareSAPNr = value; } }

        /// <summary>
        /// Gets or sets the AppSoftwareOEMNr.
        /// </summary>
        /// <value>
        /// The AppSoftwareOEMNr.
        /// </value>
        public string AppSoftwareOEMNr { get { return strAppSoftwareOEMNr; } set { strAppSoftwareOEMNr = value; } }

        /// <summary>
        /// Gets or sets the AppSoftwareInfo.
        /// </summary>
        /// <value>
        /// The AppSoftwareInfo.
        /// </value>
        public string AppSoftwareInfo { get { return strAppSoftwareInfo; } set { strAppSoftwareInfo = value; } }

        /// <summary>
        /// Gets or sets the AppSoftwareDate.
        /// </summary>
        /// <value>
        /// The AppSoftwareDate.
        /// </value>
        public string AppSoftwareDate { get { return strAppSoftwareDate; } set { strAppSoftwareDate = value; } }

        /// <summary>
        /// Gets or sets the AppDatasetVersion.
        /// </summary>
        /// <value>
        /// The AppDatasetVersion.
        /// </value>
        public string AppDatasetVersion { get { return strAppDatasetVersion; } set { strAppDatasetVersion = value; } }

        /// <summary>
        /// Gets or sets the AppDatasetSAPNr.
        /// </summary>
        /// <value>
        /// The AppDatasetSAPNr.
        /// </value>
        public string AppDatasetSAPNr { get { return strAppDatasetSAPNr; } set { strAppDatasetSAPNr = value; } }

        /// <summary>
        /// Gets or sets the AppDatasetOEMNr.
        /// </summary>
        /// <value>
        /// The AppDatasetOEMNr.
        /// </value>
        public string AppDatasetOEMNr { get { return strAppDatasetOEMNr; } set { strAppDatasetOEMNr = value; } }

        /// <summary>
        /// Gets or sets the AppDatasetInfo.
        /// </summary>
        /// <value>
        /// The AppDatasetInfo.
        /// </value>
        public string AppDatasetInfo { get { return strAppDatasetInfo; } set { strAppDatasetInfo = value; } }

        /// <summary>
        /// Gets or sets the AppDatasetDate.
        /// </summary>
        /// <value>
        /// The AppDatasetDate.
        /// </value>
        public string AppDatasetDate { get { return strAppDatasetDate; } set { strAppDatasetDate = value; } }

        /// <summary>
        /// Gets or sets the ProductVersion.
        /// </summary>
        /// <value>
        /// The ProductVersion.
        /// </value>
        public string ProductVersion { get { return strProductVersion; } set { strProductVersion = value; } }

        /// <summary>
        /// Gets or sets the ProductSAPNr.
        /// </summary>
        /// <value>
        /// The ProductSAPNr.
        /// </value>
        public string ProductSAPNr { get { return strProductSAPNr; } set { strProductSAPNr = value; } }

        /// <summary>
        /// Gets or sets the ProductOEMNr.
        /// </summary>
        /// <value>
        /// The ProductOEMNr.
        /// </value>
        public string ProductOEMNr { get { return strProductOEMNr; } set { strProductOEMNr = value; } }

        /// <summary>
        /// Gets or sets the ProductInfo.
        /// </summary>
        /// <value>
        /// The ProductInfo.
        /// </value>
        public string ProductInfo { get { return strProductInfo; } set { strProductInfo = value; } }

        /// <summary>
        /// Gets or sets the ProductDate.
        /// </summary>
        /// <value>
        /// The ProductDate.
        /// </value>
        public string ProductDate { get { return strProductDate; } set { strProductDate = value; } }

        /// <summary>
        /// Gets or sets the SafetyControlSoftwareVersion.
        /// </summary>
        /// <value>
        /// The SafetyControlSoftwareVersion.
        /// </value>
        public string SafetyControlSoftwareVersion { get { return strSafetyControlSoftwareVersion; } set { strSafetyControlSoftwareVersion = value; } }

        /// <summary>
        /// Gets or sets the SafetyControlSoftwareSAPNr.
        /// </summary>
        /// <value>
        /// The SafetyControlSoftwareSAPNr.
        /// </value>
        public string SafetyControlSoftwareSAPNr { get { return strSafetyControlSoftwareSAPNr; } set { strSafetyControlSoftwareSAPNr = value; } }

        /// <summary>
        /// Gets or sets the SafetyControlSoftwareOEMNr.
        /// </summary>
        /// <value>
        /// The SafetyControlSoftwareOEMNr.
        /// </value>
        public string SafetyControlSoftwareOEMNr { get { return strSafetyControlSoftwareOEMNr; } set { strSafetyControlSoftwareOEMNr = value; } }

        /// <summary>
        /// Gets or sets the SafetyControlSoftwareInfo.
        /// </summary>
        /// <value>
        /// The SafetyControlSoftwareInfo.
        /// </value>
        public string SafetyControlSoftwareInfo { get { return strSafetyControlSoftwareInfo; } set { strSafetyControlSoftwareInfo = value; } }

        /// <summary>
        /// Gets or sets the SafetyControlSoftwareDate.
        /// </summary>
        /// <value>
        /// The SafetyControlSoftwareDate.
        /// </value>
        public string SafetyControlSoftwareDate { get { return strSafetyControlSoftwareDate; } set { strSafetyControlSoftwareDate = value; } }

        /// <summary>
        /// Gets or sets the SafetyControlDataSetVersion.
        /// </summary>
        /// <value>
        /// The SafetyControlDataSetVersion.
        /// </value>
        public string SafetyControlDataSetVersion { get { return strSafetyControlDataSetVersion; } set { strSafetyControlDataSetVersion = value; } }

        /// <summary>
        /// Gets or sets the SafetyControlDataSetSAPNr.
        /// </summary>
        /// <value>
        /// The SafetyControlDataSetSAPNr.
        /// </value>
        public string SafetyControlDataSetSAPNr { get { return strSafetyControlDataSetSAPNr; } set { strSafetyControlDataSetSAPNr = value; } }

        /// <summary>
        /// Gets or sets the SafetyControlDataSetOEMNr.
        /// </summary>
        /// <value>
        /// The SafetyControlDataSetOEMNr.
        /// </value>
        public string SafetyControlDataSetOEMNr { get { return strSafetyControlDataSetOEMNr; } set { strSafetyControlDataSetOEMNr = value; } }

        /// <summary>
        /// Gets or sets the SafetyControlDataSetInfo.
        /// </summary>
        /// <value>
        /// The SafetyControlDataSetInfo.
        /// </value>
        public string SafetyControlDataSetInfo { get { return strSafetyControlDataSetInfo; } set { strSafetyControlDataSetInfo = value; } }

        /// <summary>
        /// Gets or sets the SafetyControlDataSetDate.
        /// </summary>
        /// <value>
        /// The SafetyControlDataSetDate.
        /// </value>
        public string SafetyControlDataSetDate { get { return strSafetyControlDataSetDate; } set { strSafetyControlDataSetDate = value; } }

        /// <summary>
        /// Gets or sets the EngineControlSoftwareVersion.
        /// </summary>
        /// <value>
        /// The EngineControlSoftwareVersion.
        /// </value>
        public string EngineControlSoftwareVersion { get { return strEngineControlSoftwareVersion; } set { strEngineControlSoftwareVersion = value; } }

        /// <summary>
        /// Gets or sets the EngineControlSoftwareSAPNr.
        /// </summary>
        /// <value>
        /// The EngineControlSoftwareSAPNr.
        /// </value>
        public string EngineControlSoftwareSAPNr { get { return strEngineControlSoftwareSAPNr; } set { strEngineControlSoftwareSAPNr = value; } }

        /// <summary>
        /// Gets or sets the EngineControlSoftwareOEMNr.
        /// </summary>
        /// <value>
        /// The EngineControlSoftwareOEMNr.
        /// </value>
        public string EngineControlSoftwareOEMNr { get { return strEngineControlSoftwareOEMNr; } set { strEngineControlSoftwareOEMNr = value; } }

        /// <summary>
        /// Gets or sets the EngineControlSoftwareInfo.
        /// </summary>
        /// <value>
        /// The EngineControlSoftwareInfo.
        /// </value>
        public string EngineControlSoftwareInfo { get { return strEngineControlSoftwareInfo; } set { strEngineControlSoftwareInfo = value; } }

        /// <summary>
        /// Gets or sets the EngineControlSoftwareDate.
        /// </summary>
        /// <value>
        /// The EngineControlSoftwareDate.
        /// </value>
        public string EngineControlSoftwareDate { get { return strEngineControlSoftwareDate; } set { strEngineControlSoftwareDate = value; } }

        /// <summary>
        /// Gets or sets the EngineControlDataSetVersion.
        /// </summary>
        /// <value>
        /// The EngineControlDataSetVersion.
        /// </value>
        public string EngineControlDataSetVersion { get { return strEngineControlDataSetVersion; } set { strEngineControlDataSetVersion = value; } }

        /// <summary>
        /// Gets or sets the EngineControlDataSetSAPNr.
        /// </summary>
        /// <value>
        /// The EngineControlDataSetSAPNr.
        /// </value>
        public string EngineControlDataSetSAPNr { get { return strEngineControlDataSetSAPNr; } set { strEngineControlDataSetSAPNr = value; } }

        /// <summary>
        /// Gets or sets the EngineControlDataSetOEMNr.
        /// </summary>
        /// <value>
        /// The EngineControlDataSetOEMNr.
        /// </value>
        public string EngineControlDataSetOEMNr { get { return strEngineControlDataSetOEMNr; } set { strEngineControlDataSetOEMNr = value; } }

        /// <summary>
        /// Gets or sets the EngineControlDataSetInfo.
        /// </summary>
        /// <value>
        /// The EngineControlDataSetInfo.
        /// </value>
        public string EngineControlDataSetInfo { get { return strEngineControlDataSetInfo; } set { strEngineControlDataSetInfo = value; } }

        /// <summary>
        /// Gets or sets the EngineControlDataSetDate.
        /// </summary>
        /// <value>
        /// The EngineControlDataSetDate.
        /// </value>
        public string EngineControlDataSetDate { get { return strEngineControlDataSetDate; } set { strEngineControlDataSetDate = value; } }

        /*DIWAhybrid start*/

        /// <summary>
        /// Gets or sets the ZenririxECUIdentificationScalingTable.
        /// </summary>
        /// <value>
        /// The ZenririxECUIdentificationScalingTable.
        /// </value>
        public string ZenririxECUIdentificationScalingTable { get { return strZenririxECUIdentificationScalingTable; } set { strZenririxECUIdentificationScalingTable = value; } }

        /// <summary>
        /// Gets or sets the ZenririxECUSystemSupplierName.
        /// </summary>
        /// <value>
        /// The ZenririxECUSystemSupplierName.
        /// </value>
        public string ZenririxECUSystemSupplierName { get { return strZenririxECUSystemSupplierName; } set { strZenririxECUSystemSupplierName = value; } }

        /// <summary>
        /// Gets or sets the ZenririxECUProgrammingDate.
        /// </summary>
        /// <value>
        /// The ZenririxECUProgrammingDate.
        /// </value>
        public string ZenririxECUProgrammingDate { get { return strZenririxECUProgrammingDate; } set { strZenririxECUProgrammingDate = value; } }

        /// <summary>
        /// Gets or sets the ZenririxECUHardwareSerialNumber.
        /// </summary>
        /// <value>
        /// The ZenririxECUHardwareSerialNumber.
        /// </value>
        public string ZenririxECUHardwareSerialNumber { get { return strZenririxECUHardwareSerialNumber; } set { strZenririxECUHardwareSerialNumber = value; } }

        /// <summary>
        /// Gets or sets the ZenririxECUIdentification.
        /// </summary>
        /// <value>
        /// The ZenririxECUIdentification.
        /// </value>
        public string ZenririxECUIdentification { get { return strZenririxECUIdentification; } set { strZenririxECUIdentification = value; } }

        /// <summary>
        /// Gets or sets the DeviceType.
        /// </summary>
        /// <value>
        /// The ZenririxDeviceType.
        /// </value>
        public string ZenririxDeviceType { get { return strZenririxDeviceType; } set { strZenririxDeviceType = value; } }

        /// <summary>
        /// Gets or sets the ZenririxSoftwareManufacturingDateyC1.
        /// </summary>
        /// <value>
        /// The ZenririxSoftwareManufacturingDateyC1.
        /// </value>
        public string ZenririxSoftwareManufacturingDateyC1 { get { return strZenririxSoftwareManufacturingDateyC1; } set { strZenririxSoftwareManufacturingDateyC1 = value; } }

        /// <summary>
        /// Gets or sets the ZenririxSoftwareManufacturingDateyC2.
        /// </summary>
        /// <value>
        /// The ZenririxSoftwareManufacturingDateyC2.
        /// </value>
        public string ZenririxSoftwareManufacturingDateyC2 { get { return strZenririxSoftwareManufacturingDateyC2; } set { strZenririxSoftwareManufacturingDateyC2 = value; } }

        /// <summary>
        /// Gets or sets the ZenririxDataSetManufacturingDate.
        /// </summary>
        /// <value>
        /// The ZenririxDataSetManufacturingDate.
        /// </value>
        public string ZenririxDataSetManufacturingDate { get { return strZenririxDataSetManufacturingDate; } set { strZenririxDataSetManufacturingDate = value; } }

        /// <summary>
        /// Gets or sets the ZenririxHardwareManufacturingDate.
        /// </summary>
        /// <value>
        /// The ZenririxHardwareManufacturingDate.
        /// </value>
        public string ZenririxHardwareManufacturingDate { get { return strZenririxHardwareManufacturingDate; } set { strZenririxHardwareManufacturingDate = value; } }

        /// <summary>
        /// Gets or sets the ZenririxVehicleIdentificationNumber.
        /// </summary>
        /// <value>
        /// The ZenririxVehicleIdentificationNumber.
        /// </value>
        public string ZenririxVehicleIdentificationNumber { get { return strZenririxVehicleIdentificationNumber; } set { strZenririxVehicleIdentificationNumber = value; } }

        /// <summary>
        /// Gets or sets the ZenririxVehicleManufactrerECUHardwareNumber.
        /// </summary>
        /// <value>
        /// The ZenririxVehicleManufactrerECUHardwareNumber.
        /// </value>
        public string ZenririxVehicleManufactrerECUHardwareNumber { get { return strZenririxVehicleManufactrerECUHardwareNumber; } set { strZenririxVehicleManufactrerECUHardwareNumber = value; } }

        /// <summary>
        /// Gets or sets the ZenririxHardwareIdentification.
        /// </summary>
        /// <value>
        /// The ZenririxHardwareIdentification.
        /// </value>
        public string ZenririxHardwareIdentification { get { return strZenririxHardwareIdentification; } set { strZenririxHardwareIdentification = value; } }

        /// <summary>
        /// Gets or sets the ZenririxHardwareVersion.
        /// </summary>
        /// <value>
        /// The ZenririxHardwareVersion.
        /// </value>
        public string ZenririxHardwareVersion { get { return strZenririxHardwareVersion; } set { strZenririxHardwareVersion = value; } }

        /// <summary>
        /// Gets or sets the ZenririxSystemSupplierSoftwareNumber.
        /// </summary>
        /// <value>
        /// The ZenririxSystemSupplierSoftwareNumber.
        /// </value>
        public string ZenririxSystemSupplierSoftwareNumber { get { return strZenririxSystemSupplierSoftwareNumber; } set { strZenririxSystemSupplierSoftwareNumber = value; } }

        /// <summary>
        /// Gets or sets the ZenririxSystemSupplierSoftwareVersionNumber.
        /// </summary>
        /// <value>
        /// The ZenririxSystemSupplierSoftwareVersionNumber.
        /// </value>
        public string ZenririxSystemSupplierSoftwareVersionNumber { get { return strZenririxSystemSupplierSoftwareVersionNumber; } set { strZenririxSystemSupplierSoftwareVersionNumber = value; } }

        /// <summary>
        /// Gets or sets the ZenririxSystemSupplierBootLoaderVersion.
        /// </summary>
        /// <value>
        /// The ZenririxSystemSupplierBootLoaderVersion.
        /// </value>
        public string ZenririxSystemSupplierBootLoaderVersion { get { return strZenririxSystemSupplierBootLoaderVersion; } set { strZenririxSystemSupplierBootLoaderVersion = value; } }

        /// <summary>
        /// Gets or sets the ZenririxSystemSupplierOEMid.
        /// </summary>
        /// <value>
        /// The ZenririxSystemSupplierOEMid.
        /// </value>
        public string ZenririxSystemSupplierOEMid { get { return strZenririxSystemSupplierOEMid; } set { strZenririxSystemSupplierOEMid = value; } }
        /*DIWAhybrid end*/

        #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="KWP_DIWAhybrid_EcuIdentDataField"/> class.
        /// </summary>
        public KWP_DIWAhybrid_EcuIdentDataField() : base()
        {
            // Every identification value starts as Constants.strNotAvailable instead of null. A
            // consumer can then compare each field against that constant to see if it was ever
            // filled, without a null check. A property added later should get the same default
            // here, or it will stay null.
            HardwareVersion = Constants.strNotAvailable;
            HardwareSAPNr = Constants.strNotAvailable;
            HardwareOEMNr = Constants.strNotAvailable;
            HardwareInfo = Constants.strNotAvailable;
            HardwareDate = Constants.strNotAvailable;
            // The loader defaults are set in the same Version, SAPNr, OEMNr, Info, Date order as
            // the field declarations.
            LoaderVersion = Constants.strNotAvailable;
            LoaderSAPNr = Constants.strNotAvailable;
            LoaderOEMNr = Constants.strNotAvailable;
            LoaderInfo = Constants.strNotAvailable;
            LoaderDate = Constants.strNotAvailable;
            // The control system defaults are set in the same order.
            ControlSystemVersion = Constants.strNotAvailable;
            ControlSystemSAPNr = Constants.strNotAvailable;
            ControlSystemOEMNr = Constants.strNotAvailable;
            ControlSystemInfo = Constants.strNotAvailable;
            ControlSystemDate = Constants.strNotAvailable;
            // The application software defaults are set in the same order.
            AppSoftwareVersion = Constants.strNotAvailable;
            AppSoftwareSAPNr = Constants.strNotAvailable;
            AppSoftwareOEMNr = Constants.strNotAvailable;
            AppSoftwareInfo = Constants.strNotAvailable;
            AppSoftwareDate = Constants.strNotAvailable;
            // The application dataset defaults are set in the same order.
            AppDatasetVersion = Constants.strNotAvailable;
            AppDatasetSAPNr = Constants.strNotAvailable;
            AppDatasetOEMNr = Constants.strNotAvailable;
            AppDatasetInfo = Constants.strNotAvailable;
            AppDatasetDate = Constants.strNotAvailable;
            // The product defaults are set in the same order.
            ProductVersion = Constants.strNotAvailable;
            ProductSAPNr = Constants.strNotAvailable;
            ProductOEMNr = Constants.strNotAvailable;
            ProductInfo = Constants.strNotAvailable;
            ProductDate = Constants.strNotAvailable;
            // The safety control software and dataset defaults follow.
            SafetyControlSoftwareVersion = Constants.strNotAvailable;
            SafetyControlSoftwareSAPNr = Constants.strNotAvailable;
            SafetyControlSoftwareOEMNr = Constants.strNotAvailable;
            SafetyControlSoftwareInfo = Constants.strNotAvailable;
            SafetyControlSoftwareDate = Constants.strNotAvailable;
            SafetyControlDataSetVersion = Constants.strNotAvailable;
            SafetyControlDataSetSAPNr = Constants.strNotAvailable;
            SafetyControlDataSetOEMNr = Constants.strNotAvailable;
            SafetyControlDataSetInfo = Constants.strNotAvailable;
            SafetyControlDataSetDate = Constants.strNotAvailable;
            // The engine control software and dataset defaults follow.
            EngineControlSoftwareVersion = Constants.strNotAvailable;
            EngineControlSoftwareSAPNr = Constants.strNotAvailable;
            EngineControlSoftwareOEMNr = Constants.strNotAvailable;
            EngineControlSoftwareInfo = Constants.strNotAvailable;
            EngineControlSoftwareDate = Constants.strNotAvailable;
            EngineControlDataSetVersion = Constants.strNotAvailable;
            EngineControlDataSetSAPNr = Constants.strNotAvailable;
            EngineControlDataSetOEMNr = Constants.strNotAvailable;
            EngineControlDataSetInfo = Constants.strNotAvailable;
            EngineControlDataSetDate = Constants.strNotAvailable;
            /*DIWAhybrid start*/
            ZenririxECUIdentificationScalingTable = Constants.strNotAvailable;
            // The Zenririx fields also default to Constants.strNotAvailable, so an unread value
            // looks the same as in the component groups.
            ZenririxECUSystemSupplierName = Constants.strNotAvailable;
            ZenririxECUProgrammingDate = Constants.strNotAvailable;
            ZenririxECUHardwareSerialNumber = Constants.strNotAvailable;
            ZenririxECUIdentification = Constants.strNotAvailable;
            ZenririxDeviceType = Constants.strNotAvailable;
            ZenririxSoftwareManufacturingDateyC1 = Constants.strNotAvailable;
            ZenririxSoftwareManufacturingDateyC2 = Constants.strNotAvailable;
            ZenririxDataSetManufacturingDate = Constants.strNotAvailable;
            ZenririxHardwareManufacturingDate = Constants.strNotAvailable;
            // The vehicle identification number starts as Constants.strNotAvailable until a value
            // is assigned.
            ZenririxVehicleIdentificationNumber = Constants.strNotAvailable;
            ZenririxVehicleManufactrerECUHardwareNumber = Constants.strNotAvailable;
            ZenririxHardwareIdentification = Constants.strNotAvailable;
            ZenririxHardwareVersion = Constants.strNotAvailable;
            ZenririxSystemSupplierSoftwareNumber = Constants.strNotAvailable;
            ZenririxSystemSupplierSoftwareVersionNumber = Constants.strNotAvailable;
            ZenririxSystemSupplierBootLoaderVersion = Constants.strNotAvailable;
            ZenririxSystemSupplierOEMid = Constants.strNotAvailable;
            /*DIWAhybrid end*/
            DataIsValid = false;
        }
    }
}
