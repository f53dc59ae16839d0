/*
 * Turns one stored ECU file into a SmartDIWAData summary and can write that summary as an XML
 * exchange file. GetSmartData loads the file through ECUfileManager and picks one of four builders
 * by the exact runtime type of the loaded object. It then reconciles mileage and copies the box
 * VIN into the identification. Each builder copies box, event, identification, key-figure,
 * adaption, shift-program and GPS data, then derives a vehicle state and an emergency mail flag
 * from the adaption and event states. ExportSmartData serialises a summary and turns sentinels
 * into empty elements. The settings object built in the constructor supplies the partner language
 * and server address.
 */
using System.Collections.Generic;
using System.Text;
using System.Linq;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.EventINIFile;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.E200;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.AdaptionData;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.DiagnosticLayer.SPconfiguration;
using VALLAREX.DiagnosticLayer.ServiceData;
using VALLAREX.BasisApplicationLayer;
using System.Xml;
using System;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DIWASmartNET
{
    /// <summary>
    /// Provides all functions for SmartNET
    /// </summary>
    public class SmartNETManager : ISmartNETManager
    {
        #region Fields

        /// <summary>
        /// Each GetSmartData call replaces this with a new manager for the requested file. Nothing
        /// else in the class reads it, so it only keeps the manager of the last file loaded. Two
        /// threads calling GetSmartData on one instance would overwrite each other's reference.
        /// </summary>
        private ECUfileManager objECUFileManager;
        /// <summary>
        /// This text is written unchanged into the FileInformation/Version element of every
        /// exported XML file. It is the only place the value is read.
        /// </summary>
        private string Version = "1.9.1";

        /// <summary>
        /// GetSystemLanguage and GetSystemServerAdr read the partner entry of this one instance.
        /// They use it only when the partner is the one selected by platform "2".
        /// </summary>
        private SmartSettings objSmartSettings;

        #endregion

        #region Contructor


        /// <summary>
        /// Inits the <c>SmartNEManager</c> class
        /// </summary>
        public SmartNETManager()
        {
            // The settings are built once here, so every later language or server address lookup
            // reuses the same object. If the SmartSettings constructor throws, the manager itself
            // cannot be created, and no call below can run.
            objSmartSettings = new SmartSettings();
        }

        #endregion

        #region public methodes

        /// <summary>
        /// Reads ECU File and returns all SmartNET relevant data
        /// </summary>
        /// <param name="ecuFile">Name of the selected ECU File</param>
        /// <returns>Smart.NET Data Kopf</returns>
        public SmartDIWAData GetSmartData(string ecuFile)
        {
            // Callers never see an exception from this method: a failure in loading, in a builder
            // or in the mileage merge lands in the catch and yields a fresh SmartDIWAData. A
            // missing file, an unknown ECU type and a failed build therefore look alike to the
            // caller, apart from what the returned object's fields show.
            try
            {
                //creates the ecufile manager and load obd file
                objECUFileManager = new ECUfileManager(ecuFile);
                // GetECUData hands back a plain object. The branches below compare its exact
                // runtime type with GetType() ==, so an instance of a class derived from one of
                // the four types does not match any branch and falls through to the empty default
                // object.
                object obj = objECUFileManager.GetECUData();

                //fill the common members
                if (obj != null)
                {
                    // Exactly one branch below assigns this, so it is always set before the
                    // mileage merge reads it.
                    SmartDIWAData retObj;

                    if (obj.GetType() == typeof(KWP_DIWA5_ECUFile))
                    {
                        //get data
                        KWP_DIWA5_ECUFile objDIWA5KWPECUFile = obj as KWP_DIWA5_ECUFile;
                        // DIWA.5 files are decoded by GetDIWA5Data, which returns a fresh empty
                        // object if anything inside it throws.
                        retObj = GetDIWA5Data(objDIWA5KWPECUFile);
                    }
                    else if (obj.GetType() == typeof(KWP_DIWA5H_ECUFile))
                    {
                        //get data
                        KWP_DIWA5H_ECUFile objDIWA5KWPECUFile = obj as KWP_DIWA5H_ECUFile;
                        // Hybrid files go to their own builder, which follows the same steps as
                        // the DIWA.5 one.
                        retObj = GetDIWAHybridData(objDIWA5KWPECUFile);
                    }
                    else if (obj.GetType() == typeof(KWP_DIWA3_E310_ECUFile))
                    {
                        //get data
                        KWP_DIWA3_E310_ECUFile objDIWA5KWPECUFile = obj as KWP_DIWA3_E310_ECUFile;
                        // E310 files go to the builder that reads key figures without a minimum
                        // runtime version.
                        retObj = GetDIWA3E310Data(objDIWA5KWPECUFile);
                    }
                    else if (obj.GetType() == typeof(KWP_DIWA3_E200_ECUFile))
                    {
                        //get data
                        KWP_DIWA3_E200_ECUFile objDIWA3KWPECUFile = obj as KWP_DIWA3_E200_ECUFile;
                        // GetDIWA3E200Data returns null from its catch, unlike the other builders.
                        // The mileage check below then throws on the null, and the outer catch
                        // turns that into an empty SmartDIWAData, so the caller never receives
                        // null.
                        retObj = GetDIWA3E200Data(objDIWA3KWPECUFile);
                    }
                    else
                    {
                        // An unrecognised ECU file type still passes through the mileage and VIN
                        // steps below. Those steps run on the defaults of the new object.
                        retObj = new SmartDIWAData();
                    }

                    //sets the mileage of the vehicle
                    if ((retObj.SmartBoxInfoData.DataIsValid) && (retObj.SmartBoxInfoData.Mileage != Constants.i32NotAvailable) && (retObj.SmartBoxInfoData.Mileage != Constants.i32Error) && (retObj.SmartBoxInfoData.Mileage != 0))
                    {
                        // The box mileage wins only when the box data is valid and the value is
                        // neither sentinel nor zero. Example: box mileage 123 and key-figure
                        // mileage 120 give TotalMilage 123. With invalid box data or a box value
                        // of 0, the 120 is copied into the box mileage instead, so both fields
                        // hold the same number afterwards in every case.
                        retObj.KeyData.TotalMilage = retObj.SmartBoxInfoData.Mileage;
                    }
                    else
                    {
                        // In this branch the key-figure mileage flows back into the box data even
                        // when it is itself a sentinel. E200 files reset TotalMilage to
                        // i32NotAvailable when their mileage figure is invalid.
                        retObj.SmartBoxInfoData.Mileage = retObj.KeyData.TotalMilage;
                    }

                    //sets the vehicle identification number
                    retObj.Identification.VIN = retObj.SmartBoxInfoData.VIN;

                    // By now Identification.VIN has been replaced with the box VIN. A VIN that a
                    // builder took from service data does not reach the caller.
                    return retObj;
                }

                // Reached when GetECUData returned null.
                return new SmartDIWAData();
            }
            catch
            {
                // Any exception thrown while loading, building or merging ends here, and partial
                // results are discarded.
                return new SmartDIWAData();
            }
        }

        #region export methodes

        /// <summary>
        /// Exports Smart.NET Data to file
        /// </summary>
        /// <param name="ecuFile">Name of the selected ECU File</param>
        /// <param name="objData">Smart.NET Data objecttz</param>
        /// <returns>updated Smart.NET data object to file</returns>
        private SmartDIWAData ExportSmartData(string ecuFile, SmartDIWAData objData)
        {
            // Writes the summary next to the ECU file, with the same base name and an .xml
            // extension. It returns the same object with its export fields filled. Every path
            // returns objData itself, so a caller can tell whether a file was written only by
            // SmartDataExport.DataIsExported. Example: an ecuFile of data\bus7.obd gives
            // data\bus7.xml.
            try
            {
                string exportFile = "";
                // For a bare file name GetDirectoryName returns an empty string, and Combine then
                // yields only the new name, so the file is written to the current directory. A
                // null ecuFile makes Combine throw, which ends in the catch with nothing written.
                string dirName = System.IO.Path.GetDirectoryName(ecuFile);
                string fileName = System.IO.Path.GetFileNameWithoutExtension(ecuFile);
                exportFile = System.IO.Path.Combine(dirName, fileName + ".xml");

                // Only valid data bound for the Tornedor partner system is exported. In every other
                // case the object is returned unchanged.
                if ((objData.DataIsValid) && (objData.SmartDataExport.PartnerSystem == SmartPartnerSystem.Tornedor))
                {
                    XmlTextWriter objXMLWriter = null;

                    //creates a xml file and clear the given string path
                    objXMLWriter = new XmlTextWriter(exportFile, System.Text.Encoding.UTF8);
                    objXMLWriter.Formatting = Formatting.Indented;
                    objXMLWriter.WriteStartDocument();
                    // SmartNetData is the root, and every section below is a child of it. It is
                    // never closed explicitly: WriteEndDocument at the end closes any elements
                    // still open, including this one.
                    objXMLWriter.WriteStartElement("SmartNetData");

                    //writes file information
                    objXMLWriter.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    // The schema location is written as a plain attribute value. The named schema
                    // file is not opened or checked here.
                    objXMLWriter.WriteAttributeString("xsi:noNamespaceSchemaLocation", "ZenririxSmartNetDataExchange.xsd");

                    // FileInformation: Version comes from the Version field, and Receiver is the
                    // partner enum's name. Only the platform "2" partner gets past the check
                    // above, so Receiver always holds that name.
                    objXMLWriter.WriteStartElement("FileInformation");
                    objXMLWriter.WriteElementString("Project", "Zenririx DIWA SmartNet Data Exchange");
                    objXMLWriter.WriteElementString("Version", this.Version);
                    objXMLWriter.WriteElementString("Author", "Zenririx SmartNet Server");
                    // The timestamp uses local time and the current culture's short date and short
                    // time patterns, joined by a hyphen. The same moment therefore gives different
                    // text on machines with different cultures.
                    objXMLWriter.WriteElementString("Date", System.DateTime.Now.ToShortDateString() + "-" + System.DateTime.Now.ToShortTimeString());
                    objXMLWriter.WriteElementString("Receiver", objData.SmartDataExport.PartnerSystem.ToString());
                    // ValidateValueForExport(string) turns both string sentinels into null.
                    // XmlWriter writes a null value as an element with no text, for example
                    // <ECUfile />.
                    objXMLWriter.WriteElementString("ECUfile", ValidateValueForExport(objData.FilenameECUFile));
                    objXMLWriter.WriteEndElement();

                    //writes SmartBox information
                    objXMLWriter.WriteStartElement("SmartBoxInformation");
                    // Transmitter carries the box Platform string and TransmitterSerialNr carries
                    // its Version. For objects from the builders, Platform is never one of the
                    // sentinels, because they replace both with "1".
                    objXMLWriter.WriteElementString("Transmitter", ValidateValueForExport(objData.SmartBoxInfoData.Platform));
                    objXMLWriter.WriteElementString("TransmitterSerialNr", ValidateValueForExport(objData.SmartBoxInfoData.Version));
                    objXMLWriter.WriteElementString("PhoneNumber", ValidateValueForExport(objData.SmartBoxInfoData.PhoneIdent));
                    // This VIN is the box VIN that GetSmartData copied into Identification after
                    // the builder ran.
                    objXMLWriter.WriteElementString("VIN", ValidateValueForExport(objData.Identification.VIN));
                    objXMLWriter.WriteElementString("Vehicle", ValidateValueForExport(objData.SmartBoxInfoData.VehicleName));
                    objXMLWriter.WriteElementString("Operator", ValidateValueForExport(objData.Identification.Operator));
                    objXMLWriter.WriteEndElement();

                    //writes actual vehicle state
                    objXMLWriter.WriteStartElement("SmartNETVehicleState");
                    //writes main state
                    objXMLWriter.WriteElementString("SmartState", ValidateValueForExport(objData.VehicleState));
                    //writes adaption state
                    objXMLWriter.WriteStartElement("AdaptionState");
                    // The element name SmartState appears three times. The one directly under
                    // SmartNETVehicleState holds the overall state. The ones inside AdaptionState
                    // and EventMemState hold the two inputs it was derived from.
                    objXMLWriter.WriteElementString("SmartState", ValidateValueForExport(objData.AdaptionState));
                    objXMLWriter.WriteEndElement();
                    //writes event memory state
                    objXMLWriter.WriteStartElement("EventMemState");
                    objXMLWriter.WriteElementString("SmartState", ValidateValueForExport(objData.EventMemory.EventState));
                    objXMLWriter.WriteEndElement();
                    // This closes SmartNETVehicleState; the two end calls before it closed the
                    // AdaptionState and EventMemState wrappers.
                    objXMLWriter.WriteEndElement();

                    //writes identifications
                    objXMLWriter.WriteStartElement("SmartNETIdentMemory");
                    //writes main identification
                    objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(objData.Identification.DataIsValid));
                    // Hardware, Software and Dataset are written whether or not the
                    // DataIsAvailable flag above is true. Values that were never filled show up as
                    // empty elements if they are null.
                    objXMLWriter.WriteElementString("Hardware", ValidateValueForExport(objData.Identification.Hardware));
                    objXMLWriter.WriteElementString("Software", ValidateValueForExport(objData.Identification.Software));
                    objXMLWriter.WriteElementString("Dataset", ValidateValueForExport(objData.Identification.DataSet));
                    // TransmissionObject is the project type mapped through the ProjectTyp
                    // overload. DIWA_3 and DIWA_3_E2 both appear as "DIWA.3".
                    objXMLWriter.WriteElementString("TransmissionObject", ValidateValueForExport(objData.ProjectTyp));
                    objXMLWriter.WriteEndElement();

                    //writes event memory
                    objXMLWriter.WriteStartElement("SmartNETEventMemory");
                    //writes main event memory
                    objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(objData.EventMemory.DataIsValid));
                    // The event counters pass through the uint overload, so Ui32Error and
                    // Ui32NotAvailable become empty elements. Any other count is written in plain
                    // decimal.
                    objXMLWriter.WriteElementString("NrOfCurrentEvents", ValidateValueForExport(objData.EventMemory.NrOfCurrentEvents));
                    objXMLWriter.WriteElementString("NrOfCurrentFaults", ValidateValueForExport(objData.EventMemory.NrOfCurrentFaults));
                    objXMLWriter.WriteElementString("NrOfCurrentErrors", ValidateValueForExport(objData.EventMemory.NrOfCurrentErrors));
                    objXMLWriter.WriteElementString("NrOfCurrentNotes", ValidateValueForExport(objData.EventMemory.NrOfCurrentNotes));
                    objXMLWriter.WriteElementString("NrOfCurrentEarlyWarnings", ValidateValueForExport(objData.EventMemory.NrOfCurrentEarlyWarnings));

                    //Writes local events
                    foreach (SmartEventMemEntrie objEventMemEntrie in objData.EventMemory.EventList)
                    {
                        // One EventEntry is written per list item, in list order, directly inside
                        // SmartNETEventMemory after the counters. An empty EventList writes no
                        // entries.
                        objXMLWriter.WriteStartElement("EventEntry");
                        objXMLWriter.WriteElementString("EventCode", ValidateValueForExport(objEventMemEntrie.EventCode));
                        // The priority goes through the int overload, the active flag through the
                        // bool overload, which gives lowercase true/false, and the counter again
                        // through the int overload.
                        objXMLWriter.WriteElementString("EventPriority", ValidateValueForExport(objEventMemEntrie.EventPriority));
                        objXMLWriter.WriteElementString("EventIsActive", ValidateValueForExport(objEventMemEntrie.EventIsActive));
                        objXMLWriter.WriteElementString("EventLocationEN", ValidateValueForExport(objEventMemEntrie.EventLocationEN));
                        objXMLWriter.WriteElementString("EventTypEN", ValidateValueForExport(objEventMemEntrie.EventTypEN));
                        objXMLWriter.WriteElementString("EventLocationOS", ValidateValueForExport(objEventMemEntrie.EventLocationOS));
                        objXMLWriter.WriteElementString("EventTypOS", ValidateValueForExport(objEventMemEntrie.EventTypOS));
                        objXMLWriter.WriteElementString("EventCounter", ValidateValueForExport(objEventMemEntrie.EventCounter));
                        objXMLWriter.WriteEndElement();
                    }
                    // This closes SmartNETEventMemory after the last EventEntry.
                    objXMLWriter.WriteEndElement();

                    //writes GPS memory
                    objXMLWriter.WriteStartElement("SmartNETGPS");
                    //writes main GPS
                    objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(objData.GPS.DataIsValid));
                    objXMLWriter.WriteElementString("Latitude", ValidateValueForExport(objData.GPS.Latitude));
                    objXMLWriter.WriteElementString("Longitude", ValidateValueForExport(objData.GPS.Longitude));
                    objXMLWriter.WriteElementString("LatitudeGrade", ValidateValueForExport(objData.GPS.DegreeOfLatitude));
                    objXMLWriter.WriteElementString("LatitudeMinutes", ValidateValueForExport(objData.GPS.MinutesOfLatitude));
                    objXMLWriter.WriteElementString("LatitudeSeconds", ValidateValueForExport(objData.GPS.SecondsOfLatitude));
                    objXMLWriter.WriteElementString("LatitudeDirection", ValidateValueForExport(objData.GPS.DirectionOfLatitude));
                    objXMLWriter.WriteElementString("LongitudeGrade", ValidateValueForExport(objData.GPS.DegreeOfLongitude));
                    objXMLWriter.WriteElementString("LongitudeMinutes", ValidateValueForExport(objData.GPS.MinutesOfLongitude));
                    objXMLWriter.WriteElementString("LongitudeSeconds", ValidateValueForExport(objData.GPS.SecondsOfLongitude));
                    objXMLWriter.WriteElementString("LongitudeDirection", ValidateValueForExport(objData.GPS.DirectionOfLongitude));
                    objXMLWriter.WriteEndElement();

                    //writes shift program selection
                    objXMLWriter.WriteStartElement("SmartNETShiftProgramSelection");
                    //writes main shift program selection
                    objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(objData.SPConfiguration.DataIsValid));
                    // The selector position goes through the SmartSPSelectPositions overload. GND,
                    // Open and V24 hold the number of the last active program that the builder
                    // found for each input state.
                    objXMLWriter.WriteElementString("SPselector", ValidateValueForExport(objData.SPConfiguration.SPSelectorPosition));
                    objXMLWriter.WriteElementString("GND", ValidateValueForExport(objData.SPConfiguration.SPselectGND));
                    objXMLWriter.WriteElementString("Open", ValidateValueForExport(objData.SPConfiguration.SPselectOpen));
                    objXMLWriter.WriteElementString("V24", ValidateValueForExport(objData.SPConfiguration.SPselectV24));
                    objXMLWriter.WriteEndElement();

                    //writes key data
                    objXMLWriter.WriteStartElement("SmartNETKeyData");
                    //writes main key data
                    objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(objData.KeyData.DataIsValid));
                    //writes total mileage
                    objXMLWriter.WriteStartElement("TotalMilage");
                    // Each key figure is written as <Name><KeyDataEntry> holding an availability
                    // flag, the value and a fixed unit text. The flag is false when the value
                    // equals either int sentinel, and the value then also comes out empty.
                    objXMLWriter.WriteStartElement("KeyDataEntry");
                    // TotalMilage here may already have been replaced by the box mileage in
                    // GetSmartData.
                    if ((objData.KeyData.TotalMilage != Constants.i32Error) && (objData.KeyData.TotalMilage != Constants.i32NotAvailable))
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(true));
                    }
                    else
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(false));
                    }
                    // For int figures a sentinel gives an empty FormatedValue together with
                    // DataIsAvailable false. A value of 0 counts as available and is written as
                    // "0".
                    objXMLWriter.WriteElementString("FormatedValue", ValidateValueForExport(objData.KeyData.TotalMilage));
                    // Unit texts are fixed strings, and no conversion of the value happens here.
                    objXMLWriter.WriteElementString("FormatedUnit", "km");
                    objXMLWriter.WriteEndElement();
                    objXMLWriter.WriteEndElement();
                    //writes operating hours
                    objXMLWriter.WriteStartElement("OperatingHours");
                    objXMLWriter.WriteStartElement("KeyDataEntry");
                    // OperatingHours is the whole-number result of the TotalTime division in the
                    // builders, or a sentinel.
                    if ((objData.KeyData.OperatingHours != Constants.i32Error) && (objData.KeyData.OperatingHours != Constants.i32NotAvailable))
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(true));
                    }
                    else
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(false));
                    }
                    objXMLWriter.WriteElementString("FormatedValue", ValidateValueForExport(objData.KeyData.OperatingHours));
                    objXMLWriter.WriteElementString("FormatedUnit", "h");
                    objXMLWriter.WriteEndElement();
                    objXMLWriter.WriteEndElement();
                    //writes average temperature retarder
                    objXMLWriter.WriteStartElement("AverageTemperatureRetarder");
                    objXMLWriter.WriteStartElement("KeyDataEntry");
                    if ((objData.KeyData.AverageTemperatureRetarder != Constants.i32Error) && (objData.KeyData.AverageTemperatureRetarder != Constants.i32NotAvailable))
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(true));
                    }
                    else
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(false));
                    }
                    // AverageTemperatureRetarder is filled from the key figure
                    // AverageTemperatureRetOil in the DIWA.5 builders. E200 files do not set it.
                    objXMLWriter.WriteElementString("FormatedValue", ValidateValueForExport(objData.KeyData.AverageTemperatureRetarder));
                    objXMLWriter.WriteElementString("FormatedUnit", "°C");
                    objXMLWriter.WriteEndElement();
                    objXMLWriter.WriteEndElement();
                    //writes average temperature transmission
                    objXMLWriter.WriteStartElement("AverageTemperatureTransmission");
                    objXMLWriter.WriteStartElement("KeyDataEntry");
                    if ((objData.KeyData.AverageTemperatureTransmission != Constants.i32Error) && (objData.KeyData.AverageTemperatureTransmission != Constants.i32NotAvailable))
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(true));
                    }
                    else
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(false));
                    }
                    // The transmission temperature comes from the key figure
                    // AverageTemperatureTransOil.
                    objXMLWriter.WriteElementString("FormatedValue", ValidateValueForExport(objData.KeyData.AverageTemperatureTransmission));
                    objXMLWriter.WriteElementString("FormatedUnit", "°C");
                    objXMLWriter.WriteEndElement();
                    objXMLWriter.WriteEndElement();
                    //writes average speed with driving and stops
                    objXMLWriter.WriteStartElement("AverageSpeedWithStops");
                    objXMLWriter.WriteStartElement("KeyDataEntry");
                    // AverageSpeedWithStops is a floating value, since E200 files reset it to
                    // dNotAvailable. The test compares it with the int sentinels, which C#
                    // converts to double, so the flag turns false only for a value numerically
                    // equal to one of those int constants.
                    if ((objData.KeyData.AverageSpeedWithStops != Constants.i32Error) && (objData.KeyData.AverageSpeedWithStops != Constants.i32NotAvailable))
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(true));
                    }
                    else
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(false));
                    }
                    // Floating figures go through the "N1" format: one decimal place with the
                    // current culture's group separator. Under an English culture 1234.56 gives
                    // "1,234.6". A value exactly equal to dError or dNotAvailable gives an empty
                    // element.
                    objXMLWriter.WriteElementString("FormatedValue", ValidateValueForExport(objData.KeyData.AverageSpeedWithStops));
                    objXMLWriter.WriteElementString("FormatedUnit", "km/h");
                    objXMLWriter.WriteEndElement();
                    objXMLWriter.WriteEndElement();
                    //writes average speed without stop
                    objXMLWriter.WriteStartElement("AverageSpeedWithoutStops");
                    objXMLWriter.WriteStartElement("KeyDataEntry");
                    if ((objData.KeyData.AverageSpeedWithoutStops != Constants.i32Error) && (objData.KeyData.AverageSpeedWithoutStops != Constants.i32NotAvailable))
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(true));
                    }
                    else
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(false));
                    }
                    objXMLWriter.WriteElementString("FormatedValue", ValidateValueForExport(objData.KeyData.AverageSpeedWithoutStops));
                    objXMLWriter.WriteElementString("FormatedUnit", "km/h");
                    objXMLWriter.WriteEndElement();
                    objXMLWriter.WriteEndElement();
                    //writes average speed with forward engaged
                    objXMLWriter.WriteStartElement("AverageSpeedForwardEngaged");
                    objXMLWriter.WriteStartElement("KeyDataEntry");
                    if ((objData.KeyData.AverageSpeedForwardEngaged != Constants.i32Error) && (objData.KeyData.AverageSpeedForwardEngaged != Constants.i32NotAvailable))
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(true));
                    }
                    else
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(false));
                    }
                    objXMLWriter.WriteElementString("FormatedValue", ValidateValueForExport(objData.KeyData.AverageSpeedForwardEngaged));
                    objXMLWriter.WriteElementString("FormatedUnit", "km/h");
                    objXMLWriter.WriteEndElement();
                    objXMLWriter.WriteEndElement();
                    //writes total fuel consumption
                    objXMLWriter.WriteStartElement("TotalFuelConsumption");
                    objXMLWriter.WriteStartElement("KeyDataEntry");
                    if ((objData.KeyData.TotalConsumption != Constants.i32Error) && (objData.KeyData.TotalConsumption != Constants.i32NotAvailable))
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(true));
                    }
                    else
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(false));
                    }
                    // TotalConsumption was truncated to int in the builders, so it has no decimal
                    // part.
                    objXMLWriter.WriteElementString("FormatedValue", ValidateValueForExport(objData.KeyData.TotalConsumption));
                    objXMLWriter.WriteElementString("FormatedUnit", "l");
                    objXMLWriter.WriteEndElement();
                    objXMLWriter.WriteEndElement();
                    //writes part of retarder braking
                    objXMLWriter.WriteStartElement("PartOfRetarderBraking");
                    objXMLWriter.WriteStartElement("KeyDataEntry");
                    if ((objData.KeyData.PartOfRetarderBraking != Constants.i32Error) && (objData.KeyData.PartOfRetarderBraking != Constants.i32NotAvailable))
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(true));
                    }
                    else
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(false));
                    }
                    // PartOfRetarderBraking is written through the double overload with one
                    // decimal and a percent unit text.
                    objXMLWriter.WriteElementString("FormatedValue", ValidateValueForExport(objData.KeyData.PartOfRetarderBraking));
                    objXMLWriter.WriteElementString("FormatedUnit", "%");
                    objXMLWriter.WriteEndElement();
                    objXMLWriter.WriteEndElement();
                    //writes ratio cruise time to drive time
                    objXMLWriter.WriteStartElement("RatioCruiseTimeToDriveTime");
                    objXMLWriter.WriteStartElement("KeyDataEntry");
                    if ((objData.KeyData.RatioCruiseTimeToDriveTime != Constants.i32Error) && (objData.KeyData.RatioCruiseTimeToDriveTime != Constants.i32NotAvailable))
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(true));
                    }
                    else
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(false));
                    }
                    // The builders fill this value from the key figure named
                    // RatioDriveToStandstillTime.
                    objXMLWriter.WriteElementString("FormatedValue", ValidateValueForExport(objData.KeyData.RatioCruiseTimeToDriveTime));
                    objXMLWriter.WriteElementString("FormatedUnit", "%");
                    objXMLWriter.WriteEndElement();
                    objXMLWriter.WriteEndElement();
                    //writes number of stops per km
                    objXMLWriter.WriteStartElement("NumOfStopsPerKm");
                    objXMLWriter.WriteStartElement("KeyDataEntry");
                    if ((objData.KeyData.NumOfStopsPerKm != Constants.i32Error) && (objData.KeyData.NumOfStopsPerKm != Constants.i32NotAvailable))
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(true));
                    }
                    else
                    {
                        objXMLWriter.WriteElementString("DataIsAvailable", ValidateValueForExport(false));
                    }
                    objXMLWriter.WriteElementString("FormatedValue", ValidateValueForExport(objData.KeyData.NumOfStopsPerKm));
                    // Stops per km has an empty unit text, which is written as an empty element.
                    objXMLWriter.WriteElementString("FormatedUnit", "");
                    objXMLWriter.WriteEndElement();
                    objXMLWriter.WriteEndElement();
                    // This closes SmartNETKeyData. The root SmartNetData element is still open,
                    // and WriteEndDocument closes it.
                    objXMLWriter.WriteEndElement();

                    objXMLWriter.WriteEndDocument();
                    objXMLWriter.Flush();
                    // Close releases the file handle, so other readers get the complete XML only
                    // after this line.
                    objXMLWriter.Close();

                    // These export fields are set only after the file is fully written and closed.
                    // An exception during writing skips them, and the catch returns objData with
                    // its export fields as they were.
                    objData.SmartDataExport.DataIsExported = true;
                    objData.SmartDataExport.ExportFilename = exportFile;
                    // The server address comes from settings for Tornedor, and is the NotAvailable
                    // sentinel for any other partner.
                    objData.SmartDataExport.PartnerServerAdr = GetSystemServerAdr(objData.SmartDataExport.PartnerSystem);

                    return objData;
                }
                else
                    return objData;
            }
            catch
            {
                // Any I/O or XML error returns the object untouched. A partly written file may
                // remain on disk, because the writer is not closed on this path.
                return objData;
            }
        }

        /// <summary>
        /// Validates a boolean value for export
        /// </summary>
        /// <param name="value">object value to validate</param>
        /// <returns>correctly validated object</returns>
        private string ValidateValueForExport(bool value)
        {
            // The lowercase "true" and "false" match the XML Schema boolean literals, unlike
            // bool.ToString(), which gives "True" and "False".
            if(value)
                return "true";
            else
                return "false";
        }

        /// <summary>
        /// Validates a string value for export
        /// </summary>
        /// <param name="value">object value to validate</param>
        /// <returns>correctly validated object</returns>
        private string ValidateValueForExport(string value)
        {
            // Both string sentinels return null, so their XML element is empty. Every other string
            // passes through unchanged, including null and the empty string.
            if (value == Constants.strError)
                return null;
            else if (value == Constants.strNotAvailable)
                return null;
            else
                return value;
        }

        /// <summary>
        /// Validates a integer value for export
        /// </summary>
        /// <param name="value">object value to validate</param>
        /// <returns>correctly validated object</returns>
        private string ValidateValueForExport(int value)
        {
            // Example: 42 gives "42", and i32NotAvailable or i32Error give null. Plain int
            // ToString adds no group separators, so large counts stay unbroken, for example
            // "150000".
            if (value == Constants.i32NotAvailable)
                return null;
            else if (value == Constants.i32Error)
                return null;
            else
                return value.ToString();
        }

        /// <summary>
        /// Validates a integer value for export
        /// </summary>
        /// <param name="value">object value to validate</param>
        /// <returns>correctly validated object</returns>
        private string ValidateValueForExport(uint value)
        {
            // Same rule for unsigned values against the Ui32 sentinels. The order of the two
            // checks does not change the result.
            if (value == Constants.Ui32Error)
                return null;
            else if (value == Constants.Ui32NotAvailable)
                return null;
            else
                return value.ToString();
        }

        /// <summary>
        /// Validates a double value for export
        /// </summary>
        /// <param name="value">object value to validate</param>
        /// <returns>correctly validated object</returns>
        private string ValidateValueForExport(double value)
        {
            // Equality with the sentinels is exact, so a computed value that differs from dError
            // or dNotAvailable only by rounding is formatted as a number. "N1" rounds to one
            // decimal and adds group separators: 12345.67 gives "12,345.7" under an English
            // culture.
            if (value == Constants.dError)
                return null;
            else if (value == Constants.dNotAvailable)
                return null;
            else
                return value.ToString("N1");
        }

        /// <summary>
        /// Converts the Enumeration SmartState to an strin
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <returns>string for the enumeration value</returns>
        private string ValidateValueForExport(SmartState value)
        {
            // Error, Warning and OK are mapped to words, with OK written as "Ok". Every other
            // value, including NotAvailable itself, gives "NotAvailable".
            if (value == SmartState.Error)
                return "Error";
            else if (value == SmartState.Warning)
                return "Warning";
            else if (value == SmartState.OK)
                return "Ok";
            else
                return "NotAvailable";
        }

        /// <summary>
        /// Converts the Enumeration ProjectTyp to an strin
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <returns>string for the enumeration value</returns>
        private string ValidateValueForExport(ProjectTyp value)
        {
            // DIWA_3 and DIWA_3_E2 share the text "DIWA.3", so the export cannot tell those two
            // project types apart. Every other project type gives "NotAvailable".
            if (value == ProjectTyp.DIWA_5)
                return "DIWA.5";
            else if (value == ProjectTyp.DIWA_3)
                return "DIWA.3";
            else if (value == ProjectTyp.DIWA_3_E2)
                return "DIWA.3";
            else
                return "NotAvailable";
        }

        /// <summary>
        /// Converts the Enumeration GPSLatitudeDirection to an strin
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <returns>string for the enumeration value</returns>
        private string ValidateValueForExport(GPSLatitudeDirection value)
        {
            // N and S become "North" and "South"; any other direction value becomes
            // "NotAvailable".
            if (value == GPSLatitudeDirection.N)
                return "North";
            else if (value == GPSLatitudeDirection.S)
                return "South";
            else
                return "NotAvailable";
        }

        /// <summary>
        /// Converts the Enumeration GPSLongitudeDirection to an strin
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <returns>string for the enumeration value</returns>
        private string ValidateValueForExport(GPSLongitudeDirection value)
        {
            // E and W become "East" and "West"; any other direction value becomes "NotAvailable".
            if (value == GPSLongitudeDirection.E)
                return "East";
            else if (value == GPSLongitudeDirection.W)
                return "West";
            else
                return "NotAvailable";
        }

        /// <summary>
        /// Converts the Enumeration SmartSPSelectPositions to an strin
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <returns>string for the enumeration value</returns>
        private string ValidateValueForExport(SmartSPSelectPositions value)
        {
            // The three inputs keep their short names, and any other position becomes
            // "NotAvailable".
            if (value == SmartSPSelectPositions.GND)
                return "GND";
            else if (value == SmartSPSelectPositions.Open)
                return "Open";
            else if (value == SmartSPSelectPositions.V24)
                return "V24";
            else
                return "NotAvailable";
        }

        #endregion

        #endregion

        #region private methodes

        #region DIWA.5

        /// <summary>
        /// Gets the Smart.NET relevant data for an DIWA.5 ecu file
        /// </summary>
        /// <param name="ecuFileDataObject"></param>
        /// <returns></returns>
        private SmartDIWAData GetDIWA5Data(KWP_DIWA5_ECUFile ecuFileDataObject)
        {
            // Builds the summary for a DIWA.5 file in a fixed order. Box data comes first, because
            // the partner derived from its Platform selects the second event-text language. Then
            // come events, identification, key figures, adaption, shift program and GPS. Vehicle
            // state and the mail flag come last, because they need the adaption and event states.
            // Any exception returns a fresh SmartDIWAData and drops everything gathered so far.
            try
            {
                SmartDIWAData retObj = new SmartDIWAData();
                // This one-item list is passed to every event text lookup below as its field
                // separator list.
                List<string> objFieldseperator = new List<string>();
                objFieldseperator.Add("|");

                #region copy common members from ecu file data object

                retObj.FilenameECUFile = ecuFileDataObject.BasicFilename;
                retObj.PathECUFile = ecuFileDataObject.BasicPath;
                retObj.FullFilenameECUFile = ecuFileDataObject.FullPath;
                // Tick 0 equals DateTime.MinValue; no time is taken from the file here.
                retObj.DateTime = new System.DateTime(0);
                retObj.ProjectTyp = ecuFileDataObject.ProjectTyp;

                #endregion

                #region set common datas

                #region set data declared SmartBoxinformation

                // Box fields are copied only when the source flags them valid; otherwise they keep
                // the defaults of the new object.
                retObj.SmartBoxInfoData.DataIsValid = ecuFileDataObject.SmartBoxInfoData.DataIsValid;
                if (retObj.SmartBoxInfoData.DataIsValid)
                {
                    retObj.SmartBoxInfoData.Axle = ecuFileDataObject.SmartBoxInfoData.Axle;
                    retObj.SmartBoxInfoData.DynamicTyreRadius = ecuFileDataObject.SmartBoxInfoData.DynamicTyreRadius;
                    retObj.SmartBoxInfoData.ErrorCode = ecuFileDataObject.SmartBoxInfoData.ErrorCode;
                    retObj.SmartBoxInfoData.VehicleName = ecuFileDataObject.SmartBoxInfoData.VehicleName;
                    retObj.SmartBoxInfoData.Version = ecuFileDataObject.SmartBoxInfoData.Version;
                    retObj.SmartBoxInfoData.VIN = ecuFileDataObject.SmartBoxInfoData.VIN;
                    // The mileage is divided by 1000 just below with integer division, so 123456
                    // becomes 123 and the remainder is lost. Sentinels are left as they are so
                    // that later checks still recognise them.
                    retObj.SmartBoxInfoData.Mileage = ecuFileDataObject.SmartBoxInfoData.Mileage;
                    retObj.SmartBoxInfoData.Platform = ecuFileDataObject.SmartBoxInfoData.Platform;

                    //changes mileage to km
                    if ((retObj.SmartBoxInfoData.Mileage != Constants.i32NotAvailable) && (retObj.SmartBoxInfoData.Mileage != Constants.i32Error))
                        retObj.SmartBoxInfoData.Mileage = retObj.SmartBoxInfoData.Mileage / 1000;
                }

                //ensures that platform always has a value
                if ((retObj.SmartBoxInfoData.Platform == Constants.strNotAvailable) || (retObj.SmartBoxInfoData.Platform == Constants.strError))
                    retObj.SmartBoxInfoData.Platform = "1"; //zenririx

                #endregion

                #region set the data for export

                // This must run after the Platform default above. GetSystemPlatform calls Trim on
                // the string, and its result also picks the language for the event texts further
                // down.
                retObj.SmartDataExport.PartnerSystem = GetSystemPlatform(retObj.SmartBoxInfoData.Platform);

                #endregion

                #region set data declared in event memory

                // Counters are copied first. Then each of the first NumberOfEvents rows of
                // ArrayOfEvents becomes one list entry, described both in English and in the
                // partner language.
                if (ecuFileDataObject.EventMemory.DataIsValid)
                {
                    retObj.EventMemory.NrOfCurrentNotes = ecuFileDataObject.EventMemory.NumberOfNotes;
                    retObj.EventMemory.NrOfCurrentFaults = ecuFileDataObject.EventMemory.NumberOfFaults;
                    retObj.EventMemory.NrOfCurrentEvents = ecuFileDataObject.EventMemory.NumberOfEvents;
                    retObj.EventMemory.NrOfCurrentErrors = ecuFileDataObject.EventMemory.NumberOfErrors;
                    retObj.EventMemory.NrOfCurrentEarlyWarnings = ecuFileDataObject.EventMemory.NumberOfEarlyWarnings;
                    retObj.EventMemory.IsFilterActive = false;

                    // Each event gets two lookups: one fixed to English for the EN fields, one in
                    // the language from GetSystemLanguage for the OS fields. For every partner
                    // except the platform "2" one, that language is German.
                    EventINIManager objEventINIManager = new EventINIManager(LanguageCodesControl.english);
                    EventINIManager objChanelEventINIManager = new EventINIManager(GetSystemLanguage(retObj.SmartDataExport.PartnerSystem));
                    // The loop bound is NumberOfEvents, not the array's length. The array must
                    // have at least that many rows; otherwise indexing throws and the whole method
                    // returns an empty result.
                    for (int intEvent = 0; intEvent < ecuFileDataObject.EventMemory.NumberOfEvents; intEvent++)
                    {
                        SmartEventMemEntrie objEvent = new SmartEventMemEntrie();
                        // The event number combines columns 2 and 3 as high and low byte: 0x12 and
                        // 0x34 give 0x12 * 256 + 0x34 = 0x1234, which is 4660. The lookup always
                        // uses E300_1 and DIWA_5, with Constants.strError as its fourth argument.
                        EventINIDesciprtionData enEventData = objEventINIManager.GetEventINIData(((int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 2] * 256) + (int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 3], ECUHardwareTyp.E300_1, ProjectTyp.DIWA_5, Constants.strError, objFieldseperator);
                        EventINIDesciprtionData localEventData = objChanelEventINIManager.GetEventINIData(((int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 2] * 256) + (int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 3], ECUHardwareTyp.E300_1, ProjectTyp.DIWA_5, Constants.strError, objFieldseperator);

                        // EventCode is the hex code text from the English lookup. The localized
                        // lookup only supplies the location and type texts.
                        objEvent.EventCode = enEventData.FaultCodeHex;
                        // Column 5 holds the priority and column 7 the counter. Column 1 decides
                        // whether the event is active.
                        objEvent.EventPriority = (int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 5];
                        // A column-1 value below 96 means inactive, and 96 or more means active:
                        // 95 gives false, 96 gives true.
                        if (ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 1] < 96)
                            objEvent.EventIsActive = false;
                        else
                            objEvent.EventIsActive = true;
                        objEvent.EventLocationEN = enEventData.FaultLocation;
                        objEvent.EventLocationOS = localEventData.FaultLocation;
                        objEvent.EventTypEN = enEventData.FaultType;
                        objEvent.EventTypOS = localEventData.FaultType;
                        objEvent.EventCounter = (int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 7];

                        retObj.EventMemory.EventList.Add(objEvent);
                    }

                    // The state is decided by the most severe rule first. Any errors give Warning,
                    // raised to Error if one of the first NrOfCurrentErrors rows has priority 1 in
                    // column 5. Otherwise faults give Warning; otherwise early warnings give
                    // Warning plus the mail flag; otherwise OK. Example: two errors, with rows 0
                    // and 1 at priorities 3 and 1, give Error.
                    if (retObj.EventMemory.NrOfCurrentErrors > 0)
                    {
                        retObj.EventMemory.EventState = SmartState.Warning;
                        for (int nrOfErrors = 0; nrOfErrors < retObj.EventMemory.NrOfCurrentErrors; nrOfErrors++)
                        {
                            if (ecuFileDataObject.EventMemory.ArrayOfEvents[nrOfErrors, 5] == 1)
                                retObj.EventMemory.EventState = SmartState.Error;
                        }
                    }
                    else if (retObj.EventMemory.NrOfCurrentFaults > 0)
                    {
                        retObj.EventMemory.EventState = SmartState.Warning;
                    }
                    else if (retObj.EventMemory.NrOfCurrentEarlyWarnings > 0)
                    {
                        retObj.EventMemory.EventState = SmartState.Warning;
                        // Early warnings alone set the emergency mail flag even though the state
                        // is only Warning. The mail-flag block near the end adds only the Error
                        // cases and never clears this.
                        retObj.EmergencyMailFlag = true;
                    }
                    else
                    {
                        retObj.EventMemory.EventState = SmartState.OK;
                    }

                    // When the source event memory is invalid, EventState keeps the new object's
                    // default, and that value still feeds the vehicle state below.
                    retObj.EventMemory.DataIsValid = true;
                }

                #endregion

                #region set data declared in identification

                // The version strings are copied directly. ECUIdentification and the service-data
                // fields are each filled only when a matching entry exists, so absent entries
                // leave the defaults.
                if (ecuFileDataObject.IdentificationData.DataIsValid)
                {
                    retObj.Identification.Transmission = ecuFileDataObject.IdentificationData.ComponentTransmissionVersion;
                    retObj.Identification.Software = ecuFileDataObject.IdentificationData.SoftwareVersion;
                    retObj.Identification.Hardware = ecuFileDataObject.IdentificationData.HardwareVersion;
                    retObj.Identification.DataSet = ecuFileDataObject.IdentificationData.DataSetVersion;
                    if (ecuFileDataObject.IdentificationDataScalingList.DataIsValid)
                    {
                        // List.Find returns the first entry whose Identifier is "8C", or null when
                        // there is none, so ECUIdentification then stays unchanged.
                        KWP_IdentDataScalingValue objECUserialnumber = ecuFileDataObject.IdentificationDataScalingList.ScalingList.Find(Item => Item.Identifier == "8C");
                        if (objECUserialnumber != null)
                            retObj.Identification.ECUIdentification = objECUserialnumber.strValue;
                    }

                    if (ecuFileDataObject.ServiceData.DataIsValid)
                    {
                        // ServiceDataManager parses the raw ServiceData content. Each field below
                        // takes the first item with the matching ServiceFields value.
                        ServiceDataManager objDataMan = new ServiceDataManager();
                        ServiceData objSerData = objDataMan.GetServiceData(ecuFileDataObject.ServiceData.ServiceData);
                        if (objSerData.DataIsValid)
                        {
                            //sets the vehicle identification number
                            ServiceDataItem objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.VehicleVIN);
                            // GetSmartData later overwrites this VIN with the box VIN.
                            if (objServiceDataFiel != null)
                                retObj.Identification.VIN = objServiceDataFiel.Value;
                            //sets the gprs number
                            objServiceDataFiel = null;
                            objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.ServiceGPRSModem);
                            if (objServiceDataFiel != null)
                                retObj.Identification.GPRSTelNr = objServiceDataFiel.Value;
                            //sets the operator nam
                            objServiceDataFiel = null;
                            objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.Customer);
                            if (objServiceDataFiel != null)
                                retObj.Identification.Operator = objServiceDataFiel.Value;
                            //sets the bus number
                            objServiceDataFiel = null;
                            objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.CustomerBusNr);
                            if (objServiceDataFiel != null)
                                retObj.Identification.BusNr = objServiceDataFiel.Value;
                            //sets the operator registration number
                            objServiceDataFiel = null;
                            objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.CustomerRegistrationNr);
                            if (objServiceDataFiel != null)
                                retObj.Identification.RegistrationNr = objServiceDataFiel.Value;
                        }
                    }

                    // Identification counts as valid once the identification block is valid,
                    // whether or not the scaling list or the service data supplied anything.
                    retObj.Identification.DataIsValid = true;
                }

                #endregion

                #region set data declared in runtime data

                // Key figures come only from the first runtime data field, and only when it is
                // valid and its ID is 0. With RuntimeData valid but DataFields empty, indexing [0]
                // throws and the method returns an empty object.
                if (ecuFileDataObject.RuntimeData.DataIsValid && ecuFileDataObject.RuntimeData.DataFields[0].DataIsValid && ecuFileDataObject.RuntimeData.DataFields[0].ID == 0)
                {
                    KeyFigureManager objKeyFigureManager = new KeyFigureManager();
                    // The figures are decoded as DIWA_5 and read from the E300keyData part of the
                    // result.
                    DIWAKeyFigues objKeyFigureList = objKeyFigureManager.GetDIWAKeyFigures(ecuFileDataObject.RuntimeData.DataFields[0], ProjectTyp.DIWA_5);
                    if (objKeyFigureList.DataIsValid && objKeyFigureList.E300keyData.DataIsValid)
                    {
                        retObj.KeyData.RuntimeVersion = objKeyFigureList.E300keyData.RuntimeVersion;

                        // Runtime versions below 8 mark KeyData invalid and copy no figure. From
                        // version 8 on, each invalid figure clears the flag, but the valid ones
                        // are still copied. Example: version 9 with only TotalMileage invalid
                        // gives every other value and DataIsValid false.
                        if (retObj.KeyData.RuntimeVersion >= 8)
                        {
                            retObj.KeyData.DataIsValid = true;
                            if (objKeyFigureList.E300keyData.AverageSpeedWithStops.DataIsValid)
                                retObj.KeyData.AverageSpeedWithStops = objKeyFigureList.E300keyData.AverageSpeedWithStops.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.AverageSpeedWithoutStops.DataIsValid)
                                retObj.KeyData.AverageSpeedWithoutStops = objKeyFigureList.E300keyData.AverageSpeedWithoutStops.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.AverageSpeedForwardEngaged.DataIsValid)
                                retObj.KeyData.AverageSpeedForwardEngaged = objKeyFigureList.E300keyData.AverageSpeedForwardEngaged.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.AverageTemperatureRetOil.DataIsValid)
                                retObj.KeyData.AverageTemperatureRetarder = objKeyFigureList.E300keyData.AverageTemperatureRetOil.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.AverageTemperatureTransOil.DataIsValid)
                                retObj.KeyData.AverageTemperatureTransmission = objKeyFigureList.E300keyData.AverageTemperatureTransOil.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            // TotalTime is cast to int first and then divided by 3600 and by 10
                            // with integer division: 720000.0 gives 720000, then 200, then 20;
                            // 35999 gives 9, then 0.
                            if (objKeyFigureList.E300keyData.TotalTime.DataIsValid)
                                retObj.KeyData.OperatingHours = (int)objKeyFigureList.E300keyData.TotalTime.ScaledValue / 3600 / 10;
                            else retObj.KeyData.DataIsValid = false;
                            // The fuel and mileage values are truncated toward zero by the cast,
                            // so 1234.9 becomes 1234.
                            if (objKeyFigureList.E300keyData.TotalFuelConsumption.DataIsValid)
                                retObj.KeyData.TotalConsumption = (int)objKeyFigureList.E300keyData.TotalFuelConsumption.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.TotalMileage.DataIsValid)
                                retObj.KeyData.TotalMilage = (int)objKeyFigureList.E300keyData.TotalMileage.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.NumOfStopsPerKm.DataIsValid)
                                retObj.KeyData.NumOfStopsPerKm = objKeyFigureList.E300keyData.NumOfStopsPerKm.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            // RatioDriveToStandstillTime is the source of
                            // RatioCruiseTimeToDriveTime.
                            if (objKeyFigureList.E300keyData.RatioDriveToStandstillTime.DataIsValid)
                                retObj.KeyData.RatioCruiseTimeToDriveTime = objKeyFigureList.E300keyData.RatioDriveToStandstillTime.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.PartOfRetarderBraking.DataIsValid)
                                retObj.KeyData.PartOfRetarderBraking = objKeyFigureList.E300keyData.PartOfRetarderBraking.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                        }
                        else
                        {
                            retObj.KeyData.DataIsValid = false;
                        }
                    }
                }

                #endregion

                #region set common data state

                // The adaption status maps one-to-one onto SmartState. Any status outside the four
                // named cases becomes NotAvailable.
                DIWAAdaptionManager objAdaptionManager = new DIWAAdaptionManager();
                DIWAAdaptionAnalysis objAdaptionAnalysis = objAdaptionManager.GetDIWAAdaptionAnalysis(ecuFileDataObject.AdaptionData);
                switch (objAdaptionAnalysis.Status)
                {
                    case DIWAAdaptionStatus.Error:
                        retObj.AdaptionState = SmartState.Error;
                        break;
                    case DIWAAdaptionStatus.NotAvailable:
                        retObj.AdaptionState = SmartState.NotAvailable;
                        break;
                    case DIWAAdaptionStatus.OK:
                        retObj.AdaptionState = SmartState.OK;
                        break;
                    case DIWAAdaptionStatus.Warning:
                        retObj.AdaptionState = SmartState.Warning;
                        break;
                    default:
                        retObj.AdaptionState = SmartState.NotAvailable;
                        break;
                }

                #endregion

                #region set shift program configuration

                // These request texts are matched exactly against the Request of each entry in
                // SIDData.SIDValues.
                string strLID4Brequest = "21 4B";
                string strLIDBA = "BA 4B";
                string strLIDBB = "BB 4B";
                string strLIDBC = "BC 4B";
                KWP_LIDDataValue objStLID21 = null;
                KWP_LIDDataValue objStLIDBA = null;
                KWP_LIDDataValue objStLIDBB = null;
                KWP_LIDDataValue objStLIDBC = null;

                // Each Find is wrapped on its own, so a null SIDData or SIDValues only leaves that
                // reference null instead of aborting the builder.
                try { objStLID21 = ecuFileDataObject.SIDData.SIDValues.Find(LidValue => LidValue.Request == strLID4Brequest); }
                catch { objStLID21 = null; }
                try { objStLIDBA = ecuFileDataObject.SIDData.SIDValues.Find(LidValue => LidValue.Request == strLIDBA); }
                catch { objStLIDBA = null; }
                try { objStLIDBB = ecuFileDataObject.SIDData.SIDValues.Find(LidValue => LidValue.Request == strLIDBB); }
                catch { objStLIDBB = null; }
                try { objStLIDBC = ecuFileDataObject.SIDData.SIDValues.Find(LidValue => LidValue.Request == strLIDBC); }
                catch { objStLIDBC = null; }

                #region TempFix

                // When the "21 4B" response exists but none of the other three do, fixed responses
                // for all three are created and appended to the source object's SIDValues list.
                // The ECU file object is changed in place, so a second build from the same object
                // finds these entries and skips this block.
                if (objStLID21 != null && objStLIDBA == null && objStLIDBB == null && objStLIDBC == null)
                {
                    objStLIDBA = new KWP_LIDDataValue();
                    objStLIDBA.Request = "BA 4B";
                    objStLIDBA.Response = "FA 4B 20 06 06 06 00 00 00 C0 D5 C0 D5 D5 D5";
                    objStLIDBA.ResponseTyp = KWPResponseTyp.PositiveResponse;

                    objStLIDBB = new KWP_LIDDataValue();
                    objStLIDBB.Request = "BB 4B";
                    objStLIDBB.Response = "FB 4B 01 01 01 01 00 00 00 C0 C0 C0 C0 C0 C0";
                    objStLIDBB.ResponseTyp = KWPResponseTyp.PositiveResponse;

                    objStLIDBC = new KWP_LIDDataValue();
                    objStLIDBC.Request = "BC 4B";
                    objStLIDBC.Response = "FC 4B 3F 06 06 06 64 64 64 D5 D5 D5 D5 D5 D5";
                    objStLIDBC.ResponseTyp = KWPResponseTyp.PositiveResponse;

                    ecuFileDataObject.SIDData.SIDValues.Add(objStLIDBA);
                    ecuFileDataObject.SIDData.SIDValues.Add(objStLIDBB);
                    ecuFileDataObject.SIDData.SIDValues.Add(objStLIDBC);
                }

                #endregion

                // GetDIWASPConfiguration reads SIDData after the additions above, so the added
                // responses take part in its result.
                DIWASPManager objSPManager = new DIWASPManager();
                DIWASPConfiguration objSPConfig = objSPManager.GetDIWASPConfiguration(ecuFileDataObject.SIDData);
                if (objSPConfig.DataIsValid)
                {
                    // For each input state, SP1 to SP6 are tested in order, and each active one
                    // overwrites the number set before it, so the highest active program wins: SP2
                    // and SP5 active gives 5. When none is active, the field keeps its previous
                    // value.
                    if (objSPConfig.ConfigurationGND.SP1 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 1;
                    if (objSPConfig.ConfigurationGND.SP2 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 2;
                    if (objSPConfig.ConfigurationGND.SP3 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 3;
                    if (objSPConfig.ConfigurationGND.SP4 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 4;
                    if (objSPConfig.ConfigurationGND.SP5 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 5;
                    if (objSPConfig.ConfigurationGND.SP6 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 6;

                    if (objSPConfig.ConfigurationOPEN.SP1 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 1;
                    if (objSPConfig.ConfigurationOPEN.SP2 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 2;
                    if (objSPConfig.ConfigurationOPEN.SP3 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 3;
                    if (objSPConfig.ConfigurationOPEN.SP4 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 4;
                    if (objSPConfig.ConfigurationOPEN.SP5 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 5;
                    if (objSPConfig.ConfigurationOPEN.SP6 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 6;

                    if (objSPConfig.ConfigurationV24.SP1 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 1;
                    if (objSPConfig.ConfigurationV24.SP2 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 2;
                    if (objSPConfig.ConfigurationV24.SP3 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 3;
                    if (objSPConfig.ConfigurationV24.SP4 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 4;
                    if (objSPConfig.ConfigurationV24.SP5 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 5;
                    if (objSPConfig.ConfigurationV24.SP6 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 6;

                    // The three known selector positions map to the Smart enum, and any other
                    // position becomes NotAvailable.
                    switch (objSPConfig.SPPosition)
                    {
                        case DIWASPPosition.GND:
                            retObj.SPConfiguration.SPSelectorPosition = SmartSPSelectPositions.GND;
                            break;
                        case DIWASPPosition.OPEN:
                            retObj.SPConfiguration.SPSelectorPosition = SmartSPSelectPositions.Open;
                            break;
                        case DIWASPPosition.V24:
                            retObj.SPConfiguration.SPSelectorPosition = SmartSPSelectPositions.V24;
                            break;
                        default:
                            retObj.SPConfiguration.SPSelectorPosition = SmartSPSelectPositions.NotAvailable;
                            break;
                    }

                    retObj.SPConfiguration.DataIsValid = true;
                }
                else
                {
                    retObj.SPConfiguration.DataIsValid = false;
                }

                #endregion

                #region set GPS (Global Positioning System) data

                // GPS values are copied even when the source flags them invalid. Of the four
                // builders, only the E200 one skips the copy in that case.
                retObj.GPS.DataIsValid = ecuFileDataObject.GPS.DataIsValid;
                retObj.GPS.Latitude = ecuFileDataObject.GPS.Latitude;
                retObj.GPS.Longitude = ecuFileDataObject.GPS.Longitude;
                retObj.GPS.DegreeOfLatitude = ecuFileDataObject.GPS.DegreeOfLatitude;
                retObj.GPS.MinutesOfLatitude = ecuFileDataObject.GPS.MinutesOfLatitude;
                retObj.GPS.SecondsOfLatitude = ecuFileDataObject.GPS.SecondsOfLatitude;
                retObj.GPS.DirectionOfLatitude = ecuFileDataObject.GPS.DirectionOfLatitude;
                retObj.GPS.DegreeOfLongitude = ecuFileDataObject.GPS.DegreeOfLongitude;
                retObj.GPS.MinutesOfLongitude = ecuFileDataObject.GPS.MinutesOfLongitude;
                retObj.GPS.SecondsOfLongitude = ecuFileDataObject.GPS.SecondsOfLongitude;
                retObj.GPS.DirectionOfLongitude = ecuFileDataObject.GPS.DirectionOfLongitude;
                retObj.GPS.GoogleMapsLink = ecuFileDataObject.GPS.GoogleMapsLink;

                #endregion

                #region calcualte vehicle state

                // The vehicle state takes the worse of the adaption and event states, with Error
                // above Warning above OK. OK needs both states to be OK. Every other case ends in
                // NotAvailable, for example adaption OK with event state NotAvailable.
                if ((retObj.AdaptionState == SmartState.Error) || (retObj.EventMemory.EventState == SmartState.Error))
                {
                    retObj.VehicleState = SmartState.Error;
                }
                else if ((retObj.AdaptionState == SmartState.Warning) || (retObj.EventMemory.EventState == SmartState.Warning))
                {
                    retObj.VehicleState = SmartState.Warning;
                }
                else if ((retObj.AdaptionState == SmartState.OK) && (retObj.EventMemory.EventState == SmartState.OK))
                {
                    retObj.VehicleState = SmartState.OK;
                }
                else if ((retObj.AdaptionState == SmartState.NotAvailable) || (retObj.EventMemory.EventState == SmartState.NotAvailable))
                {
                    retObj.VehicleState = SmartState.NotAvailable;
                }
                else
                {
                    retObj.VehicleState = SmartState.NotAvailable;
                }

                #endregion

                #region set mail flag for dependend events

                // With valid event memory, an Error in either state sets the emergency flag. The
                // flag is never cleared, so an earlier setting from early warnings survives.
                if (retObj.EventMemory.DataIsValid)
                {
                    if ((retObj.AdaptionState == SmartState.Error) || (retObj.EventMemory.EventState == SmartState.Error))
                    {
                        retObj.EmergencyMailFlag = true;
                    }
                }

                #endregion

                #endregion

                // DataIsValid is set only when the whole build ran without an exception.
                retObj.DataIsValid = true;
                return retObj;
            }
            catch
            {
                // Everything gathered so far is dropped, and the caller gets a fresh object.
                return new SmartDIWAData();
            }
        }

        #endregion

        #region DIWA.5.Hybrid

        /// <summary>
        /// Gets the Smart.NET relevant data for an DIWA.5 ecu file
        /// </summary>
        /// <param name="ecuFileDataObject"></param>
        /// <returns></returns>
        private SmartDIWAData GetDIWAHybridData(KWP_DIWA5H_ECUFile ecuFileDataObject)
        {
            // Builds the summary for a DIWA.5 hybrid file. The steps, their order and the DIWA_5
            // and E300_1 arguments are the same as in GetDIWA5Data. The adaption analysis comes
            // back as DIWA5HybridAdaptionAnalysis but is read only through its Status. Any
            // exception yields a fresh, empty SmartDIWAData.
            try
            {
                SmartDIWAData retObj = new SmartDIWAData();
                // This list is the field separator argument for both event text lookups in the
                // loop below.
                List<string> objFieldseperator = new List<string>();
                objFieldseperator.Add("|");

                #region copy common members from ecu file data object

                retObj.FilenameECUFile = ecuFileDataObject.BasicFilename;
                retObj.PathECUFile = ecuFileDataObject.BasicPath;
                retObj.FullFilenameECUFile = ecuFileDataObject.FullPath;
                // DateTime stays at DateTime.MinValue and is not filled from the file.
                retObj.DateTime = new System.DateTime(0);
                retObj.ProjectTyp = ecuFileDataObject.ProjectTyp;

                #endregion

                #region set common datas

                #region set data declared SmartBoxinformation

                retObj.SmartBoxInfoData.DataIsValid = ecuFileDataObject.SmartBoxInfoData.DataIsValid;
                // When the source box data is invalid, none of these fields is copied, and the
                // Platform check below runs on the new object's default.
                if (retObj.SmartBoxInfoData.DataIsValid)
                {
                    retObj.SmartBoxInfoData.Axle = ecuFileDataObject.SmartBoxInfoData.Axle;
                    retObj.SmartBoxInfoData.DynamicTyreRadius = ecuFileDataObject.SmartBoxInfoData.DynamicTyreRadius;
                    retObj.SmartBoxInfoData.ErrorCode = ecuFileDataObject.SmartBoxInfoData.ErrorCode;
                    retObj.SmartBoxInfoData.VehicleName = ecuFileDataObject.SmartBoxInfoData.VehicleName;
                    retObj.SmartBoxInfoData.Version = ecuFileDataObject.SmartBoxInfoData.Version;
                    retObj.SmartBoxInfoData.VIN = ecuFileDataObject.SmartBoxInfoData.VIN;
                    // This value is cut to whole thousands just below, unless it is a sentinel:
                    // 98765 gives 98.
                    retObj.SmartBoxInfoData.Mileage = ecuFileDataObject.SmartBoxInfoData.Mileage;
                    retObj.SmartBoxInfoData.Platform = ecuFileDataObject.SmartBoxInfoData.Platform;

                    //changes mileage to km
                    if ((retObj.SmartBoxInfoData.Mileage != Constants.i32NotAvailable) && (retObj.SmartBoxInfoData.Mileage != Constants.i32Error))
                        retObj.SmartBoxInfoData.Mileage = retObj.SmartBoxInfoData.Mileage / 1000;
                }

                //ensures that platform always has a value
                if ((retObj.SmartBoxInfoData.Platform == Constants.strNotAvailable) || (retObj.SmartBoxInfoData.Platform == Constants.strError))
                    retObj.SmartBoxInfoData.Platform = "1"; //zenririx

                #endregion

                #region set the data for export

                // The partner chosen here also decides the language of the localized event texts
                // below, so it has to be set first.
                retObj.SmartDataExport.PartnerSystem = GetSystemPlatform(retObj.SmartBoxInfoData.Platform);

                #endregion

                #region set data declared in event memory

                // Event counts and entries are copied only when the source marks its event memory
                // valid; otherwise EventList stays as created and EventState keeps its default.
                if (ecuFileDataObject.EventMemory.DataIsValid)
                {
                    retObj.EventMemory.NrOfCurrentNotes = ecuFileDataObject.EventMemory.NumberOfNotes;
                    retObj.EventMemory.NrOfCurrentFaults = ecuFileDataObject.EventMemory.NumberOfFaults;
                    retObj.EventMemory.NrOfCurrentEvents = ecuFileDataObject.EventMemory.NumberOfEvents;
                    retObj.EventMemory.NrOfCurrentErrors = ecuFileDataObject.EventMemory.NumberOfErrors;
                    retObj.EventMemory.NrOfCurrentEarlyWarnings = ecuFileDataObject.EventMemory.NumberOfEarlyWarnings;
                    retObj.EventMemory.IsFilterActive = false;

                    EventINIManager objEventINIManager = new EventINIManager(LanguageCodesControl.english);
                    // The second manager uses the partner language, which is German unless the
                    // platform was "2".
                    EventINIManager objChanelEventINIManager = new EventINIManager(GetSystemLanguage(retObj.SmartDataExport.PartnerSystem));
                    // NumberOfEvents bounds the loop, so ArrayOfEvents needs at least that many
                    // rows or the builder aborts into its catch.
                    for (int intEvent = 0; intEvent < ecuFileDataObject.EventMemory.NumberOfEvents; intEvent++)
                    {
                        SmartEventMemEntrie objEvent = new SmartEventMemEntrie();
                        // Column 2 is the high byte and column 3 the low byte of the event number:
                        // 0x01 and 0xFF give 1 * 256 + 255 = 511.
                        EventINIDesciprtionData enEventData = objEventINIManager.GetEventINIData(((int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 2] * 256) + (int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 3], ECUHardwareTyp.E300_1, ProjectTyp.DIWA_5, Constants.strError, objFieldseperator);
                        EventINIDesciprtionData localEventData = objChanelEventINIManager.GetEventINIData(((int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 2] * 256) + (int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 3], ECUHardwareTyp.E300_1, ProjectTyp.DIWA_5, Constants.strError, objFieldseperator);

                        objEvent.EventCode = enEventData.FaultCodeHex;
                        objEvent.EventPriority = (int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 5];
                        // The threshold 96 splits inactive from active: 97 counts as active, 12 as
                        // inactive.
                        if (ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 1] < 96)
                            objEvent.EventIsActive = false;
                        else
                            objEvent.EventIsActive = true;
                        objEvent.EventLocationEN = enEventData.FaultLocation;
                        objEvent.EventLocationOS = localEventData.FaultLocation;
                        objEvent.EventTypEN = enEventData.FaultType;
                        objEvent.EventTypOS = localEventData.FaultType;
                        objEvent.EventCounter = (int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 7];

                        retObj.EventMemory.EventList.Add(objEvent);
                    }

                    // Only the first NrOfCurrentErrors rows are scanned for priority 1, whatever
                    // kind of event those rows hold. Example: three errors with priorities 2, 2
                    // and 2 give Warning.
                    if (retObj.EventMemory.NrOfCurrentErrors > 0)
                    {
                        retObj.EventMemory.EventState = SmartState.Warning;
                        for (int nrOfErrors = 0; nrOfErrors < retObj.EventMemory.NrOfCurrentErrors; nrOfErrors++)
                        {
                            if (ecuFileDataObject.EventMemory.ArrayOfEvents[nrOfErrors, 5] == 1)
                                retObj.EventMemory.EventState = SmartState.Error;
                        }
                    }
                    else if (retObj.EventMemory.NrOfCurrentFaults > 0)
                    {
                        retObj.EventMemory.EventState = SmartState.Warning;
                    }
                    else if (retObj.EventMemory.NrOfCurrentEarlyWarnings > 0)
                    {
                        retObj.EventMemory.EventState = SmartState.Warning;
                        // Early warnings raise the mail flag even without any Error.
                        retObj.EmergencyMailFlag = true;
                    }
                    else
                    {
                        retObj.EventMemory.EventState = SmartState.OK;
                    }

                    // The event memory is marked valid only after all entries and the state have
                    // been set.
                    retObj.EventMemory.DataIsValid = true;
                }

                #endregion

                #region set data declared in identification

                // The versions are always copied when identification is valid. The serial number
                // and the customer fields depend on further sources below.
                if (ecuFileDataObject.IdentificationData.DataIsValid)
                {
                    retObj.Identification.Transmission = ecuFileDataObject.IdentificationData.ComponentTransmissionVersion;
                    retObj.Identification.Software = ecuFileDataObject.IdentificationData.SoftwareVersion;
                    retObj.Identification.Hardware = ecuFileDataObject.IdentificationData.HardwareVersion;
                    retObj.Identification.DataSet = ecuFileDataObject.IdentificationData.DataSetVersion;
                    if (ecuFileDataObject.IdentificationDataScalingList.DataIsValid)
                    {
                        // A missing "8C" entry leaves ECUIdentification at its default.
                        KWP_IdentDataScalingValue objECUserialnumber = ecuFileDataObject.IdentificationDataScalingList.ScalingList.Find(Item => Item.Identifier == "8C");
                        if (objECUserialnumber != null)
                            retObj.Identification.ECUIdentification = objECUserialnumber.strValue;
                    }

                    if (ecuFileDataObject.ServiceData.DataIsValid)
                    {
                        ServiceDataManager objDataMan = new ServiceDataManager();
                        // Service data is parsed from the raw content each time a summary is
                        // built; no parsed result is kept between calls.
                        ServiceData objSerData = objDataMan.GetServiceData(ecuFileDataObject.ServiceData.ServiceData);
                        if (objSerData.DataIsValid)
                        {
                            //sets the vehicle identification number
                            ServiceDataItem objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.VehicleVIN);
                            if (objServiceDataFiel != null)
                                retObj.Identification.VIN = objServiceDataFiel.Value;
                            //sets the gprs number
                            objServiceDataFiel = null;
                            objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.ServiceGPRSModem);
                            if (objServiceDataFiel != null)
                                retObj.Identification.GPRSTelNr = objServiceDataFiel.Value;
                            //sets the operator nam
                            objServiceDataFiel = null;
                            objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.Customer);
                            if (objServiceDataFiel != null)
                                retObj.Identification.Operator = objServiceDataFiel.Value;
                            //sets the bus number
                            objServiceDataFiel = null;
                            objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.CustomerBusNr);
                            if (objServiceDataFiel != null)
                                retObj.Identification.BusNr = objServiceDataFiel.Value;
                            //sets the operator registration number
                            objServiceDataFiel = null;
                            objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.CustomerRegistrationNr);
                            if (objServiceDataFiel != null)
                                retObj.Identification.RegistrationNr = objServiceDataFiel.Value;
                        }
                    }

                    // Identification is flagged valid here even if neither the scaling list nor
                    // the service data contributed anything.
                    retObj.Identification.DataIsValid = true;
                }

                #endregion

                #region set data declared in runtime data

                // Only DataFields[0] with ID 0 is used. An empty DataFields under a valid
                // RuntimeData throws, which ends the build in the catch.
                if (ecuFileDataObject.RuntimeData.DataIsValid && ecuFileDataObject.RuntimeData.DataFields[0].DataIsValid && ecuFileDataObject.RuntimeData.DataFields[0].ID == 0)
                {
                    KeyFigureManager objKeyFigureManager = new KeyFigureManager();
                    DIWAKeyFigues objKeyFigureList = objKeyFigureManager.GetDIWAKeyFigures(ecuFileDataObject.RuntimeData.DataFields[0], ProjectTyp.DIWA_5);
                    if (objKeyFigureList.DataIsValid && objKeyFigureList.E300keyData.DataIsValid)
                    {
                        retObj.KeyData.RuntimeVersion = objKeyFigureList.E300keyData.RuntimeVersion;

                        // A runtime version of 7 or less leaves every key figure at its default
                        // and marks KeyData invalid.
                        if (retObj.KeyData.RuntimeVersion >= 8)
                        {
                            retObj.KeyData.DataIsValid = true;
                            if (objKeyFigureList.E300keyData.AverageSpeedWithStops.DataIsValid)
                                retObj.KeyData.AverageSpeedWithStops = objKeyFigureList.E300keyData.AverageSpeedWithStops.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.AverageSpeedWithoutStops.DataIsValid)
                                retObj.KeyData.AverageSpeedWithoutStops = objKeyFigureList.E300keyData.AverageSpeedWithoutStops.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.AverageSpeedForwardEngaged.DataIsValid)
                                retObj.KeyData.AverageSpeedForwardEngaged = objKeyFigureList.E300keyData.AverageSpeedForwardEngaged.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.AverageTemperatureRetOil.DataIsValid)
                                retObj.KeyData.AverageTemperatureRetarder = objKeyFigureList.E300keyData.AverageTemperatureRetOil.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.AverageTemperatureTransOil.DataIsValid)
                                retObj.KeyData.AverageTemperatureTransmission = objKeyFigureList.E300keyData.AverageTemperatureTransOil.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            // The cast happens before the divisions: 36000.0 gives 36000, then 10,
                            // then 1; 3599 gives 0.
                            if (objKeyFigureList.E300keyData.TotalTime.DataIsValid)
                                retObj.KeyData.OperatingHours = (int)objKeyFigureList.E300keyData.TotalTime.ScaledValue / 3600 / 10;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.TotalFuelConsumption.DataIsValid)
                                retObj.KeyData.TotalConsumption = (int)objKeyFigureList.E300keyData.TotalFuelConsumption.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.TotalMileage.DataIsValid)
                                retObj.KeyData.TotalMilage = (int)objKeyFigureList.E300keyData.TotalMileage.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.NumOfStopsPerKm.DataIsValid)
                                retObj.KeyData.NumOfStopsPerKm = objKeyFigureList.E300keyData.NumOfStopsPerKm.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.RatioDriveToStandstillTime.DataIsValid)
                                retObj.KeyData.RatioCruiseTimeToDriveTime = objKeyFigureList.E300keyData.RatioDriveToStandstillTime.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                            if (objKeyFigureList.E300keyData.PartOfRetarderBraking.DataIsValid)
                                retObj.KeyData.PartOfRetarderBraking = objKeyFigureList.E300keyData.PartOfRetarderBraking.ScaledValue;
                            else retObj.KeyData.DataIsValid = false;
                        }
                        else
                        {
                            retObj.KeyData.DataIsValid = false;
                        }
                    }
                }

                #endregion

                #region set common data state

                DIWAAdaptionManager objAdaptionManager = new DIWAAdaptionManager();
                // Only Status is read, and it maps onto SmartState the same way as for DIWA.5
                // files.
                DIWA5HybridAdaptionAnalysis objAdaptionAnalysis = objAdaptionManager.GetDIWAAdaptionAnalysis(ecuFileDataObject.AdaptionData);
                switch (objAdaptionAnalysis.Status)
                {
                    case DIWAAdaptionStatus.Error:
                        retObj.AdaptionState = SmartState.Error;
                        break;
                    case DIWAAdaptionStatus.NotAvailable:
                        retObj.AdaptionState = SmartState.NotAvailable;
                        break;
                    case DIWAAdaptionStatus.OK:
                        retObj.AdaptionState = SmartState.OK;
                        break;
                    case DIWAAdaptionStatus.Warning:
                        retObj.AdaptionState = SmartState.Warning;
                        break;
                    default:
                        retObj.AdaptionState = SmartState.NotAvailable;
                        break;
                }

                #endregion

                #region set shift program configuration

                string strLID4Brequest = "21 4B";
                string strLIDBA = "BA 4B";
                string strLIDBB = "BB 4B";
                string strLIDBC = "BC 4B";
                KWP_LIDDataValue objStLID21 = null;
                KWP_LIDDataValue objStLIDBA = null;
                KWP_LIDDataValue objStLIDBB = null;
                KWP_LIDDataValue objStLIDBC = null;

                // A null SIDData or SIDValues makes each Find throw, and its catch leaves that
                // reference null.
                try { objStLID21 = ecuFileDataObject.SIDData.SIDValues.Find(LidValue => LidValue.Request == strLID4Brequest); }
                catch { objStLID21 = null; }
                try { objStLIDBA = ecuFileDataObject.SIDData.SIDValues.Find(LidValue => LidValue.Request == strLIDBA); }
                catch { objStLIDBA = null; }
                try { objStLIDBB = ecuFileDataObject.SIDData.SIDValues.Find(LidValue => LidValue.Request == strLIDBB); }
                catch { objStLIDBB = null; }
                try { objStLIDBC = ecuFileDataObject.SIDData.SIDValues.Find(LidValue => LidValue.Request == strLIDBC); }
                catch { objStLIDBC = null; }

                #region TempFix

                // The three added responses are appended to the source file object itself, not to
                // a copy made here, so they stay in its SIDValues after this method returns.
                if (objStLID21 != null && objStLIDBA == null && objStLIDBB == null && objStLIDBC == null)
                {
                    objStLIDBA = new KWP_LIDDataValue();
                    objStLIDBA.Request = "BA 4B";
                    objStLIDBA.Response = "FA 4B 20 06 06 06 00 00 00 C0 D5 C0 D5 D5 D5";
                    objStLIDBA.ResponseTyp = KWPResponseTyp.PositiveResponse;

                    objStLIDBB = new KWP_LIDDataValue();
                    objStLIDBB.Request = "BB 4B";
                    objStLIDBB.Response = "FB 4B 01 01 01 01 00 00 00 C0 C0 C0 C0 C0 C0";
                    objStLIDBB.ResponseTyp = KWPResponseTyp.PositiveResponse;

                    objStLIDBC = new KWP_LIDDataValue();
                    objStLIDBC.Request = "BC 4B";
                    objStLIDBC.Response = "FC 4B 3F 06 06 06 64 64 64 D5 D5 D5 D5 D5 D5";
                    objStLIDBC.ResponseTyp = KWPResponseTyp.PositiveResponse;

                    ecuFileDataObject.SIDData.SIDValues.Add(objStLIDBA);
                    ecuFileDataObject.SIDData.SIDValues.Add(objStLIDBB);
                    ecuFileDataObject.SIDData.SIDValues.Add(objStLIDBC);
                }

                #endregion

                DIWASPManager objSPManager = new DIWASPManager();
                // The configuration manager sees the list with any responses added above.
                DIWASPConfiguration objSPConfig = objSPManager.GetDIWASPConfiguration(ecuFileDataObject.SIDData);
                if (objSPConfig.DataIsValid)
                {
                    // Later switches overwrite earlier ones, so the number kept is that of the
                    // last active program, from SP1 up to SP6.
                    if (objSPConfig.ConfigurationGND.SP1 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 1;
                    if (objSPConfig.ConfigurationGND.SP2 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 2;
                    if (objSPConfig.ConfigurationGND.SP3 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 3;
                    if (objSPConfig.ConfigurationGND.SP4 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 4;
                    if (objSPConfig.ConfigurationGND.SP5 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 5;
                    if (objSPConfig.ConfigurationGND.SP6 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 6;

                    if (objSPConfig.ConfigurationOPEN.SP1 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 1;
                    if (objSPConfig.ConfigurationOPEN.SP2 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 2;
                    if (objSPConfig.ConfigurationOPEN.SP3 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 3;
                    if (objSPConfig.ConfigurationOPEN.SP4 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 4;
                    if (objSPConfig.ConfigurationOPEN.SP5 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 5;
                    if (objSPConfig.ConfigurationOPEN.SP6 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 6;

                    if (objSPConfig.ConfigurationV24.SP1 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 1;
                    if (objSPConfig.ConfigurationV24.SP2 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 2;
                    if (objSPConfig.ConfigurationV24.SP3 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 3;
                    if (objSPConfig.ConfigurationV24.SP4 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 4;
                    if (objSPConfig.ConfigurationV24.SP5 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 5;
                    if (objSPConfig.ConfigurationV24.SP6 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 6;

                    // Positions other than GND, OPEN and V24 give NotAvailable.
                    switch (objSPConfig.SPPosition)
                    {
                        case DIWASPPosition.GND:
                            retObj.SPConfiguration.SPSelectorPosition = SmartSPSelectPositions.GND;
                            break;
                        case DIWASPPosition.OPEN:
                            retObj.SPConfiguration.SPSelectorPosition = SmartSPSelectPositions.Open;
                            break;
                        case DIWASPPosition.V24:
                            retObj.SPConfiguration.SPSelectorPosition = SmartSPSelectPositions.V24;
                            break;
                        default:
                            retObj.SPConfiguration.SPSelectorPosition = SmartSPSelectPositions.NotAvailable;
                            break;
                    }

                    retObj.SPConfiguration.DataIsValid = true;
                }
                else
                {
                    retObj.SPConfiguration.DataIsValid = false;
                }

                #endregion

                #region set GPS (Global Positioning System) data

                // Every GPS field is copied whatever the source validity flag says, so the export
                // sees the raw values.
                retObj.GPS.DataIsValid = ecuFileDataObject.GPS.DataIsValid;
                retObj.GPS.Latitude = ecuFileDataObject.GPS.Latitude;
                retObj.GPS.Longitude = ecuFileDataObject.GPS.Longitude;
                retObj.GPS.DegreeOfLatitude = ecuFileDataObject.GPS.DegreeOfLatitude;
                retObj.GPS.MinutesOfLatitude = ecuFileDataObject.GPS.MinutesOfLatitude;
                retObj.GPS.SecondsOfLatitude = ecuFileDataObject.GPS.SecondsOfLatitude;
                retObj.GPS.DirectionOfLatitude = ecuFileDataObject.GPS.DirectionOfLatitude;
                retObj.GPS.DegreeOfLongitude = ecuFileDataObject.GPS.DegreeOfLongitude;
                retObj.GPS.MinutesOfLongitude = ecuFileDataObject.GPS.MinutesOfLongitude;
                retObj.GPS.SecondsOfLongitude = ecuFileDataObject.GPS.SecondsOfLongitude;
                retObj.GPS.DirectionOfLongitude = ecuFileDataObject.GPS.DirectionOfLongitude;
                retObj.GPS.GoogleMapsLink = ecuFileDataObject.GPS.GoogleMapsLink;

                #endregion

                #region calcualte vehicle state

                // A single Error in either the adaption or the event state makes the whole vehicle
                // Error; two OK states are needed for OK.
                if ((retObj.AdaptionState == SmartState.Error) || (retObj.EventMemory.EventState == SmartState.Error))
                {
                    retObj.VehicleState = SmartState.Error;
                }
                else if ((retObj.AdaptionState == SmartState.Warning) || (retObj.EventMemory.EventState == SmartState.Warning))
                {
                    retObj.VehicleState = SmartState.Warning;
                }
                else if ((retObj.AdaptionState == SmartState.OK) && (retObj.EventMemory.EventState == SmartState.OK))
                {
                    retObj.VehicleState = SmartState.OK;
                }
                else if ((retObj.AdaptionState == SmartState.NotAvailable) || (retObj.EventMemory.EventState == SmartState.NotAvailable))
                {
                    retObj.VehicleState = SmartState.NotAvailable;
                }
                else
                {
                    retObj.VehicleState = SmartState.NotAvailable;
                }

                #endregion

                #region set mail flag for dependend events

                // The mail flag depends on event memory validity. With invalid event memory, even
                // an adaption Error does not set it here.
                if (retObj.EventMemory.DataIsValid)
                {
                    if ((retObj.AdaptionState == SmartState.Error) || (retObj.EventMemory.EventState == SmartState.Error))
                    {
                        retObj.EmergencyMailFlag = true;
                    }
                }

                #endregion

                #endregion

                // Reaching this line means every section completed.
                retObj.DataIsValid = true;
                return retObj;
            }
            catch
            {
                // Returns a fresh object, like the other DIWA.5-type builders.
                return new SmartDIWAData();
            }
        }

        #endregion

        #region DIWA.3 E310

        /// <summary>
        /// Gets the Smart.NET relevant data for an DIWA.3 E310 ecu file
        /// </summary>
        /// <param name="ecuFileDataObject"></param>
        /// <returns></returns>
        private SmartDIWAData GetDIWA3E310Data(KWP_DIWA3_E310_ECUFile ecuFileDataObject)
        {
            // Builds the summary for a DIWA.3 E310 file with the same steps as the DIWA.5
            // builders, including the DIWA_5 and E300_1 lookup arguments. The one difference is in
            // the key figures: there is no minimum runtime version. Any exception yields a fresh,
            // empty SmartDIWAData.
            try
            {
                SmartDIWAData retObj = new SmartDIWAData();
                // This list is the separator argument for both event lookups.
                List<string> objFieldseperator = new List<string>();
                objFieldseperator.Add("|");

                #region copy common members from ecu file data object

                retObj.FilenameECUFile = ecuFileDataObject.BasicFilename;
                retObj.PathECUFile = ecuFileDataObject.BasicPath;
                retObj.FullFilenameECUFile = ecuFileDataObject.FullPath;
                // The DateTime is the minimum value, as in the other builders.
                retObj.DateTime = new System.DateTime(0);
                retObj.ProjectTyp = ecuFileDataObject.ProjectTyp;

                #endregion

                #region set common datas

                #region set data declared SmartBoxinformation

                retObj.SmartBoxInfoData.DataIsValid = ecuFileDataObject.SmartBoxInfoData.DataIsValid;
                // Box data is copied only when valid; the mileage is then reduced with integer
                // division by 1000 unless it is a sentinel.
                if (retObj.SmartBoxInfoData.DataIsValid)
                {
                    retObj.SmartBoxInfoData.Axle = ecuFileDataObject.SmartBoxInfoData.Axle;
                    retObj.SmartBoxInfoData.DynamicTyreRadius = ecuFileDataObject.SmartBoxInfoData.DynamicTyreRadius;
                    retObj.SmartBoxInfoData.ErrorCode = ecuFileDataObject.SmartBoxInfoData.ErrorCode;
                    retObj.SmartBoxInfoData.VehicleName = ecuFileDataObject.SmartBoxInfoData.VehicleName;
                    retObj.SmartBoxInfoData.Version = ecuFileDataObject.SmartBoxInfoData.Version;
                    retObj.SmartBoxInfoData.VIN = ecuFileDataObject.SmartBoxInfoData.VIN;
                    retObj.SmartBoxInfoData.Mileage = ecuFileDataObject.SmartBoxInfoData.Mileage;
                    retObj.SmartBoxInfoData.Platform = ecuFileDataObject.SmartBoxInfoData.Platform;

                    //changes mileage to km
                    if ((retObj.SmartBoxInfoData.Mileage != Constants.i32NotAvailable) && (retObj.SmartBoxInfoData.Mileage != Constants.i32Error))
                        retObj.SmartBoxInfoData.Mileage = retObj.SmartBoxInfoData.Mileage / 1000;
                }

                //ensures that platform always has a value
                if ((retObj.SmartBoxInfoData.Platform == Constants.strNotAvailable) || (retObj.SmartBoxInfoData.Platform == Constants.strError))
                    retObj.SmartBoxInfoData.Platform = "1"; //zenririx

                #endregion

                #region set the data for export

                // GetSystemPlatform returns the platform "2" partner only for "2" after trimming.
                // Every other value, including the "1" default set above, gives the default
                // partner.
                retObj.SmartDataExport.PartnerSystem = GetSystemPlatform(retObj.SmartBoxInfoData.Platform);

                #endregion

                #region set data declared in event memory

                // The event memory is read from the same ArrayOfEvents layout as in the DIWA.5
                // builders: code bytes in columns 2 and 3, state in column 1, priority in column 5
                // and counter in column 7.
                if (ecuFileDataObject.EventMemory.DataIsValid)
                {
                    retObj.EventMemory.NrOfCurrentNotes = ecuFileDataObject.EventMemory.NumberOfNotes;
                    retObj.EventMemory.NrOfCurrentFaults = ecuFileDataObject.EventMemory.NumberOfFaults;
                    retObj.EventMemory.NrOfCurrentEvents = ecuFileDataObject.EventMemory.NumberOfEvents;
                    retObj.EventMemory.NrOfCurrentErrors = ecuFileDataObject.EventMemory.NumberOfErrors;
                    retObj.EventMemory.NrOfCurrentEarlyWarnings = ecuFileDataObject.EventMemory.NumberOfEarlyWarnings;
                    retObj.EventMemory.IsFilterActive = false;

                    EventINIManager objEventINIManager = new EventINIManager(LanguageCodesControl.english);
                    EventINIManager objChanelEventINIManager = new EventINIManager(GetSystemLanguage(retObj.SmartDataExport.PartnerSystem));
                    // The loop trusts NumberOfEvents as the row count of ArrayOfEvents.
                    for (int intEvent = 0; intEvent < ecuFileDataObject.EventMemory.NumberOfEvents; intEvent++)
                    {
                        SmartEventMemEntrie objEvent = new SmartEventMemEntrie();
                        // Example event number: columns 2 and 3 holding 0x00 and 0x2A give 42.
                        EventINIDesciprtionData enEventData = objEventINIManager.GetEventINIData(((int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 2] * 256) + (int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 3], ECUHardwareTyp.E300_1, ProjectTyp.DIWA_5, Constants.strError, objFieldseperator);
                        EventINIDesciprtionData localEventData = objChanelEventINIManager.GetEventINIData(((int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 2] * 256) + (int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 3], ECUHardwareTyp.E300_1, ProjectTyp.DIWA_5, Constants.strError, objFieldseperator);

                        objEvent.EventCode = enEventData.FaultCodeHex;
                        objEvent.EventPriority = (int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 5];
                        // A column-1 value of 96 or more marks the entry active.
                        if (ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 1] < 96)
                            objEvent.EventIsActive = false;
                        else
                            objEvent.EventIsActive = true;
                        objEvent.EventLocationEN = enEventData.FaultLocation;
                        objEvent.EventLocationOS = localEventData.FaultLocation;
                        objEvent.EventTypEN = enEventData.FaultType;
                        objEvent.EventTypOS = localEventData.FaultType;
                        objEvent.EventCounter = (int)ecuFileDataObject.EventMemory.ArrayOfEvents[intEvent, 7];
                        
                        retObj.EventMemory.EventList.Add(objEvent);
                    }

                    // Errors take precedence over faults and early warnings. A priority 1 in
                    // column 5 among the first NrOfCurrentErrors rows raises the state to Error.
                    if (retObj.EventMemory.NrOfCurrentErrors > 0)
                    {
                        retObj.EventMemory.EventState = SmartState.Warning;
                        for (int nrOfErrors = 0; nrOfErrors < retObj.EventMemory.NrOfCurrentErrors; nrOfErrors++)
                        {
                            if (ecuFileDataObject.EventMemory.ArrayOfEvents[nrOfErrors, 5] == 1)
                                retObj.EventMemory.EventState = SmartState.Error;
                        }
                    }
                    else if (retObj.EventMemory.NrOfCurrentFaults > 0)
                    {
                        retObj.EventMemory.EventState = SmartState.Warning;
                    }
                    else if (retObj.EventMemory.NrOfCurrentEarlyWarnings > 0)
                    {
                        retObj.EventMemory.EventState = SmartState.Warning;
                        // Early warnings set the mail flag directly in this branch.
                        retObj.EmergencyMailFlag = true;
                    }
                    else
                    {
                        retObj.EventMemory.EventState = SmartState.OK;
                    }

                    retObj.EventMemory.DataIsValid = true;
                }

                #endregion

                #region set data declared in identification

                // Identification is filled the same way as for DIWA.5, including the "8C" serial
                // lookup and the five service-data fields.
                if (ecuFileDataObject.IdentificationData.DataIsValid)
                {
                    retObj.Identification.Transmission = ecuFileDataObject.IdentificationData.ComponentTransmissionVersion;
                    retObj.Identification.Software = ecuFileDataObject.IdentificationData.SoftwareVersion;
                    retObj.Identification.Hardware = ecuFileDataObject.IdentificationData.HardwareVersion;
                    retObj.Identification.DataSet = ecuFileDataObject.IdentificationData.DataSetVersion;
                    if (ecuFileDataObject.IdentificationDataScalingList.DataIsValid)
                    {
                        KWP_IdentDataScalingValue objECUserialnumber = ecuFileDataObject.IdentificationDataScalingList.ScalingList.Find(Item => Item.Identifier == "8C");
                        if (objECUserialnumber != null)
                            retObj.Identification.ECUIdentification = objECUserialnumber.strValue;
                    }

                    if (ecuFileDataObject.ServiceData.DataIsValid)
                    {
                        ServiceDataManager objDataMan = new ServiceDataManager();
                        // If the parsed service data is not valid, none of the customer fields are
                        // set.
                        ServiceData objSerData = objDataMan.GetServiceData(ecuFileDataObject.ServiceData.ServiceData);
                        if (objSerData.DataIsValid)
                        {
                            //sets the vehicle identification number
                            ServiceDataItem objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.VehicleVIN);
                            if (objServiceDataFiel != null)
                                retObj.Identification.VIN = objServiceDataFiel.Value;
                            //sets the gprs number
                            objServiceDataFiel = null;
                            objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.ServiceGPRSModem);
                            if (objServiceDataFiel != null)
                                retObj.Identification.GPRSTelNr = objServiceDataFiel.Value;
                            //sets the operator nam
                            objServiceDataFiel = null;
                            objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.Customer);
                            if (objServiceDataFiel != null)
                                retObj.Identification.Operator = objServiceDataFiel.Value;
                            //sets the bus number
                            objServiceDataFiel = null;
                            objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.CustomerBusNr);
                            if (objServiceDataFiel != null)
                                retObj.Identification.BusNr = objServiceDataFiel.Value;
                            //sets the operator registration number
                            objServiceDataFiel = null;
                            objServiceDataFiel = objSerData.Data.Find(Item => Item.Field == ServiceFields.CustomerRegistrationNr);
                            if (objServiceDataFiel != null)
                                retObj.Identification.RegistrationNr = objServiceDataFiel.Value;
                        }
                    }

                    retObj.Identification.DataIsValid = true;
                }

                #endregion

                #region set data declared in runtime data

                // As in the DIWA.5 builders, only a valid first runtime data field with ID 0 is
                // decoded, and an empty DataFields list throws into the catch.
                if (ecuFileDataObject.RuntimeData.DataIsValid && ecuFileDataObject.RuntimeData.DataFields[0].DataIsValid && ecuFileDataObject.RuntimeData.DataFields[0].ID == 0)
                {
                    KeyFigureManager objKeyFigureManager = new KeyFigureManager();
                    DIWAKeyFigues objKeyFigureList = objKeyFigureManager.GetDIWAKeyFigures(ecuFileDataObject.RuntimeData.DataFields[0], ProjectTyp.DIWA_5);
                    if (objKeyFigureList.DataIsValid && objKeyFigureList.E300keyData.DataIsValid)
                    {
                        // With no minimum runtime version, DataIsValid starts true and any invalid
                        // figure clears it, while the valid figures are still copied.
                        // RuntimeVersion is copied after the figures, at the end of this block.
                        retObj.KeyData.DataIsValid = true;

                        if (objKeyFigureList.E300keyData.AverageSpeedWithStops.DataIsValid)
                        {
                            retObj.KeyData.AverageSpeedWithStops = objKeyFigureList.E300keyData.AverageSpeedWithStops.ScaledValue;
                        }
                        else
                        {
                            retObj.KeyData.DataIsValid = false;
                        }

                        if (objKeyFigureList.E300keyData.AverageSpeedWithoutStops.DataIsValid)
                        {
                            retObj.KeyData.AverageSpeedWithoutStops = objKeyFigureList.E300keyData.AverageSpeedWithoutStops.ScaledValue;
                        }
                        else
                        {
                            retObj.KeyData.DataIsValid = false;
                        }

                        if (objKeyFigureList.E300keyData.AverageSpeedForwardEngaged.DataIsValid)
                        {
                            retObj.KeyData.AverageSpeedForwardEngaged = objKeyFigureList.E300keyData.AverageSpeedForwardEngaged.ScaledValue;
                        }
                        else
                        {
                            retObj.KeyData.DataIsValid = false;
                        }

                        if (objKeyFigureList.E300keyData.AverageTemperatureRetOil.DataIsValid)
                        {
                            retObj.KeyData.AverageTemperatureRetarder = objKeyFigureList.E300keyData.AverageTemperatureRetOil.ScaledValue;
                        }
                        else
                        {
                            retObj.KeyData.DataIsValid = false;
                        }

                        if (objKeyFigureList.E300keyData.AverageTemperatureTransOil.DataIsValid)
                        {
                            retObj.KeyData.AverageTemperatureTransmission = objKeyFigureList.E300keyData.AverageTemperatureTransOil.ScaledValue;
                        }
                        else
                        {
                            retObj.KeyData.DataIsValid = false;
                        }

                        if (objKeyFigureList.E300keyData.TotalTime.DataIsValid)
                        {
                            // The same truncating arithmetic as for DIWA.5: 180000.0 gives 180000,
                            // then 50, then 5.
                            retObj.KeyData.OperatingHours = (int)objKeyFigureList.E300keyData.TotalTime.ScaledValue / 3600 / 10;
                        }
                        else
                        {
                            retObj.KeyData.DataIsValid = false;
                        }

                        if (objKeyFigureList.E300keyData.TotalFuelConsumption.DataIsValid)
                        {
                            // The cast truncates the consumption to a whole number.
                            retObj.KeyData.TotalConsumption = (int)objKeyFigureList.E300keyData.TotalFuelConsumption.ScaledValue;
                        }
                        else
                        {
                            retObj.KeyData.DataIsValid = false;
                        }

                        if (objKeyFigureList.E300keyData.TotalMileage.DataIsValid)
                        {
                            retObj.KeyData.TotalMilage = (int)objKeyFigureList.E300keyData.TotalMileage.ScaledValue;
                        }
                        else
                        {
                            retObj.KeyData.DataIsValid = false;
                        }

                        if (objKeyFigureList.E300keyData.NumOfStopsPerKm.DataIsValid)
                        {
                            retObj.KeyData.NumOfStopsPerKm = objKeyFigureList.E300keyData.NumOfStopsPerKm.ScaledValue;
                        }
                        else
                        {
                            retObj.KeyData.DataIsValid = false;
                        }

                        if (objKeyFigureList.E300keyData.RatioDriveToStandstillTime.DataIsValid)
                        {
                            // The ratio figure is taken from RatioDriveToStandstillTime.
                            retObj.KeyData.RatioCruiseTimeToDriveTime = objKeyFigureList.E300keyData.RatioDriveToStandstillTime.ScaledValue;
                        }
                        else
                        {
                            retObj.KeyData.DataIsValid = false;
                        }

                        if (objKeyFigureList.E300keyData.PartOfRetarderBraking.DataIsValid)
                        {
                            retObj.KeyData.PartOfRetarderBraking = objKeyFigureList.E300keyData.PartOfRetarderBraking.ScaledValue;
                        }
                        else
                        {
                            retObj.KeyData.DataIsValid = false;
                        }

                        // RuntimeVersion is stored whatever its value; nothing here depends on it.
                        retObj.KeyData.RuntimeVersion = objKeyFigureList.E300keyData.RuntimeVersion;
                    }
                }

                #endregion

                #region set common data state

                DIWAAdaptionManager objAdaptionManager = new DIWAAdaptionManager();
                // The adaption analysis and its status mapping are the same as for DIWA.5 files.
                DIWAAdaptionAnalysis objAdaptionAnalysis = objAdaptionManager.GetDIWAAdaptionAnalysis(ecuFileDataObject.AdaptionData);
                switch (objAdaptionAnalysis.Status)
                {
                    case DIWAAdaptionStatus.Error:
                        retObj.AdaptionState = SmartState.Error;
                        break;
                    case DIWAAdaptionStatus.NotAvailable:
                        retObj.AdaptionState = SmartState.NotAvailable;
                        break;
                    case DIWAAdaptionStatus.OK:
                        retObj.AdaptionState = SmartState.OK;
                        break;
                    case DIWAAdaptionStatus.Warning:
                        retObj.AdaptionState = SmartState.Warning;
                        break;
                    default:
                        retObj.AdaptionState = SmartState.NotAvailable;
                        break;
                }

                #endregion

                #region set shift program configuration

                string strLID4Brequest = "21 4B";
                string strLIDBA = "BA 4B";
                string strLIDBB = "BB 4B";
                string strLIDBC = "BC 4B";
                KWP_LIDDataValue objStLID21 = null;
                KWP_LIDDataValue objStLIDBA = null;
                KWP_LIDDataValue objStLIDBB = null;
                KWP_LIDDataValue objStLIDBC = null;

                // Each lookup is guarded separately, so one failing lookup does not stop the
                // others.
                try { objStLID21 = ecuFileDataObject.SIDData.SIDValues.Find(LidValue => LidValue.Request == strLID4Brequest); }
                catch { objStLID21 = null; }
                try { objStLIDBA = ecuFileDataObject.SIDData.SIDValues.Find(LidValue => LidValue.Request == strLIDBA); }
                catch { objStLIDBA = null; }
                try { objStLIDBB = ecuFileDataObject.SIDData.SIDValues.Find(LidValue => LidValue.Request == strLIDBB); }
                catch { objStLIDBB = null; }
                try { objStLIDBC = ecuFileDataObject.SIDData.SIDValues.Find(LidValue => LidValue.Request == strLIDBC); }
                catch { objStLIDBC = null; }

                #region TempFix

                // This is the same in-place completion of the shift program responses as in the
                // DIWA.5 builders. It changes the SIDValues of the source object.
                if (objStLID21 != null && objStLIDBA == null && objStLIDBB == null && objStLIDBC == null)
                {
                    objStLIDBA = new KWP_LIDDataValue();
                    objStLIDBA.Request = "BA 4B";
                    objStLIDBA.Response = "FA 4B 20 06 06 06 00 00 00 C0 D5 C0 D5 D5 D5";
                    objStLIDBA.ResponseTyp = KWPResponseTyp.PositiveResponse;

                    objStLIDBB = new KWP_LIDDataValue();
                    objStLIDBB.Request = "BB 4B";
                    objStLIDBB.Response = "FB 4B 01 01 01 01 00 00 00 C0 C0 C0 C0 C0 C0";
                    objStLIDBB.ResponseTyp = KWPResponseTyp.PositiveResponse;

                    objStLIDBC = new KWP_LIDDataValue();
                    objStLIDBC.Request = "BC 4B";
                    objStLIDBC.Response = "FC 4B 3F 06 06 06 64 64 64 D5 D5 D5 D5 D5 D5";
                    objStLIDBC.ResponseTyp = KWPResponseTyp.PositiveResponse;

                    ecuFileDataObject.SIDData.SIDValues.Add(objStLIDBA);
                    ecuFileDataObject.SIDData.SIDValues.Add(objStLIDBB);
                    ecuFileDataObject.SIDData.SIDValues.Add(objStLIDBC);
                }

                #endregion

                DIWASPManager objSPManager = new DIWASPManager();
                // The shift program configuration is read after the possible additions above.
                DIWASPConfiguration objSPConfig = objSPManager.GetDIWASPConfiguration(ecuFileDataObject.SIDData);
                if (objSPConfig.DataIsValid)
                {
                    // The highest-numbered active program per input state is kept; if none is
                    // active, the field is not assigned.
                    if (objSPConfig.ConfigurationGND.SP1 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 1;
                    if (objSPConfig.ConfigurationGND.SP2 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 2;
                    if (objSPConfig.ConfigurationGND.SP3 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 3;
                    if (objSPConfig.ConfigurationGND.SP4 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 4;
                    if (objSPConfig.ConfigurationGND.SP5 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 5;
                    if (objSPConfig.ConfigurationGND.SP6 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectGND = 6;

                    if (objSPConfig.ConfigurationOPEN.SP1 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 1;
                    if (objSPConfig.ConfigurationOPEN.SP2 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 2;
                    if (objSPConfig.ConfigurationOPEN.SP3 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 3;
                    if (objSPConfig.ConfigurationOPEN.SP4 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 4;
                    if (objSPConfig.ConfigurationOPEN.SP5 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 5;
                    if (objSPConfig.ConfigurationOPEN.SP6 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectOpen = 6;

                    if (objSPConfig.ConfigurationV24.SP1 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 1;
                    if (objSPConfig.ConfigurationV24.SP2 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 2;
                    if (objSPConfig.ConfigurationV24.SP3 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 3;
                    if (objSPConfig.ConfigurationV24.SP4 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 4;
                    if (objSPConfig.ConfigurationV24.SP5 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 5;
                    if (objSPConfig.ConfigurationV24.SP6 == DIWAECUSwitchStates.Active)
                        retObj.SPConfiguration.SPselectV24 = 6;

                    // The selector position mapping falls back to NotAvailable for unknown
                    // positions.
                    switch (objSPConfig.SPPosition)
                    {
                        case DIWASPPosition.GND:
                            retObj.SPConfiguration.SPSelectorPosition = SmartSPSelectPositions.GND;
                            break;
                        case DIWASPPosition.OPEN:
                            retObj.SPConfiguration.SPSelectorPosition = SmartSPSelectPositions.Open;
                            break;
                        case DIWASPPosition.V24:
                            retObj.SPConfiguration.SPSelectorPosition = SmartSPSelectPositions.V24;
                            break;
                        default:
                            retObj.SPConfiguration.SPSelectorPosition = SmartSPSelectPositions.NotAvailable;
                            break;
                    }

                    retObj.SPConfiguration.DataIsValid = true;
                }
                else
                {
                    retObj.SPConfiguration.DataIsValid = false;
                }

                #endregion

                #region set GPS (Global Positioning System) data

                // GPS data is copied unconditionally, as in the DIWA.5 builders.
                retObj.GPS.DataIsValid = ecuFileDataObject.GPS.DataIsValid;
                retObj.GPS.Latitude = ecuFileDataObject.GPS.Latitude;
                retObj.GPS.Longitude = ecuFileDataObject.GPS.Longitude;
                retObj.GPS.DegreeOfLatitude = ecuFileDataObject.GPS.DegreeOfLatitude;
                retObj.GPS.MinutesOfLatitude = ecuFileDataObject.GPS.MinutesOfLatitude;
                retObj.GPS.SecondsOfLatitude = ecuFileDataObject.GPS.SecondsOfLatitude;
                retObj.GPS.DirectionOfLatitude = ecuFileDataObject.GPS.DirectionOfLatitude;
                retObj.GPS.DegreeOfLongitude = ecuFileDataObject.GPS.DegreeOfLongitude;
                retObj.GPS.MinutesOfLongitude = ecuFileDataObject.GPS.MinutesOfLongitude;
                retObj.GPS.SecondsOfLongitude = ecuFileDataObject.GPS.SecondsOfLongitude;
                retObj.GPS.DirectionOfLongitude = ecuFileDataObject.GPS.DirectionOfLongitude;
                retObj.GPS.GoogleMapsLink = ecuFileDataObject.GPS.GoogleMapsLink;

                #endregion

                #region calcualte vehicle state

                // The vehicle state combines the adaption and event states with Error first, then
                // Warning, then OK, and NotAvailable otherwise.
                if ((retObj.AdaptionState == SmartState.Error) || (retObj.EventMemory.EventState == SmartState.Error))
                {
                    retObj.VehicleState = SmartState.Error;
                }
                else if ((retObj.AdaptionState == SmartState.Warning) || (retObj.EventMemory.EventState == SmartState.Warning))
                {
                    retObj.VehicleState = SmartState.Warning;
                }
                else if ((retObj.AdaptionState == SmartState.OK) && (retObj.EventMemory.EventState == SmartState.OK))
                {
                    retObj.VehicleState = SmartState.OK;
                }
                else if ((retObj.AdaptionState == SmartState.NotAvailable) || (retObj.EventMemory.EventState == SmartState.NotAvailable))
                {
                    retObj.VehicleState = SmartState.NotAvailable;
                }
                else
                {
                    retObj.VehicleState = SmartState.NotAvailable;
                }

                #endregion

                #region set mail flag for dependend events

                // With valid event memory, either state at Error sets the emergency mail flag.
                if (retObj.EventMemory.DataIsValid)
                {
                    if ((retObj.AdaptionState == SmartState.Error) || (retObj.EventMemory.EventState == SmartState.Error))
                    {
                        retObj.EmergencyMailFlag = true;
                    }
                }

                #endregion

                #endregion

                // The object is marked valid only after every section succeeded.
                retObj.DataIsValid = true;
                return retObj; 
            }
            catch
            {
                // On failure an empty object is returned, not null.
                return new SmartDIWAData();
            }
        }

        #endregion

        #region DIWA.3 E200

        /// <summary>
        /// Gets the Smart.NET relevant data for an DIWA.3 ecu file
        /// </summary>
        /// <param name="ecuFileDataObject"></param>
        /// <returns></returns>
        private SmartDIWAData GetDIWA3E200Data(KWP_DIWA3_E200_ECUFile ecuFileDataObject)
        {
            // Builds the summary for a DIWA.3 E200 file. Unlike the other three builders, it reads
            // events through EventDataManager and takes key figures from the whole runtime data
            // block. It has no shift program section, and on failure its catch returns null
            // instead of an empty object.
            try
            {
                SmartDIWAData retObj = new SmartDIWAData();
                // This list is never passed on in this builder; the E200 event texts come from
                // EventDataManager.
                List<string> objFieldseperator = new List<string>();
                objFieldseperator.Add("|");

                #region copy common members from ecu file data object

                retObj.FilenameECUFile = ecuFileDataObject.BasicFilename;
                retObj.PathECUFile = ecuFileDataObject.BasicPath;
                retObj.FullFilenameECUFile = ecuFileDataObject.FullPath;
                // DateTime is left at its minimum value.
                retObj.DateTime = new System.DateTime(0);
                retObj.ProjectTyp = ecuFileDataObject.ProjectTyp;

                #endregion

                #region set common datas

                #region set data declared SmartBoxinformation

                retObj.SmartBoxInfoData.DataIsValid = ecuFileDataObject.SmartBoxInfoData.DataIsValid;
                // Only valid box data is copied. Axle and DynamicTyreRadius are read again from
                // the source further down for the key figures.
                if (retObj.SmartBoxInfoData.DataIsValid)
                {
                    retObj.SmartBoxInfoData.Axle = ecuFileDataObject.SmartBoxInfoData.Axle;
                    retObj.SmartBoxInfoData.DynamicTyreRadius = ecuFileDataObject.SmartBoxInfoData.DynamicTyreRadius;
                    retObj.SmartBoxInfoData.ErrorCode = ecuFileDataObject.SmartBoxInfoData.ErrorCode;
                    retObj.SmartBoxInfoData.VehicleName = ecuFileDataObject.SmartBoxInfoData.VehicleName;
                    retObj.SmartBoxInfoData.Version = ecuFileDataObject.SmartBoxInfoData.Version;
                    retObj.SmartBoxInfoData.VIN = ecuFileDataObject.SmartBoxInfoData.VIN;
                    retObj.SmartBoxInfoData.Mileage = ecuFileDataObject.SmartBoxInfoData.Mileage;
                    retObj.SmartBoxInfoData.Platform = ecuFileDataObject.SmartBoxInfoData.Platform;

                    //changes mileage to km
                    if ((retObj.SmartBoxInfoData.Mileage != Constants.i32NotAvailable) && (retObj.SmartBoxInfoData.Mileage != Constants.i32Error))
                        retObj.SmartBoxInfoData.Mileage = retObj.SmartBoxInfoData.Mileage / 1000;
                }

                //ensures that platform always has a value
                if ((retObj.SmartBoxInfoData.Platform == Constants.strNotAvailable) || (retObj.SmartBoxInfoData.Platform == Constants.strError))
                    retObj.SmartBoxInfoData.Platform = "1"; //zenririx

                #endregion

                #region set the data for export

                // The partner is derived from the Platform, which is never a sentinel at this
                // point.
                retObj.SmartDataExport.PartnerSystem = GetSystemPlatform(retObj.SmartBoxInfoData.Platform);

                #endregion

                #region set data declared in event memory

                // E200 event memory comes from EventMemoryData, not from ArrayOfEvents.
                if (ecuFileDataObject.EventMemoryData.DataIsValid)
                {
                    retObj.EventMemory.IsFilterActive = false;
                    retObj.EventMemory.NrOfCurrentEvents = (uint)ecuFileDataObject.EventMemoryData.NumberOfEvents;
                    // Faults and early warnings are fixed at 0, so the state rules below can only
                    // end in Error, Warning from errors, or OK. This builder never sets the mail
                    // flag from early warnings.
                    retObj.EventMemory.NrOfCurrentFaults = 0;
                    retObj.EventMemory.NrOfCurrentNotes = (uint)ecuFileDataObject.EventMemoryData.NumberOfNotes;
                    retObj.EventMemory.NrOfCurrentErrors = (uint)ecuFileDataObject.EventMemoryData.NumberOfErrors;
                    retObj.EventMemory.NrOfCurrentEarlyWarnings = 0;

                    EventDataManager objEventManager = new EventDataManager();
                    // A null EventList leaves the entry list empty, while the counters above still
                    // show the source numbers.
                    if (ecuFileDataObject.EventMemoryData.EventList != null)
                    {
                        foreach (E200_EcuEvent event_Entry in ecuFileDataObject.EventMemoryData.EventList)
                        {
                            // Every event in EventList yields one entry, even when its decoded
                            // data is invalid. Such entries keep the defaults of a new
                            // SmartEventMemEntrie.
                            E200_EventData objEventData = objEventManager.GetEventData(event_Entry);
                            SmartEventMemEntrie objEvent = new SmartEventMemEntrie();
                            if (objEventData.DataIsValid)
                            {
                                // Location and type are written as at least three uppercase hex
                                // digits with an "h" suffix and three spaces between them:
                                // location 0x2A and type 0x105 give "02Ah   105h".
                                objEvent.EventCode = objEventData.ErrorLocation.ToString("X3") + "h" + "   " + objEventData.ErrorTyp.ToString("X3") + "h";
                                // E200 entries are always recorded as inactive.
                                objEvent.EventIsActive = false;
                                objEvent.EventPriority = objEventData.Priority;
                                objEvent.EventLocationEN = objEventData.Fehlerort;
                                objEvent.EventLocationOS = objEventData.Fehlerort;
                                objEvent.EventTypEN = objEventData.Fehlerort;
                                objEvent.EventTypOS = objEventData.Fehlerort;
                                // The counter and the priority come from the decoded event data.
                                objEvent.EventCounter = objEventData.Counter;
                            }
                            retObj.EventMemory.EventList.Add(objEvent);
                        }

                    }

                    if (retObj.EventMemory.NrOfCurrentErrors > 0)
                    {
                        retObj.EventMemory.EventState = SmartState.Warning;
                        // Here the Error test scans every entry of EventList, not only the first
                        // NrOfCurrentErrors, using each entry's own Priority. A null list skips
                        // the scan and leaves the state at Warning.
                        for (int nrOfErrors = 0; ecuFileDataObject.EventMemoryData.EventList != null && nrOfErrors < ecuFileDataObject.EventMemoryData.EventList.Count(); nrOfErrors++)
                        {
                            if (ecuFileDataObject.EventMemoryData.EventList[nrOfErrors].Priority == 1)
                                retObj.EventMemory.EventState = SmartState.Error;
                        }
                    }
                    else if (retObj.EventMemory.NrOfCurrentFaults > 0)
                    {
                        retObj.EventMemory.EventState = SmartState.Warning;
                    }
                    else if (retObj.EventMemory.NrOfCurrentEarlyWarnings > 0)
                    {
                        retObj.EventMemory.EventState = SmartState.Warning;
                        retObj.EmergencyMailFlag = true;
                    }
                    else
                    {
                        retObj.EventMemory.EventState = SmartState.OK;
                    }

                    // The event memory is marked valid even when EventList was null.
                    retObj.EventMemory.DataIsValid = true;
                }

                #endregion

                #region set data declared in identification

                // E200 identification takes everything from the file's own identification and box
                // data. There is no scaling list or service data step.
                if (ecuFileDataObject.IdentificationData.DataIsValid)
                {
                    retObj.Identification.Transmission = ecuFileDataObject.IdentificationData.ComponentTransmissionVersion;
                    retObj.Identification.Software = ecuFileDataObject.IdentificationData.SoftwareVersion;
                    // Hardware comes from HardwareInfo and the ECU identification from
                    // ECUSerialNumber. The bus number is the box VehicleName.
                    retObj.Identification.Hardware = ecuFileDataObject.IdentificationData.HardwareInfo;
                    retObj.Identification.DataSet = ecuFileDataObject.IdentificationData.DataSetVersion;
                    retObj.Identification.BusNr = ecuFileDataObject.SmartBoxInfoData.VehicleName;
                    retObj.Identification.ECUIdentification = ecuFileDataObject.IdentificationData.ECUSerialNumber;

                    // These fields have no source in this file type and are set to empty strings.
                    // The export therefore writes them as empty elements.
                    retObj.Identification.GPRSTelNr = "";
                    retObj.Identification.Operator = "";
                    retObj.Identification.RegistrationNr = "";
                    // The VIN is the source box VIN, which is the value GetSmartData sets again
                    // afterwards.
                    retObj.Identification.VIN = ecuFileDataObject.SmartBoxInfoData.VIN;

                    retObj.Identification.DataIsValid = true;
                }

                #endregion

                #region set common data state

                // The adaption state is mapped exactly as in the other builders.
                DIWAAdaptionManager objAdaptionManager = new DIWAAdaptionManager();
                DIWAAdaptionAnalysis objAdaptionAnalysis = objAdaptionManager.GetDIWAAdaptionAnalysis(ecuFileDataObject.AdaptionData);
                switch (objAdaptionAnalysis.Status)
                {
                    case DIWAAdaptionStatus.Error:
                        retObj.AdaptionState = SmartState.Error;
                        break;
                    case DIWAAdaptionStatus.NotAvailable:
                        retObj.AdaptionState = SmartState.NotAvailable;
                        break;
                    case DIWAAdaptionStatus.OK:
                        retObj.AdaptionState = SmartState.OK;
                        break;
                    case DIWAAdaptionStatus.Warning:
                        retObj.AdaptionState = SmartState.Warning;
                        break;
                    default:
                        retObj.AdaptionState = SmartState.NotAvailable;
                        break;
                }

                #endregion

                // This builder has no shift program section, so SPConfiguration keeps the defaults
                // of the new object.
                if (ecuFileDataObject.RuntimeData.DataIsValid)
                {
                    KeyFigureManager objKeyFigureManager = new KeyFigureManager();
                    // The whole runtime data block is decoded as DIWA_3_E2 with the Axle and
                    // DynamicTyreRadius taken straight from the source box data, whether or not
                    // that data is flagged valid.
                    DIWAKeyFigues objKeyFigureList = objKeyFigureManager.GetDIWAKeyFigures(ecuFileDataObject.RuntimeData, ProjectTyp.DIWA_3_E2, ecuFileDataObject.SmartBoxInfoData.Axle, ecuFileDataObject.SmartBoxInfoData.DynamicTyreRadius);
                    if (objKeyFigureList.DataIsValid && objKeyFigureList.E200keyData.DataIsValid)
                    {
                        // DataIsValid stays true even when single figures are invalid. Each figure
                        // is first reset to its NotAvailable sentinel and overwritten only when
                        // valid, so the export marks missing figures one by one.
                        retObj.KeyData.DataIsValid = true;

                        //reset values
                        retObj.KeyData.AverageSpeedWithStops = Constants.dNotAvailable;
                        retObj.KeyData.AverageSpeedWithoutStops = Constants.dNotAvailable;
                        retObj.KeyData.AverageSpeedForwardEngaged = Constants.dNotAvailable;

                        retObj.KeyData.AverageTemperatureTransmission = Constants.dNotAvailable;

                        retObj.KeyData.OperatingHours = Constants.i32NotAvailable;

                        retObj.KeyData.TotalMilage = Constants.i32NotAvailable;

                        retObj.KeyData.NumOfStopsPerKm = Constants.dNotAvailable;

                        retObj.KeyData.RatioCruiseTimeToDriveTime = Constants.dNotAvailable;

                        retObj.KeyData.PartOfRetarderBraking = Constants.dNotAvailable;
                        
                        // RuntimeVersion is fixed at 1 for E200 data, whatever the file holds.
                        retObj.KeyData.RuntimeVersion = 1;

                        //changed values for DIWA3
                        if (objKeyFigureList.E200keyData.AverageSpeedWithStops.DataIsValid)
                        {
                            retObj.KeyData.AverageSpeedWithStops = objKeyFigureList.E200keyData.AverageSpeedWithStops.ScaledValue;
                        }
                        if (objKeyFigureList.E200keyData.AverageSpeedWithoutStops.DataIsValid)
                        {
                            retObj.KeyData.AverageSpeedWithoutStops = objKeyFigureList.E200keyData.AverageSpeedWithoutStops.ScaledValue;
                        }
                        if (objKeyFigureList.E200keyData.AverageSpeedForwardEngaged.DataIsValid)
                        {
                            retObj.KeyData.AverageSpeedForwardEngaged = objKeyFigureList.E200keyData.AverageSpeedForwardEngaged.ScaledValue;
                        }
                        if (objKeyFigureList.E200keyData.AverageTemperatureTransOil.DataIsValid)
                        {
                            retObj.KeyData.AverageTemperatureTransmission = objKeyFigureList.E200keyData.AverageTemperatureTransOil.ScaledValue;
                        }
                        if (objKeyFigureList.E200keyData.TotalTime.DataIsValid)
                        {
                            // The same truncating arithmetic as in the other builders: 90000.0
                            // gives 90000, then 25, then 2.
                            retObj.KeyData.OperatingHours = (int)objKeyFigureList.E200keyData.TotalTime.ScaledValue / 3600 / 10;
                        }
                        if (objKeyFigureList.E200keyData.TotalMileage.DataIsValid)
                        {
                            // TotalMilage stays i32NotAvailable when the mileage figure is
                            // invalid. GetSmartData may then replace it with the box mileage.
                            retObj.KeyData.TotalMilage = (int)objKeyFigureList.E200keyData.TotalMileage.ScaledValue;
                        }
                        if (objKeyFigureList.E200keyData.NumOfStopsPerKm.DataIsValid)
                        {
                            retObj.KeyData.NumOfStopsPerKm = objKeyFigureList.E200keyData.NumOfStopsPerKm.ScaledValue;
                        }
                        if (objKeyFigureList.E200keyData.RatioDriveToStandstillTime.DataIsValid)
                        {
                            retObj.KeyData.RatioCruiseTimeToDriveTime = objKeyFigureList.E200keyData.RatioDriveToStandstillTime.ScaledValue;
                        }
                        if (objKeyFigureList.E200keyData.PartOfRetarderBraking.DataIsValid)
                        {
                            retObj.KeyData.PartOfRetarderBraking = objKeyFigureList.E200keyData.PartOfRetarderBraking.ScaledValue;
                        }
                    }
                    else
                    {
                        // Invalid decoded key figures leave every KeyData value at its default.
                        retObj.KeyData.DataIsValid = false;
                    }
                }
                else
                {
                    // Without valid runtime data, no key figure is read.
                    retObj.KeyData.DataIsValid = false;
                }


                #region set GPS (Global Positioning System) data

                // Unlike the other builders, the GPS fields are copied only when valid; otherwise
                // they keep the defaults of the new object.
                retObj.GPS.DataIsValid = ecuFileDataObject.GPS.DataIsValid;
                if (retObj.GPS.DataIsValid)
                {
                    retObj.GPS.Latitude = ecuFileDataObject.GPS.Latitude;
                    retObj.GPS.Longitude = ecuFileDataObject.GPS.Longitude;
                    retObj.GPS.DegreeOfLatitude = ecuFileDataObject.GPS.DegreeOfLatitude;
                    retObj.GPS.MinutesOfLatitude = ecuFileDataObject.GPS.MinutesOfLatitude;
                    retObj.GPS.SecondsOfLatitude = ecuFileDataObject.GPS.SecondsOfLatitude;
                    retObj.GPS.DirectionOfLatitude = ecuFileDataObject.GPS.DirectionOfLatitude;
                    retObj.GPS.DegreeOfLongitude = ecuFileDataObject.GPS.DegreeOfLongitude;
                    retObj.GPS.MinutesOfLongitude = ecuFileDataObject.GPS.MinutesOfLongitude;
                    retObj.GPS.SecondsOfLongitude = ecuFileDataObject.GPS.SecondsOfLongitude;
                    retObj.GPS.DirectionOfLongitude = ecuFileDataObject.GPS.DirectionOfLongitude;
                    retObj.GPS.GoogleMapsLink = ecuFileDataObject.GPS.GoogleMapsLink;
                }

                #endregion

                #region calcualte vehicle state

                // The vehicle state uses the same precedence as the other builders: Error, then
                // Warning, then both OK, else NotAvailable.
                if ((retObj.AdaptionState == SmartState.Error) || (retObj.EventMemory.EventState == SmartState.Error))
                {
                    retObj.VehicleState = SmartState.Error;
                }
                else if ((retObj.AdaptionState == SmartState.Warning) || (retObj.EventMemory.EventState == SmartState.Warning))
                {
                    retObj.VehicleState = SmartState.Warning;
                }
                else if ((retObj.AdaptionState == SmartState.OK) && (retObj.EventMemory.EventState == SmartState.OK))
                {
                    retObj.VehicleState = SmartState.OK;
                }
                else if ((retObj.AdaptionState == SmartState.NotAvailable) || (retObj.EventMemory.EventState == SmartState.NotAvailable))
                {
                    retObj.VehicleState = SmartState.NotAvailable;
                }
                else
                {
                    retObj.VehicleState = SmartState.NotAvailable;
                }

                #endregion

                #region set mail flag for dependend events

                // Only an Error in the adaption or event state sets the mail flag in this builder,
                // and only when the event memory was valid.
                if (retObj.EventMemory.DataIsValid)
                {
                    if ((retObj.AdaptionState == SmartState.Error) || (retObj.EventMemory.EventState == SmartState.Error))
                    {
                        retObj.EmergencyMailFlag = true;
                    }
                }

                #endregion

                #endregion

                // The object is marked valid only when every step completed without an exception.
                retObj.DataIsValid = true;
                return retObj;
            }
            catch (System.Exception)
            {
                // Null here makes GetSmartData throw on its mileage check, and its own catch then
                // returns an empty SmartDIWAData.
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Converts a platform string to SmartPartnerSystem
        /// </summary>
        /// <param name="Platform">platform to convert</param>
        /// <returns>converted platform</returns>
        private SmartPartnerSystem GetSystemPlatform(string Platform)
        {
            // Only "2", after trimming, selects the Tornedor partner. Every other value, including
            // "1", selects the default. Platform must not be null, because Trim would throw.
            if (Platform.Trim().ToLower() == "2")
                return SmartPartnerSystem.Tornedor; //tornedor
            else
                return SmartPartnerSystem.Zenririx; //zenririx
        }

        /// <summary>
        /// Gets the system language for SmartPartnerSystem
        /// </summary>
        /// <param name="Platform">SmartPartnerSystem</param>
        /// <returns>selected language</returns>
        private VALLAREX.BasisApplicationLayer.LanguageCodesControl GetSystemLanguage(SmartPartnerSystem Platform)
        {
            // The Tornedor partner's language comes from settings, and every other partner gets
            // German.
            if (Platform == SmartPartnerSystem.Tornedor)
                return objSmartSettings.SmartNetConfiguration.PartnerThoreb.PartnerPrimaryLanguage;
            else
                return LanguageCodesControl.german; //zenririx
        }

        /// <summary>
        /// Gets the server adr by the SmartPartnerSystem
        /// </summary>
        /// <param name="Platform">SmartPartnerSystem</param>
        /// <returns>selected server adr</returns>
        private string GetSystemServerAdr(SmartPartnerSystem Platform)
        {
            // Only the Tornedor partner has a configured server address.
            if (Platform == SmartPartnerSystem.Tornedor)
                return objSmartSettings.SmartNetConfiguration.PartnerThoreb.ServerAdr;
            else
                return Constants.strNotAvailable;

        }

        #endregion

    }
}
