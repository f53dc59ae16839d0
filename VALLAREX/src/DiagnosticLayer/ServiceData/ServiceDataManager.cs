/*
 * Turns diagnostic service data into usable forms. GetServiceData converts raw key/value pairs
 * into typed ServiceDataItem records, and GetGSevriceData loads the service data definition XML
 * into a DataSet after validating it against its XSD. Both methods take their directories from the
 * settings loaded once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using System.IO;
using System.Windows.Forms;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ServiceData;

namespace VALLAREX.DiagnosticLayer.ServiceData
{
    public class ServiceDataManager
    {
        #region Variables
        private ZenririxDiagnosticToolsSetting objSettings = null;
        #endregion

        public ServiceDataManager()
        {
            //Settings Init
            objSettings = new Settings().AllSettings;
        }

        /// <summary>
        /// Each Key is read as hexadecimal, so Key 1A gives FieldID 26, and the group and field
        /// numbers are cast to ServiceGroups and ServiceFields without checking that the enums
        /// define them. An element whose conversion throws is skipped silently, so the result can
        /// hold fewer items than the list, yet DataIsValid is still set true. If the loop itself
        /// fails, for instance on a null list, a fresh ServiceData is returned without DataIsValid
        /// being set.
        /// </summary>
        public ServiceData GetServiceData(List<ServiceDataValue> serviceDataList)
        {
            ServiceData objServiceData = null;
            string strValue = null;
            int iField = 0;
            int iGroup = 0;

            try
            {
                objServiceData = new ServiceData();

                foreach (ServiceDataValue SoureceElement in serviceDataList)
                {
                    try
                    {
                        strValue = SoureceElement.Value;
                        iGroup = SoureceElement.Group;
                        iField = System.Convert.ToInt32(SoureceElement.Key, 16);

                        ServiceDataItem objItem = new ServiceDataItem();
                        objItem.GroupID = iGroup;
                        objItem.FieldID = iField;
                        objItem.Field = (ServiceFields)iField;

                        objItem.Group = (ServiceGroups)iGroup;
                            
                        objItem.Value = strValue;

                        objServiceData.Data.Add(objItem);
                    }
                    catch
                    {
                    }
                }

                objServiceData.DataIsValid = true;
                return objServiceData;
            }
            catch
            {
                return new ServiceData();
            }
        }

        public DataSet GetGSevriceData()
        {
            XmlReaderSettings settings = new XmlReaderSettings();

            string strFileFullPathXSDService = Path.Combine(objSettings.PathsAndFilesSets.PathServiceDataDefinition, "Resources/XSD/ZenririxServiceData.xsd");
            string strFileFullPathXMLService = Path.Combine(objSettings.PathsAndFilesSets.PathServiceDataDefinition, "DIWA5_ServiceData.xml");

            // The schema is loaded outside the try, so a missing or unreadable XSD throws to the
            // caller instead of reaching the message box.
            settings.Schemas.Add(null, XmlReader.Create(strFileFullPathXSDService));

            // With no validation handler attached, a schema violation throws while ReadXml runs;
            // the catch then shows its message and returns null.
            settings.ValidationType = ValidationType.Schema;

            try
            {
                DataSet objDataSet = new DataSet("Test Set");

                FileStream objASignalReadStream = new FileStream(strFileFullPathXMLService, FileMode.Open, FileAccess.Read);
                XmlReader objXmlReader = XmlReader.Create(objASignalReadStream, settings);

                objDataSet.ReadXml(objXmlReader);
                objXmlReader.Close();

                return objDataSet;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                return null;
            }
        }
    }
}
