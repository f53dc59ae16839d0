namespace VALLAREX.DiagnosticLayer.ServiceData
{
    /// <summary>
    /// Field of a service data record. The number is the key byte of the record in the ECU's
    /// service data block (ServiceDataManager casts it from the hex key, e.g. "1F" = 31); 0 is no
    /// field. DIWA5_ServiceData.xml lists the same numbers with their group.
    /// </summary>
    public enum ServiceFields
    {
        Unknown,
        VehicleApplication,
        VehicleAxleRatio,
        VehicleBusNr,
        VehicleChassisNr,
        VehicleCommissioningDate,
        VehicleCurbWeight,
        VehicleManufacturer,
        VehicleMaximumSpeed,
        VehicleModel,
        VehicleTopography,
        VehicleTypeDesignation,
        VehicleTyreType,
        VehicleVIN,
        EngineCubicCapacity,
        EngineExhaustEmissionStandard,
        EngineManufacturer,
        EngineMaxTorque,
        EngineNominalSpeed,
        EngineNrOfCylinders,
        EnginePower,
        EngineTypeDesignation,
        TransmissionModel,
        TransmissionOilManufacturerLong,
        TransmissionOilManufacturerNormal,
        TransmissionOilTypeLong,
        TransmissionOilTypeNormal,
        TransmissionSerialNr,
        TransmissionType,
        TransmissionTypeText,
        TransmissionVersion,
        Customer,
        CustomerBusNr,
        CustomerContact,
        CustomerCountry,
        CustomerDepot,
        CustomerMail,
        CustomerPhone,
        CustomerRegistrationNr,
        CustomerTown,
        CustomerWarrantyCode,
        ServiceEditor,
        ServiceGPRSModem,
        ServiceLocationOfControlUnit,
        ServiceLocationOfDiagnosticTermir,
        ServiceMail,
        ServicePhone,
        ServiceProvider,
        ServiceComment
    }
}
