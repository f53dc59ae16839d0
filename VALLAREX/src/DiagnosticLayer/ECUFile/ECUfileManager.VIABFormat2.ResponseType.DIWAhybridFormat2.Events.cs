/*
 * Two nested parser classes for ECU files live here. In the VIAB parser, CheckKWPResponseTyp
 * classifies a KWP response as positive or negative by comparing the leading hex bytes of the
 * request and response texts. In the DIWAhybrid parser, each constructor stores a name and
 * hardware type and then loads at once: an INI accessor is built from a file path or from raw
 * content, and then the event memory, identification data, scaling list and service data are read
 * into fields. The getters only hand back those cached fields. ReadEventMemory picks one of two
 * INI sections, parses each event line, and tallies the entries by priority.
 */
#region Imports

using System;
using System.Data;

using System.IO;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Collections.Generic;

using ErrorHandling = VALLAREX.DiagnosticLayer.ECUFile.SubClasses.ErrorHandling;

using VALLAREX.BasisApplicationLayer.IO;

using VALLAREX.DiagnosticLayer.Defines;

#endregion

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    /// <summary>
    /// Class implements Interface for accessing data from opened ECU files.
    /// </summary>
    public partial class ECUfileManager : IECUFileManager
    {

        #region ECU File Format Versions: _2 Classes

        #region Class: ECUfileParserVIABFormat2

        /// <summary>
        /// Class for accessing data in VIAB ECU files.
        /// </summary>
        internal partial class ECUfileParserVIABFormat2
        {

            #region Functions

            #region Diagnostic helper functions for VIAB ECU Files

            #region CheckKWPResponseTyp

            /// <summary>
            /// Checks the kwp message response typ (positive/negative).
            /// </summary>
            /// <param name="Response">Response message.</param>
            /// <param name="Request">Request message.</param>
            /// <returns>Response typ Enum.</returns>
            private KWPResponseTyp CheckKWPResponseTyp(string Response, string Request)
            {
                try
                {
                    // Reads the first two characters as a hex service byte. For example, request
                    // "1A 90" gives 0x1A (26).
                    int reqValue = Convert.ToInt32(Request.Substring(0, 2), 16);
                    // The response's leading byte is parsed the same way. For example, "5A 90"
                    // gives 0x5A (90).
                    int retValue = Convert.ToInt32(Response.Substring(0, 2), 16);

                    // A positive response must carry the request service plus 0x40; in the
                    // example, 26 + 64 = 90 matches. Anything else, including a 0x7F reply, counts
                    // as negative.
                    if ((reqValue + 0x40) != retValue)
                        return KWPResponseTyp.NegativeResponse;

                    // Characters 3–4 are the second byte when bytes are separated by one
                    // character, so "1A 90" and "5A 90" both give "90". A mismatch here also
                    // counts as negative.
                    if (Request.Substring(3, 2) != Response.Substring(3, 2))
                        return KWPResponseTyp.NegativeResponse;

                    return KWPResponseTyp.PositiveResponse;
                }
                catch
                {
                    // A null string, text shorter than five characters, or non-hex text throws
                    // inside the try. All of these end up as NegativeResponse instead of an
                    // exception.
                    return KWPResponseTyp.NegativeResponse;
                }
            }

            #endregion

            #endregion
            #endregion
        }

        #endregion

        #region Class: ECUfileParserDIWAhybridFormat2

        internal partial class ECUfileParserDIWAhybridFormat2
        {

            #region Member variables

            /// <summary>
            /// Created by LoadECUFile and then queried with GetValue by ReadEventMemory. It must
            /// exist before any of the Read methods run.
            /// </summary>
            private CIniFileAccess objIniFileAccess;

            /// <summary>
            /// Holds either a real path or, with the content constructor, only a caller-supplied
            /// text. Only the path loader passes it on to CIniFileAccess and GetFRAMSection.
            /// </summary>
            private string strFilename = "";

            private string strNotAvailableString = "n.a.";

            /// <summary>
            /// LoadECUFile fills this with "[", "]" and a double quote. ReadEventMemory passes it
            /// to GetValue when it fetches each Event key.
            /// </summary>
            private List<string> mReplaceList;

            /// <summary>
            /// Set by both constructors.
            /// </summary>
            private ECUHardwareTyp mHardwareTyp;

            // ECU File Contents

            private SubClasses.KWP_DIWAhybrid_EcuEventDataField objEventMemoryRawData;
            /// <summary>
            /// These fields cache the results of LoadECUFile, and the getters below return them
            /// unchanged.
            /// </summary>
            private SubClasses.KWP_DIWAhybrid_EcuIdentDataField objIdentificationDataRaw;
            private SubClasses.KWP_DIWAhybrid_EcuIdentScalingDataField objIdentificationDataScalingList;
            private SubClasses.KWP_DIWAhybrid_ECUSIDDataField objSIDData;
            private SubClasses.KWP_DIWAhybrid_ECUServiceDataField objServiceData;
            /// <summary>
            /// Both loaders assign null to objFRAMData and objSIDData, so right after construction
            /// GetFRAMData and GetSIDData return null.
            /// </summary>
            private SubClasses.FRAMData objFRAMData;
            /// <summary>
            /// Holds the result of GetFRAMSection, which is called during loading.
            /// </summary>
            private SubClasses.FramRawData RawData;

            #endregion

            #region Constructor

            /// <summary>
            /// KWP EcuFile class constructor
            /// </summary>
            public ECUfileParserDIWAhybridFormat2(string Filename, ECUHardwareTyp HardwareTyp)
            {
                // The path is stored before LoadECUFile runs, because the parameterless loader
                // reads strFilename.
                strFilename = Filename;
                mHardwareTyp = HardwareTyp;

                // All parsing happens here in the constructor, so a built instance already holds
                // every result.
                LoadECUFile();
            }

            /// <summary>
            /// KWP EcuFile class constructor
            /// </summary>
            public ECUfileParserDIWAhybridFormat2(string content, ECUHardwareTyp HardwareTyp,
                                                    string FilenameAlternativeText)
            {
                // In this variant strFilename holds only the alternative text. The file content
                // itself goes straight to the loader.
                strFilename = FilenameAlternativeText;
                mHardwareTyp = HardwareTyp;

                // Loads from the content string instead of from a file on disk.
                LoadECUFile(content);
            }

            #endregion

            #region Functions

            #region Getter

            /// <summary>
            /// Returns the value set at load time, which is null after either loader.
            /// </summary>
            public SubClasses.FRAMData GetFRAMData()
            {
                return objFRAMData;
            }

            /// <summary>
            /// Returns the object built by ReadEventMemory. Its Entries can be null for an empty
            /// memory, and its DataIsValid flag tells whether parsing completed.
            /// </summary>
            public SubClasses.KWP_DIWAhybrid_EcuEventDataField GetEventMemory()
            {
                return objEventMemoryRawData;
            }

            public SubClasses.KWP_DIWAhybrid_ECUServiceDataField GetServiceData()
            {
                return objServiceData;
            }

            public SubClasses.KWP_DIWAhybrid_EcuIdentDataField GetIdentificationData()
            {
                return objIdentificationDataRaw;
            }

            public SubClasses.KWP_DIWAhybrid_EcuIdentScalingDataField GetIdentificationDataScalingList()
            {
                return objIdentificationDataScalingList;
            }

            /// <summary>
            /// Like GetFRAMData, this returns null after loading.
            /// </summary>
            public SubClasses.KWP_DIWAhybrid_ECUSIDDataField GetSIDData()
            {
                return objSIDData;
            }

            #endregion

            #region LoadECUFile

            /// <summary>
            /// Loads all contents of the ECU file.
            /// </summary>
            private void LoadECUFile()
            {
                // Opens the INI data by file name.
                objIniFileAccess = new CIniFileAccess(strFilename);

                // The replace list is rebuilt before the Read calls because ReadEventMemory
                // depends on it.
                mReplaceList = new List<string>();
                mReplaceList.Add("[");
                mReplaceList.Add("]");
                mReplaceList.Add("\"");

                RawData = default(SubClasses.FramRawData);
                // Fetched through the file name with the flag true.
                RawData = GetFRAMSection(strFilename, true);

                // These reads run only after objIniFileAccess and mReplaceList are ready, since
                // they query the INI accessor.
                objEventMemoryRawData = ReadEventMemory();
                objIdentificationDataRaw = ReadIdentdata();
                objIdentificationDataScalingList = ReadIdentDataScaling();
                objSIDData = null;
                objFRAMData = null;
                objServiceData = ReadServiceData();
            }

            /// <summary>
            /// Loads all contents of the given ECU file content.
            /// </summary>
            private void LoadECUFile(string content)
            {
                // Builds the INI accessor from the content string, with a second argument of
                // false.
                objIniFileAccess = new CIniFileAccess(content, false);

                mReplaceList = new List<string>();
                mReplaceList.Add("[");
                mReplaceList.Add("]");
                mReplaceList.Add("\"");

                RawData = default(SubClasses.FramRawData);
                // Same as the file variant, but it passes the content and an extra false argument.
                RawData = GetFRAMSection(content, true, false);

                objEventMemoryRawData = ReadEventMemory();
                objIdentificationDataRaw = ReadIdentdata();
                objIdentificationDataScalingList = ReadIdentDataScaling();
                objSIDData = null;
                objFRAMData = null;
                objServiceData = ReadServiceData();
            }

            #endregion

            #region DTC

            /// <summary>
            /// Get DTCs for all ECU properties from the ECU file.
            /// </summary>
            /// <returns>The class KWP_DIWAhybrid_EcuEventDataField.</returns>
            private SubClasses.KWP_DIWAhybrid_EcuEventDataField ReadEventMemory()
            {
                // Any exception, such as a non-numeric count or an event line shorter than five
                // characters, drops to the catch below. That catch returns a freshly built,
                // unfilled object.
                try
                {
                    // Return Structure for DTCs.
                    SubClasses.KWP_DIWAhybrid_EcuEventDataField retObj = new SubClasses.KWP_DIWAhybrid_EcuEventDataField();

                    // einlesen aller DTC und Zahlen der DTC
                    string strerrnum = "";
                    // Each count stays 0 when its section or its EventAnz key is missing, which is
                    // signalled by the "-1" default.
                    int DTCCountErr = 0;
                    int DTCCountXErr = 0;
                    int DTCCountLast = 0;
                    bool isEventMemLib = false;
                    // Convert.ToInt32 throws on non-numeric text, which sends control to the
                    // catch.
                    strerrnum = objIniFileAccess.GetValue("EventMem", "EventAnz", "-1");
                    if (strerrnum != "-1")
                    {
                        DTCCountErr = Convert.ToInt32(strerrnum);
                    }
                    strerrnum = objIniFileAccess.GetValue("EventMemLast", "EventAnz", "-1");
                    if (strerrnum != "-1")
                    {
                        DTCCountLast = Convert.ToInt32(strerrnum);
                    }
                    // If an EventMemLib section exists, it is used for the entries, even when
                    // EventMem is present as well.
                    strerrnum = objIniFileAccess.GetValue("EventMemLib", "EventAnz", "-1");
                    if (strerrnum != "-1")
                    {
                        DTCCountXErr = Convert.ToInt32(strerrnum);
                        isEventMemLib = true;
                    }

                    // The deleted flag depends only on the EventMem count, whichever section is
                    // used for the entries.
                    if (DTCCountErr == 0)
                    {
                        retObj.EventMemoryIsDeleted = true;
                    }
                    else
                    {
                        retObj.EventMemoryIsDeleted = false;
                    }
                    retObj.StatusNumberOfCurrentEvents = DTCCountErr;
                    retObj.StatusNumberOfLastEvents = DTCCountLast;
                    retObj.StatusNumberOfLibEvents = DTCCountXErr;


                    // Returns early when the chosen section's count is zero. Example: EventMem=3
                    // with EventMemLib=0 returns null Entries, even though three current events
                    // are counted.
                    if ((DTCCountXErr == 0 && isEventMemLib) || (DTCCountErr == 0 && !isEventMemLib))
                    {
                        retObj.Entries = null;
                        retObj.NrOfEarlyWarnings = 0;
                        retObj.NrOfEvents = 0;
                        retObj.NrOfErrors = 0;
                        retObj.NrOfFaults = 0;
                        retObj.NrOfNotes = 0;
                        retObj.NrOfPrio1 = 0;
                        retObj.NrOfPrio2 = 0;
                        retObj.NrOfPrio3 = 0;
                        retObj.NrOfPrio4 = 0;
                        retObj.NrOfPrio5 = 0;
                        retObj.NrOfPrio6 = 0;
                        retObj.NrOfPrio7 = 0;
                        retObj.NrOfPrio8 = 0;

                        retObj.DataIsValid = true;
                        retObj.ErrorCode = ErrorHandling.ECUFileDataEmpty;
                        return retObj;
                    }

                    // A fresh list is created here; entries are appended while lines parse, and
                    // later lines can still abort the read.
                    retObj.Entries = new List<SubClasses.DIWAhybrid_EventMemEntrie>();

                    retObj.NrOfPrio1 = 0;
                    retObj.NrOfPrio2 = 0;
                    retObj.NrOfPrio3 = 0;
                    retObj.NrOfPrio4 = 0;
                    retObj.NrOfPrio5 = 0;
                    retObj.NrOfPrio6 = 0;
                    retObj.NrOfPrio7 = 0;
                    retObj.NrOfPrio8 = 0;
                    retObj.NrOfErrors = 0;
                    retObj.NrOfEarlyWarnings = 0;
                    retObj.NrOfFaults = 0;
                    retObj.NrOfNotes = 0;
                    // NrOfEvents takes the Lib count, so it stays 0 when there is no EventMemLib
                    // section.
                    retObj.NrOfEvents = DTCCountXErr;

                    // The section name and the loop count must match, so they are chosen together
                    // here.
                    string sectionName = "EventMemLib";
                    int DTCCount = DTCCountXErr;
                    if (!isEventMemLib)
                    {
                        sectionName = "EventMem";
                        DTCCount = DTCCountErr;
                    }

                    // Read all DTC entries for current error messages.
                    for (int i = 0; i < DTCCount; i++)
                    {
                        // Keys are numbered from 1, for example Event1 to Event3 for a count of 3.
                        // The value "???" marks a missing key.
                        strerrnum = objIniFileAccess.GetValue(sectionName, "Event" + (i + 1).ToString(),
                            "???", mReplaceList).Trim();
                        if (strerrnum != "???")
                        {
                            // The first five characters, with spaces removed, must equal "5701".
                            // For example, "57 01 12 34" gives "57 01", which becomes "5701".
                            if (strerrnum.Substring(0, 5).Replace(" ", "") == "5701")
                            {
                                int _count = 0;
                                // The line is split on single spaces, so a double space produces
                                // an empty token in the array given to GetEventMemEntrie.
                                _count = strerrnum.Split(new char[] { ' ' }).Length;
                                string[] _temp = new string[_count];
                                _temp = strerrnum.Split(new char[] { ' ' });
                                SubClasses.DIWAhybrid_EventMemEntrie _entry = GetEventMemEntrie(_temp);

                                //Add and count entries
                                retObj.Entries.Add(_entry);

                                // Priority buckets work as follows: 1–2 count as errors, 3–4 as
                                // faults, 5–7 as notes and 8 as early warnings. An entry with any
                                // other priority is still added but counted in no bucket.
                                if (_entry.MussBestandteil.Priority == 1)
                                {
                                    retObj.NrOfPrio1++;
                                    retObj.NrOfErrors++;
                                }
                                if (_entry.MussBestandteil.Priority == 2)
                                {
                                    retObj.NrOfPrio2++;
                                    retObj.NrOfErrors++;
                                }
                                if (_entry.MussBestandteil.Priority == 3)
                                {
                                    retObj.NrOfPrio3++;
                                    retObj.NrOfFaults++;
                                }
                                if (_entry.MussBestandteil.Priority == 4)
                                {
                                    retObj.NrOfPrio4++;
                                    retObj.NrOfFaults++;
                                }
                                if (_entry.MussBestandteil.Priority == 5)
                                {
                                    retObj.NrOfPrio5++;
                                    retObj.NrOfNotes++;
                                }
                                if (_entry.MussBestandteil.Priority == 6)
                                {
                                    retObj.NrOfPrio6++;
                                    retObj.NrOfNotes++;
                                }
                                if (_entry.MussBestandteil.Priority == 7)
                                {
                                    retObj.NrOfPrio7++;
                                    retObj.NrOfNotes++;
                                }
                                if (_entry.MussBestandteil.Priority == 8)
                                {
                                    retObj.NrOfPrio8++;
                                    retObj.NrOfEarlyWarnings++;
                                }
                            }
                            else
                            {
                                //INI-File Av/Aufbau Fehler
                                retObj.ErrorCode = ErrorHandling.ECUFileDataCorrupt;
                                // A malformed line stops the read with DataIsValid false. Entries
                                // keep whatever lines were parsed before it.
                                retObj.DataIsValid = false;
                                return retObj;
                            }
                        }
                        else
                        {
                            //INI-File Av/Aufbau Fehler
                            retObj.ErrorCode = ErrorHandling.ECUFileDataCorrupt;
                            // A missing Event key aborts the read the same way as a malformed
                            // line.
                            retObj.DataIsValid = false;
                            return retObj;
                        }
                    }
                    // Return DTCs
                    retObj.ErrorCode = ErrorHandling.ECUFileDataCorrupt;
                    // When every line parses, DataIsValid is true while ErrorCode is set to
                    // ECUFileDataCorrupt. DataIsValid is therefore what separates this path from
                    // the abort paths above.
                    retObj.DataIsValid = true;
                    return retObj;
                }
                catch
                {
                    // The returned object carries only its constructor defaults; none of the
                    // counts or flags set above are kept.
                    return new SubClasses.KWP_DIWAhybrid_EcuEventDataField();
                }
            }

            #endregion DTC
            #endregion
        }

        #endregion
        #endregion
    }
}
