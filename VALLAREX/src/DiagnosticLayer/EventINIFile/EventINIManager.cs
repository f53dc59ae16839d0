using System;
using System.IO;
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.IO.Logging;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.EventINIFile
{
    /// <summary>
    /// Manager class for the event queries.<br>
    /// 
    /// When you create an object of this type and call the method
    /// GetEventINIData it returns an EventINIDesciprtionData object.
    /// This contains all possible informations...
    /// <br>
    /// </summary>
    ///
    public class EventINIManager : IEventINIManager
    {
        #region objects
        private Settings MySettings;
        private CIniFileAccess MyINIReader = null;
        private LanguageCodesControl ActualControlLanguage;
        #endregion

        public EventINIManager()
        {
            MySettings = new Settings();
            ActualControlLanguage = MySettings.AllSettings.ApplicationSets.ActualControlLanguage;
        }

        public EventINIManager(LanguageCodesControl language)
        {
            MySettings = new Settings();
            ActualControlLanguage = language;
        }


        #region access to event description

        /// <summary>
        /// Direct Access to the data INI-File
        /// </summary>
        /// <param name="EventCode">HEX-Value of the exact diagnostic Trouble Code.</param>
        /// <param name="HardwareTyp">Defines the current Hardware typ.</param>
        /// <param name="ProjectTyp">Defines the current Project typ.</param>
        /// <param name="ReplaceList">Defines a List with a search string as key und the replace string as value.</param>
        /// <param name="EmptyMarker">String, which should be used to mark an empty field.</param>
        /// <returns>Returns a C# structured object with all information about
        /// an event (fault code)</returns>
        public EventINIDesciprtionData GetEventINIData(
            int EventCode, ECUHardwareTyp HardwareTyp, ProjectTyp ProjectTyp,
            Dictionary<string, string> ReplaceList, String EmptyMarker)
        {
            EventINIDesciprtionData objHelpData;

#if !DEBUG
            try {
#endif
                objHelpData = new EventINIDesciprtionData();
                String strINIData;
                String strEventCode;
                String strLocationCodeHex;

                strINIData = GetEventINIFilename(ProjectTyp);

                //look if file exist
                if (File.Exists(strINIData))
                {
                    //open if not opened or another file is needed
                    if (MyINIReader == null || MyINIReader.Filename != strINIData)
                    {
                        this.MyINIReader = new CIniFileAccess(strINIData);
                    }

                    //calc fault location code
                    strEventCode = EventCode.ToString("X6");
                    strLocationCodeHex = strEventCode.Substring(0, 4);//first four characters

                    //INI Keywords
                    String strLocationName = strLocationCodeHex + "__LC";
                    String strFaultName = strEventCode + "_A";
                    String strPossibleCauseName = strEventCode + "_B";
                    String strInstructionName = strEventCode + "_C";
                    String strSystemResponseName = strEventCode + "_D";
                    String strToDoName = strEventCode + "_E";
                    String strSetConditionsName = strEventCode + "_F";
                    String strTestConditionsName = strEventCode + "_G";
                    String strVersionsInfoName = strEventCode + "_H";

                    Console.WriteLine("Code: " + strEventCode);

                    String strOutputPars = strLocationCodeHex + "__S1";
                    String strOutputParsDescription = strLocationCodeHex + "__S2";

                    objHelpData.FaultCodeHex = strEventCode;
                    objHelpData.FaultLocation = this.MyINIReader.GetValue("Event", strLocationName, EmptyMarker, ReplaceList);
                    objHelpData.FaultType = this.MyINIReader.GetValue("Event", strFaultName, EmptyMarker, ReplaceList);
                    objHelpData.Instruction = this.MyINIReader.GetValue("Event", strInstructionName, EmptyMarker, ReplaceList);
                    objHelpData.PossibleCauses = this.MyINIReader.GetValue("Event", strPossibleCauseName, EmptyMarker, ReplaceList);
                    objHelpData.SetConditions = this.MyINIReader.GetValue("Event", strSetConditionsName, EmptyMarker, ReplaceList);
                    objHelpData.SystemResponse = this.MyINIReader.GetValue("Event", strSystemResponseName, EmptyMarker, ReplaceList);
                    objHelpData.TestConditions = this.MyINIReader.GetValue("Event", strTestConditionsName, EmptyMarker, ReplaceList);
                    objHelpData.VersionsInformation = this.MyINIReader.GetValue("Event", strVersionsInfoName, EmptyMarker, ReplaceList);
                    objHelpData.ToDoLocation = this.MyINIReader.GetValue("Event", strToDoName, EmptyMarker, ReplaceList);

                    objHelpData.LocationCode = Convert.ToInt32(strLocationCodeHex, 16);
                    objHelpData.LocationCodeHex = strLocationCodeHex;

                    #region System Description

                    try {

                        String strParameters = this.MyINIReader.GetValue("Event", strOutputPars);
                        String strParametersDesciprtion = this.MyINIReader.GetValue("Event", strOutputParsDescription);

                        String[] strHelpPars = null;
                        String[] strHelpParsDescription = null;

                        if ((strParameters != Constants.strError) && (strParameters != Constants.strNotAvailable))
                        {
                            if ((strParametersDesciprtion != Constants.strError) && (strParametersDesciprtion != Constants.strNotAvailable))
                            {
                                if (strParameters.IndexOf('|') > 0)
                                {
                                    if (strParametersDesciprtion.IndexOf('|') > 0)
                                    {
                                        strHelpPars = new String[strParameters.Split('|').Length];
                                        strHelpParsDescription = new String[strParametersDesciprtion.Split('|').Length];
                                        strHelpPars = strParameters.Split('|');
                                        strHelpParsDescription = strParametersDesciprtion.Split('|');
                                    }
                                }
                                else
                                {
                                    strHelpPars = new String[1];
                                    strHelpParsDescription = new String[1];
                                    strHelpPars[0] = strParameters;
                                    strHelpParsDescription[0] = strParametersDesciprtion;
                                }
                                if (strHelpPars.Length == strHelpParsDescription.Length)
                                {
                                    int iAnzaArray = strHelpParsDescription.Length;
                                    String strHelpLocationCode = strLocationCodeHex;

                                    //iterate the count of returned parameters
                                    for (int i = 0; i < iAnzaArray; i++)
                                    {
                                        SystemDescriptionEntrie objSysEntr = new SystemDescriptionEntrie();
                                        if (strHelpPars[i] == Constants.strError)
                                        {
                                            objSysEntr.Identifier = EmptyMarker;
                                        }
                                        else
                                        {
                                            if (strHelpPars[i] == "")
                                            {
                                                objSysEntr.Identifier = EmptyMarker;
                                            }
                                            else
                                            {
                                                //replace the search strings
                                                if (ReplaceList != null)
                                                {
                                                    foreach (String strSearch in ReplaceList.Keys)
                                                    {
                                                        strHelpPars[i] = strHelpPars[i].Replace(strSearch, ReplaceList[strSearch]);
                                                    }
                                                }
                                                strHelpPars[i] = strHelpPars[i].Trim();
                                                objSysEntr.Identifier = strHelpPars[i];
                                            }
                                        }
                                        if (strHelpParsDescription[i] == Constants.strError)
                                        {
                                            objSysEntr.Unit = EmptyMarker;
                                        }
                                        else
                                        {
                                            if (strHelpParsDescription[i] == "")
                                            {
                                                objSysEntr.Unit = EmptyMarker;
                                            }
                                            else
                                            {
                                                //replace the search strings
                                                if (ReplaceList != null)
                                                {
                                                    foreach (String strSearch in ReplaceList.Keys)
                                                    {
                                                        strHelpParsDescription[i] = strHelpParsDescription[i].Replace(strSearch, ReplaceList[strSearch]);
                                                    }
                                                }
                                                strHelpParsDescription[i] = strHelpParsDescription[i].Trim();
                                                objSysEntr.Unit = strHelpParsDescription[i];
                                            }
                                        }

                                        objSysEntr.Description = this.MyINIReader.GetValue("Event",
                                            strHelpLocationCode + "_T" + (i + 1).ToString("D2"), EmptyMarker, ReplaceList);

                                        objHelpData.SystemDescription.Add(objSysEntr);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        //nothing happen if an error in system description information occured
                        StaticLog.Write(ex);
                        objHelpData.SystemDescription = null;
                    }
                    #endregion
                    objHelpData.DataIsValid = true;
                    return objHelpData;
                }
                else
                {
                    return new EventINIDesciprtionData();
                }
#if !DEBUG
            }
            catch (Exception ex)
            {
                StaticLog.Write(ex);
                return new EventINIDesciprtionData();
            }
#endif
        }

        /// <summary>
        /// Direct Access to the data INI-File
        /// </summary>
        /// <param name="EventCode">HEX-Value of the exact diagnostic Trouble Code.</param>
        /// <param name="HardwareTyp">Defines the current Hardware typ.</param>
        /// <param name="ProjectTyp">Defines the current Project typ.</param>
        /// <param name="EmptyMarker">String, which should be used to mark an empty field.</param>
        /// <param name="ReplaceList">Defines a List with a search string as key und the replace string as value.</param>
        /// <returns>Returns a C# structured object with all information about
        /// an event (fault code)</returns>
        public EventINIDesciprtionData GetEventINIData(
            int EventCode, ECUHardwareTyp HardwareTyp, ProjectTyp ProjectTyp, String EmptyMarker,
            List<String> ReplaceList)
        {
            Dictionary<String, String> ReplaceDic = new Dictionary<string, string>();
            if (ReplaceList == null)
            {
                ReplaceDic = null;
            }
            else
            {
                foreach (String strReplaceKey in ReplaceList)
                {
                    //add to key value pair only the key and a " " as value -> not given in this call
                    ReplaceDic.Add(strReplaceKey, " ");
                }
            }

            return GetEventINIData(EventCode, HardwareTyp, ProjectTyp, ReplaceDic, EmptyMarker);
        }

        /// <summary>
        /// Direct Access to the data INI-File
        /// </summary>
        /// <param name="EventCode">HEX-Value of the exact diagnostic Trouble Code.</param>
        /// <param name="HardwareTyp">Defines the current Hardware typ.</param>
        /// <param name="ProjectTyp">Defines the current Project typ.</param>
        /// <returns>Returns a C# structured object with all information about
        /// an event (fault code)</returns>
        public EventINIDesciprtionData GetEventINIData(int EventCode, ECUHardwareTyp HardwareTyp, ProjectTyp ProjectTyp)
        {
            return GetEventINIData(EventCode, HardwareTyp, ProjectTyp, (Dictionary<string, string>)null, Constants.strError);
        }

        /// <summary>
        /// Direct Access to the data INI-File
        /// </summary>
        /// <param name="EventCodes">List with the HEX-Values of the exact diagnostic Trouble Codes.</param>
        /// <param name="HardwareTyp">Defines the current Hardware typ.</param>
        /// <param name="ProjectTyp">Defines the current Project typ.</param>
        /// <returns>Returns a list with C# structured object with all information about
        /// an event (fault code)</returns>
        public Dictionary<int, EventINIDesciprtionData> GetEventINIData(List<int> EventCodes, ECUHardwareTyp HardwareTyp,
            ProjectTyp ProjectTyp)
        {
#if !DEBUG
            try {
#endif
                Dictionary<int, EventINIDesciprtionData> values = new Dictionary<int, EventINIDesciprtionData>();
                //iterate event code list
                foreach (int iKey in EventCodes)
                {
                    //get EventINIDesciprtionData
                    EventINIDesciprtionData TempData = GetEventINIData(iKey, HardwareTyp, ProjectTyp);
                    values.Add(iKey, TempData);
                }
                return values;
#if !DEBUG
            }
            catch (Exception ex)
            {
                StaticLog.Write(ex);
                return null;
            }
#endif
        }

        /// <summary>
        /// Direct Access to the data DiWA V5 INI-File
        /// </summary>
        /// <param name="EventCodes">HEX-Value of the exact diagnostic Trouble Code.</param>
        /// <param name="HardwareTyp">Defines the current Hardware typ.</param>
        /// <param name="ProjectTyp">Defines the current Project typ.</param>
        /// <param name="EmptyMarker">String, which should be used to mark an empty field.</param>
        /// <param name="ReplaceList">Defines a List with a search string as key und the replace string as value.</param>
        /// <returns>Returns a C# structured object with all information about
        /// an event (fault code)</returns>
        public Dictionary<int, EventINIDesciprtionData> GetEventINIData(
            List<int> EventCodes, ECUHardwareTyp HardwareTyp, ProjectTyp ProjectTyp, String EmptyMarker,
            List<String> ReplaceList)
        {
#if !DEBUG
            try {
#endif

                Dictionary<int, EventINIDesciprtionData> values = new Dictionary<int, EventINIDesciprtionData>();
                //iterate event code list
                foreach (int iKey in EventCodes)
                {
                    //get EventINIDesciprtionData
                    EventINIDesciprtionData TempData =
                        GetEventINIData(iKey, HardwareTyp, ProjectTyp, EmptyMarker, ReplaceList);
                    values.Add(iKey, TempData);
                }
                return values;
#if !DEBUG
            }
            catch (Exception ex)
            {
                StaticLog.Write(ex);
                return null;
            }
#endif
        }

        /// <summary>
        /// Direct Access to the data DiWA V5 INI-File
        /// </summary>
        /// <param name="EventCodes">HEX-Value of the exact diagnostic Trouble Code.</param>
        /// <param name="HardwareTyp">Defines the current Hardware typ.</param>
        /// <param name="ProjectTyp">Defines the current Project typ.</param>
        /// <param name="EmptyMarker">String, which should be used to mark an empty field.</param>
        /// <param name="ReplaceList">Defines a List with a search string as key und the replace string as value.</param>
        /// <returns>Returns a C# structured object with all information about
        /// an event (fault code)</returns>
        public Dictionary<int, EventINIDesciprtionData> GetEventINIData(
            List<int> EventCodes, ECUHardwareTyp HardwareTyp, ProjectTyp ProjectTyp,
            Dictionary<string, string> ReplaceList, String EmptyMarker)
        {
#if !DEBUG
            try {
#endif
                Dictionary<int, EventINIDesciprtionData> values = new Dictionary<int, EventINIDesciprtionData>();
                //iterate event code list
                foreach (int iKey in EventCodes)
                {
                    //get EventINIDesciprtionData
                    EventINIDesciprtionData TempData =
                        GetEventINIData(iKey, HardwareTyp, ProjectTyp, ReplaceList, EmptyMarker);
                    values.Add(iKey, TempData);
                }
                return values;
#if !DEBUG
            }
            catch (Exception ex)
            {
                StaticLog.Write(ex);
                return null;
            }
#endif
        }
        #endregion


        #region file
        /// <summary>
        /// Returns the Filename of the event description INI file.
        /// </summary>
        /// <param name="ProjectTyp"></param>
        /// <returns>INI filename with path</returns>
        public String GetEventINIFilename(ProjectTyp ProjectTyp)
        {
            String strFolder = MySettings.AllSettings.PathsAndFilesSets.PathEventINIFiles;
            String strFile = "";
            if (ProjectTyp == ProjectTyp.DIWA_5)
            {
                strFile = ResourceFileMapping.EventINI_Name_DIWA5 + this.ActualControlLanguage.ToString() + ResourceFileMapping.EventINI_Extension;
            }
            if (ProjectTyp == ProjectTyp.DIWA_3)
            {
                strFile = ResourceFileMapping.EventINI_Name_DIWA3E3xx + this.ActualControlLanguage.ToString() + ResourceFileMapping.EventINI_Extension;
            }
            if (ProjectTyp == ProjectTyp.DIWA_3_E2)
            {
                strFile = ResourceFileMapping.EventINI_Name_DIWA3E2xx + this.ActualControlLanguage.ToString() + ResourceFileMapping.EventINI_Extension;
            }
            if (ProjectTyp == ProjectTyp.VIAB)
            {
                strFile = ResourceFileMapping.EventINI_Name_VIAB + this.ActualControlLanguage.ToString() + ResourceFileMapping.EventINI_Extension;
            }
            if (ProjectTyp == ProjectTyp.DIWAhybrid)
            {
                strFile = ResourceFileMapping.EventINI_Name_DIWAhybrid + this.ActualControlLanguage.ToString() + ResourceFileMapping.EventINI_Extension;
            }
            return Path.Combine(strFolder, strFile);
        }

        #endregion
    }
}
