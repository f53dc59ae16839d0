/*
 * Loads SmartBox settings from SmartSettings.xml inside a ZenririxDiagnosticTools folder under the
 * machine's common application data folder. If nothing can be deserialized, it creates a default
 * settings object and saves it. The loaded object is exposed through SmartNetConfiguration.
 * Assigning a new one only replaces it in memory, because nothing in this class writes it back.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;


namespace VALLAREX.DIWASmartNET
{
    /// <summary>
    /// This class is to manage settings of SmartBox for both IC and WRoS
    /// </summary>
    public class SmartSettings
    {
        #region Constants

        private SettingsObjekt objSettings = null;

        private String PathnameSettings = "ZenririxDiagnosticTools";

        private String FilenameSmartSettingsXML = "SmartSettings.xml";

        #endregion

        #region Constructor

        public SmartSettings()
        {
            // wichtig auf allen sprachen den Pfad zu bekommen 
            FilenameSmartSettingsXML = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData).ToString(), PathnameSettings), FilenameSmartSettingsXML);

            // A null result leads to a fresh default object, which is at once serialized to the
            // same path so that the next construction finds a file.
            Object obj = XMLSerializer.Deserialize(typeof(SettingsObjekt), FilenameSmartSettingsXML);

            if (obj != null)
                this.objSettings = (SettingsObjekt)obj;
            else
            {
                this.objSettings = new SettingsObjekt();
                XMLSerializer.Serialize(this.objSettings, FilenameSmartSettingsXML, null);
            }
        }



        #endregion

        #region Properties

        // show setting
        public SettingsObjekt SmartNetConfiguration
        {
            get
            {
                return this.objSettings;
            }
            set
            {
                this.objSettings = value;
            }
        }

        #endregion
    }
}
