/*
 * Finds VDD files in the configured VDD folder and parses one of them into a VDDFileData.
 * GetAvailableSoftwareVersions lists the file names without extension, and each name is the
 * software-version string that GetVDDData takes back. GetVDDData works out hardware and project
 * type from markers in that string, builds the file path, reads tab-separated entries, and can
 * also look up a dataset-description file for each variable. Entries for array elements are merged
 * into one list item that counts the elements. On failure the methods log where shown and return
 * null or a placeholder object instead of throwing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using VALLAREX.BasisApplicationLayer.IO.Logging;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer;

namespace VALLAREX.DiagnosticLayer.VDDFile
{
    public class VDDFileManager : IVDDFileManager
    {

        private Settings MySettings;

        public VDDFileManager()
        {
            MySettings = new Settings();
        }

        /// <summary>
        /// Returns null, not an empty list, when the folder cannot be read, so callers must handle
        /// both.
        /// </summary>
        public List<string> GetAvailableSoftwareVersions()
        {
            try
            {
                List<string> Versions = new List<string>();
                string[] fileEntries = Directory.GetFiles(MySettings.AllSettings.PathsAndFilesSets.PathVDDFiles, "*" + ResourceFileMapping.VDD_Extension);
                foreach (string fileName in fileEntries)
                {
                    Versions.Add(Path.GetFileNameWithoutExtension(fileName));
                }
                return Versions;
            }
            catch
            {
                return null;
            }
        }
        public VDDFileData GetVDDData(string SoftwareVersion, bool DetermineDSdescription)
        {
            
            try
            {
                VDDFileData SC = new VDDFileData();

                // IndexOf finds each marker anywhere in the string, not only at the start. "E300-"
                // does not match "E300.1-" because the character after "E300" differs, so the
                // order of the tests does not hide the second case.
                if (SoftwareVersion.IndexOf("E300-") >= 0)
                {
                    SC.HardwareTyp = ECUHardwareTyp.E300;
                    SC.ProjectTyp = ProjectTyp.DIWA_5;
                }
                else if (SoftwareVersion.IndexOf("E300.1-") >= 0)
                {
                    SC.HardwareTyp = ECUHardwareTyp.E300_1;
                    SC.ProjectTyp = ProjectTyp.DIWA_5;
                }
                else if (SoftwareVersion.IndexOf("E310-") >= 0)
                {
                    SC.HardwareTyp = ECUHardwareTyp.E310;
                    SC.ProjectTyp = ProjectTyp.DIWA_3;
                }
                else if (SoftwareVersion.IndexOf("E305-") >= 0)
                {
                    SC.HardwareTyp = ECUHardwareTyp.E305;
                    SC.ProjectTyp = ProjectTyp.VIAB;
                }
                else
                {
                    SC.HardwareTyp = ECUHardwareTyp.Unknown;
                    SC.ProjectTyp = ProjectTyp.NONE;
                }


                SC.Filename = SoftwareVersion + ResourceFileMapping.VDD_Extension;
                SC.Path = MySettings.AllSettings.PathsAndFilesSets.PathVDDFiles;
                SC.SoftwareVersion = SoftwareVersion;

                // If the path cannot be built, the result goes back early with both flags false
                // and an empty entry list.
                try
                {
                    SC.FullFilename = Path.Combine(SC.Path, SC.Filename);
                }
                catch (Exception e)
                {
                    StaticLog.Write(e);
                    SC.FullFilename = Constants.strNotAvailable;
                    SC.FileIsAvailable = false;
                    SC.DataIsOK = false;
                    return SC;
                }

                if (File.Exists(SC.FullFilename))
                {

                    SC.FileIsAvailable = true;
                    using (StreamReader sr = new StreamReader(SC.FullFilename, Encoding.Default))
                    {
                        string input = "";
                        char ASCII09 = Convert.ToChar(9);
                        string lastvalue = "";
                        string newvalue;
                        // Each remaining line is trimmed and then split on tabs into name, type
                        // name and start address, the address being read as big-endian hex. A line
                        // with fewer than three fields throws on the index, and the outer catch
                        // turns the whole call into the placeholder result.
                        while ((input = sr.ReadLine()) != null)
                        {
                            input = input.Trim();
                            // Lines starting with "$" are comments and are skipped, as are empty
                            // lines; every other line is parsed as an entry.
                            if (input.Length > 0 && input.IndexOf('$') != 0) //Comment if line beginn with a "$"
                            {
                                string[] splittedInput = new string[3];
                                splittedInput = input.Split(ASCII09);
                                VDDFileEntrie VDDE = new VDDFileEntrie();
                                VDDE.VariableName = splittedInput[0];
                                VDDE.VariablenTyp = Converter.strVarTyp2VarTyp(splittedInput[1]);
                                VDDE.VariableStartAdr = Converter.strHex2Int32(splittedInput[2], Endian.big, false);
                                
                                // Only VIAB, DIWA_5 and DIWA_3 projects get a description path,
                                // and all three build it the same way. The path is the description
                                // folder plus DS_Name_Pre and the variable name, cut before any
                                // '[' so that all elements of an array share one file, then
                                // followed by the German language code and DS_Extension. A file
                                // that does not exist is recorded as strNotAvailable.
                                if (DetermineDSdescription)
                                {
                                    try
                                    {
                                        if (SC.ProjectTyp == ProjectTyp.VIAB)
                                        { 
                                            string path = MySettings.AllSettings.PathsAndFilesSets.PathDatasetDescription;
                                            path = Path.Combine(path, ResourceFileMapping.DS_Name_Pre + VDDE.VariableName);

                                            if (path.IndexOf('[') > 0)
                                            {
                                                path = path.Substring(0, path.IndexOf('['));
                                            }

                                            path = path   + LanguageCodesControl.german.ToString() + ResourceFileMapping.DS_Extension;

                                            if (File.Exists(path))
                                            {
                                                VDDE.PathVariableDatasetDesciption = path;
                                            }
                                            else
                                            {
                                                VDDE.PathVariableDatasetDesciption = Constants.strNotAvailable;
                                            }
                                        }
                                        else if (SC.ProjectTyp == ProjectTyp.DIWA_5)
                                        {
                                            string path = MySettings.AllSettings.PathsAndFilesSets.PathDatasetDescription;
                                            path = Path.Combine(path, ResourceFileMapping.DS_Name_Pre + VDDE.VariableName);

                                            if (path.IndexOf('[') > 0)
                                            {
                                                path = path.Substring(0, path.IndexOf('['));
                                            }

                                            path = path   + LanguageCodesControl.german.ToString() + ResourceFileMapping.DS_Extension;
                                                  
                                            if (File.Exists(path))
                                            {
                                                VDDE.PathVariableDatasetDesciption = path;
                                            }
                                            else
                                            {
                                                VDDE.PathVariableDatasetDesciption = Constants.strNotAvailable;
                                            }
                                        }
                                        else if (SC.ProjectTyp == ProjectTyp.DIWA_3)
                                        {
                                            string path = MySettings.AllSettings.PathsAndFilesSets.PathDatasetDescription;
                                            path = Path.Combine(path, ResourceFileMapping.DS_Name_Pre + VDDE.VariableName);

                                            if (path.IndexOf('[') > 0)
                                            {
                                                path = path.Substring(0, path.IndexOf('['));
                                            }

                                            path = path + LanguageCodesControl.german.ToString() + ResourceFileMapping.DS_Extension;

                                            if (File.Exists(path))
                                            {
                                                VDDE.PathVariableDatasetDesciption = path;
                                            }
                                            else
                                            {
                                                VDDE.PathVariableDatasetDesciption = Constants.strNotAvailable;
                                            }
                                        }
                                        else
                                        {
                                            VDDE.PathVariableDatasetDesciption = Constants.strNotAvailable;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        StaticLog.Write(e);
                                        VDDE.PathVariableDatasetDesciption = Constants.strNotAvailable;
                                    }
                                }
                                else
                                {
                                    VDDE.PathVariableDatasetDesciption = Constants.strNotAvailable;
                                }

                                // A '[' after the second character marks an array element, and the
                                // text before it is the base name. A base name different from the
                                // one last stored in lastvalue starts a new list item. Otherwise
                                // the last item in the list gets one more element and takes the
                                // current element's name. For "abc[0]", "abc[1]", "abc[2]" the
                                // result is one item with ArraySize 3 and name "abc[2]", still
                                // holding abc[0]'s type and start address.
                                if (VDDE.VariableName.IndexOf('[') > 1)
                                {
                                    newvalue = VDDE.VariableName.Split('[')[0];
                                    if (newvalue != lastvalue)
                                    {
                                        VDDE.ArraySize = 1;
                                        SC.VDDDataList.Add(VDDE);
                                        lastvalue = newvalue;
                                    }
                                    else
                                    {
                                        SC.VDDDataList[SC.VDDDataList.Count - 1].ArraySize = SC.VDDDataList[SC.VDDDataList.Count - 1].ArraySize + 1;
                                        SC.VDDDataList[SC.VDDDataList.Count - 1].VariableName = VDDE.VariableName;
                                    }
                                }
                                else
                                {
                                    // Plain variables do not change lastvalue.
                                    VDDE.ArraySize = 1;
                                    SC.VDDDataList.Add(VDDE);
                                }
                            }
                        }
                    }
                    // DataIsOK is set once the whole file has been read, even if it held no
                    // entries.
                    SC.DataIsOK = true; 
                         
                }
                else
                {
                    SC.FileIsAvailable = false;
                    SC.DataIsOK = false;
                }
                return SC;

                 
            }
            catch (Exception e)
            {
                StaticLog.Write(e);
                // This placeholder has a null VDDDataList, so callers should check DataIsOK before
                // they use the list.
                return new VDDFileData()
                {
                    Filename = Constants.strNotAvailable,
                    FullFilename = Constants.strNotAvailable,
                    Path = Constants.strNotAvailable,
                    SoftwareVersion = Constants.strNotAvailable,
                    ProjectTyp = ProjectTyp.NONE,
                    HardwareTyp = ECUHardwareTyp.Unknown,
                    FileIsAvailable = false,
                    DataIsOK = false,
                    VDDDataList = null
                };
            }
        }
    }
}
