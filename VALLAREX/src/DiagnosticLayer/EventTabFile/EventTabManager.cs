/*
 * Finds event table files in the configured folder and parses one of them into an EventTabData.
 * GetAvailableSoftwareVersions cuts a version string out of each matching file name.
 * GetEventTabData maps a version string to hardware and project types and builds the file name
 * from it. It then reads every brace-wrapped line into an EventTabEntrie, and can keep only chosen
 * event codes. Both methods read the folder from the Settings instance created with the manager.
 * Errors are logged through StaticLog and returned as null for the list, or as the fixed record
 * from GetErrorEventData, instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.BasisApplicationLayer.IO.Logging;
using VALLAREX.BasisApplicationLayer.Converter;

namespace VALLAREX.DiagnosticLayer.EventTabFile
{
    public class EventTabManager : IEventTabManager
    {
        /// <summary>
        /// Created once per manager; the folder path is read from it on every call, so both public
        /// methods search the same location.
        /// </summary>
        private Settings MySettings;

        public EventTabManager()
        {
            MySettings = new Settings();
        }

        /// <summary>
        /// Returns the version part of each matching file name, in the order Directory.GetFiles
        /// yields them, or null when the folder itself cannot be listed.
        /// </summary>
        public List<string> GetAvailableSoftwareVersions()
        {
            try
            {
                List<string> list = new List<string>();
                // Only names ending in the event table extension are taken; a missing or
                // inaccessible folder throws here and sends control to the outer catch.
                string[] strFiles = System.IO.Directory.GetFiles(MySettings.AllSettings.PathsAndFilesSets.PathEventTabFiles, "*"+ResourceFileMapping.EventTab_Extension);
                foreach (string strFile in strFiles)
                {
                    // A bad name is logged and skipped, so one odd file does not stop the others
                    // from being listed.
                    try
                    {
                        String strFilename = System.IO.Path.GetFileNameWithoutExtension(strFile);
                        // Drops the first nine characters; a stem shorter than nine throws
                        // ArgumentOutOfRange into the inner catch and that file is left out.
                        strFilename = strFilename.Substring(9, strFilename.Length - 9);
                        // Keeps what follows the first underscore: a remainder "ab_V12" gives
                        // IndexOf 2 and Substring(3, 3), so "V12". With no underscore IndexOf is
                        // -1 and Substring(0, Length) keeps the whole remainder.
                        strFilename = strFilename.Substring(strFilename.IndexOf('_') + 1, strFilename.Length - 1 - strFilename.IndexOf('_'));
                        list.Add(strFilename);
                    }
                    catch (Exception e)
                    {
                        StaticLog.Write(e);
                    }
                }
                return list;
            }
            catch (Exception e)
            {
                StaticLog.Write(e);
                return null;
            }
        }

        /// <summary>
        /// Same as the two-argument overload with no filter, so every entry of the file is
        /// returned.
        /// </summary>
        public EventTabData GetEventTabData(String SoftwareVersion)
        {
            return GetEventTabData(SoftwareVersion, null);
        }

        /// <summary>
        /// Any exception ends in the error record: a null SoftwareVersion, a missing file, or a
        /// line with too few columns. Callers must therefore check DataIsOK before touching
        /// EventTabDataList.
        /// </summary>
        public EventTabData GetEventTabData(String SoftwareVersion, List<int> EventCodes)
        {
            try
            {
                EventTabData ReturnValue = new EventTabData();

                string strPath = MySettings.AllSettings.PathsAndFilesSets.PathEventTabFiles;
                string strFileName = "";
                // Markers are searched anywhere in the string, not only at its start, and the
                // first match in this order wins. "E300-" cannot match "E300.1-", because the
                // character after E300 differs. Each branch picks a file name prefix from
                // ResourceFileMapping and the project type stored with the result.
                if (SoftwareVersion.IndexOf("E300-") >= 0)
                {
                    ReturnValue.HardwareTyp = ECUHardwareTyp.E300;
                    ReturnValue.ProjectTyp = ProjectTyp.DIWA_5;
                    strFileName = strFileName + ResourceFileMapping.EventTab_Name_DIWA5 + SoftwareVersion + ResourceFileMapping.EventTab_Extension;
                }
                else
                    if (SoftwareVersion.IndexOf("E300.1-") >= 0)
                    {
                        ReturnValue.HardwareTyp = ECUHardwareTyp.E300_1;
                        ReturnValue.ProjectTyp = ProjectTyp.DIWA_5;
                        strFileName = strFileName + ResourceFileMapping.EventTab_Name_DIWA5 + SoftwareVersion + ResourceFileMapping.EventTab_Extension;
                    }
                    else
                        if (SoftwareVersion.IndexOf("E310-") >= 0)
                        {
                            ReturnValue.HardwareTyp = ECUHardwareTyp.E310;
                            ReturnValue.ProjectTyp = ProjectTyp.DIWA_3;
                            strFileName = strFileName + ResourceFileMapping.EventTab_Name_DIWA3E3xx + SoftwareVersion + ResourceFileMapping.EventTab_Extension;
                        }
                        else
                            if (SoftwareVersion.IndexOf("E305-") >= 0)
                            {
                                ReturnValue.HardwareTyp = ECUHardwareTyp.E305;
                                ReturnValue.ProjectTyp = ProjectTyp.VIAB;
                                strFileName = strFileName + ResourceFileMapping.EventTab_Name_VIAB + SoftwareVersion + ResourceFileMapping.EventTab_Extension;
                            }
                            else
                                if (SoftwareVersion.IndexOf("E200-") >= 0)
                                {
                                    ReturnValue.HardwareTyp = ECUHardwareTyp.E200;
                                    ReturnValue.ProjectTyp = ProjectTyp.DIWA_3;
                                    strFileName = strFileName + ResourceFileMapping.EventTab_Name_DIWA3E2xx + SoftwareVersion + ResourceFileMapping.EventTab_Extension;
                                }
                                else if (SoftwareVersion.IndexOf("M300-") >= 0)
                                {
                                    ReturnValue.HardwareTyp = ECUHardwareTyp.M300;
                                    ReturnValue.ProjectTyp = ProjectTyp.DIWAhybrid;
                                    strFileName = strFileName + ResourceFileMapping.EventTab_Name_DIWAhybrid + SoftwareVersion + ResourceFileMapping.EventTab_Extension;
                                }
                                else
                                {
                                    // A version carrying none of the markers gets the error record
                                    // without any file access.
                                    ReturnValue.HardwareTyp = ECUHardwareTyp.Unknown;
                                    ReturnValue.ProjectTyp = ProjectTyp.NONE;
                                    return GetErrorEventData();

                                }

                try
                {
                    // The file name is the prefix, then the full version string, then the
                    // extension. A prefix "P_", version "E310-1" and extension ".ext" give
                    // "P_E310-1.ext", joined to the configured folder.
                    ReturnValue.FullFilename = System.IO.Path.Combine(strPath, strFileName);
                    ReturnValue.Path = strPath;
                    ReturnValue.Filename = strFileName;
                    // This only records the check. A missing file makes the StreamReader below
                    // throw, and the outer catch turns that into the error record.
                    if (System.IO.File.Exists(ReturnValue.FullFilename))
                        ReturnValue.FileIsAvailable = true;
                    else
                        ReturnValue.FileIsAvailable = false;
                }
                catch (Exception e)
                {
                    StaticLog.Write(e);
                    return GetErrorEventData();
                }

                // Decoded with Encoding.Default, the platform's default text encoding; the using
                // block closes the file even when parsing throws.
                using (System.IO.StreamReader objStreamReader = new System.IO.StreamReader(ReturnValue.FullFilename, System.Text.Encoding.Default))
                {
                    string strInformation = "";
                    while ((strInformation = objStreamReader.ReadLine()) != null)
                    {
                        strInformation = strInformation.Trim();
                        // After trimming, blank lines and any line not starting with '{' are
                        // skipped, so other text in the file is ignored.
                        if (strInformation != "")
                        {
                            if (strInformation[0] == '{')
                            {
                                // Every brace in the line is replaced, not just the outer pair;
                                // the trim then removes the spaces left at both ends before the
                                // comma split.
                                strInformation = strInformation.Replace("{", " ");
                                strInformation = strInformation.Replace("}", " ");
                                strInformation = strInformation.Trim();

                                string[] strArray = new string[23];
                                // Split returns a new array with one field per comma plus one.
                                // Columns 0 to 21 are read, so a line with fewer than 22 fields
                                // throws IndexOutOfRange and fails the whole file; extra fields
                                // are ignored.
                                strArray = strInformation.Split(',');

                                EventTabEntrie mEntrie = new EventTabEntrie();

                                // Column layout: 0 is the event code, 1–4 SPN, 5–8 FMI, 9–12
                                // priority, 13–16 transmission flags, 17–20 the FMIJ1939 values,
                                // and 21 IsLooked. Within each group of four the order follows the
                                // assignments below; numeric columns go through strHex2Int32 with
                                // Endian.big, flags through strBool2Bool.
                                mEntrie.EventCode = Converter.strHex2Int32(strArray[0],Endian.big);

                                mEntrie.SPNZenririx = Converter.strHex2Int32(strArray[1], Endian.big);
                                mEntrie.SPNMAN = Converter.strHex2Int32(strArray[2], Endian.big);
                                mEntrie.SPNTorronix = Converter.strHex2Int32(strArray[3], Endian.big);
                                mEntrie.SPNSollaRex = Converter.strHex2Int32(strArray[4], Endian.big);

                                mEntrie.FMIZenririx = Converter.strHex2Int32(strArray[5], Endian.big);
                                mEntrie.FMIMAN = Converter.strHex2Int32(strArray[6], Endian.big);
                                mEntrie.FMITorronix = Converter.strHex2Int32(strArray[7], Endian.big);
                                mEntrie.FMISollaRex = Converter.strHex2Int32(strArray[8], Endian.big);

                                mEntrie.PriorityZenririx = Converter.strHex2Int32(strArray[9], Endian.big);
                                mEntrie.PriorityMAN = Converter.strHex2Int32(strArray[10], Endian.big);
                                mEntrie.PriorityTorronix = Converter.strHex2Int32(strArray[11], Endian.big);
                                mEntrie.PrioritySollaRex = Converter.strHex2Int32(strArray[12], Endian.big);

                                mEntrie.IsTransmissionZenririx = Converter.strBool2Bool(strArray[13]);
                                mEntrie.IsTransmissionMAN = Converter.strBool2Bool(strArray[14]);
                                mEntrie.IsTransmissionTorronix = Converter.strBool2Bool(strArray[15]);
                                mEntrie.IsTransmissionSollaRex = Converter.strBool2Bool(strArray[16]);

                                mEntrie.FMIJ1939Zenririx = Converter.strHex2Int32(strArray[17], Endian.big);
                                mEntrie.FMIJ1939MAN = Converter.strHex2Int32(strArray[18], Endian.big);
                                mEntrie.FMIJ1939Torronix = Converter.strHex2Int32(strArray[19], Endian.big);
                                mEntrie.FMIJ1939SollaRex = Converter.strHex2Int32(strArray[20], Endian.big);

                                mEntrie.IsLooked = Converter.strBool2Bool(strArray[21]);

                                // With a filter, an entry is kept only when its code is in
                                // EventCodes, so an empty list yields no entries but still
                                // DataIsOK true. A code that appears twice in the file is added
                                // twice.
                                if (EventCodes != null)
                                {
                                    if (EventCodes.Contains(mEntrie.EventCode))
                                        ReturnValue.EventTabDataList.Add(mEntrie);
                                }
                                else
                                    ReturnValue.EventTabDataList.Add(mEntrie);
                            }
                        }
                    }
                }
                // Set only after the whole file has been read, so DataIsOK true means every '{'
                // line parsed.
                ReturnValue.SoftwareVersion = SoftwareVersion;
                ReturnValue.DataIsOK = true;

                return ReturnValue;
            }
            catch (Exception e)
            {
                StaticLog.Write(e);
                return GetErrorEventData();
            }
        }

        /// <summary>
        /// Builds a fresh record on each call, with strError in every text field, Unknown and NONE
        /// types and a null EventTabDataList, so it shares no state with earlier results.
        /// </summary>
        private EventTabData GetErrorEventData()
        {
            EventTabData ErrorData = new EventTabData();
            ErrorData.DataIsOK = false;
            ErrorData.FileIsAvailable = false;
            ErrorData.Filename = BasisApplicationLayer.Defines.Constants.strError;
            ErrorData.FullFilename = BasisApplicationLayer.Defines.Constants.strError;
            ErrorData.HardwareTyp = ECUHardwareTyp.Unknown;
            ErrorData.Path = BasisApplicationLayer.Defines.Constants.strError;
            ErrorData.ProjectTyp = ProjectTyp.NONE;
            ErrorData.SoftwareVersion = BasisApplicationLayer.Defines.Constants.strError;
            ErrorData.EventTabDataList = null;
            return ErrorData;
        }

    }
}
