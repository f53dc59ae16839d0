/*
 * Turns a BDS runtime file into a KWP_DIWA3_E200_BDSFile, either from a path read from disk or
 * from text passed in directly with a name used only for the path fields. Both routes run the same
 * chain: a constructor calls LoadBDSFileManager, which calls LoadBDSData, which fills the path
 * fields and calls ReadRuntimeData to decode the hex text into the runtime field table. Failures
 * in these loading steps are caught and turned into objects flagged invalid instead of thrown.
 * Callers read the result through GetBDSData and must check its validity flags.
 */
using System;
using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.BDSFile
{
    /// <summary>
    /// Defines the bds file manager which does provide a common access for the bds file's in a way that it's like a
    /// singleton pattern for more then one bds file.
    /// 
    /// Additionally another advantage is that the reading/writing operations are more abstracted and therefore it would be
    /// easier to adapt any changes of the bds file syntax.
    /// </summary>
    public class BDSfileManager
    {
        #region definitions

        /// <summary>
        /// Used for the interpreting process of the content.
        /// </summary>
        private List<string> ReplaceList;

        /// <summary>
        /// Holds the instance of the ini file access.
        /// </summary>
        private VALLAREX.BasisApplicationLayer.IO.CIniFileAccess objIniFileAccess;

        /// <summary>
        /// Holds the bds file path and name.
        /// </summary>
        private string strFilename;
        #endregion definitions

        #region instance
        /// <summary>
        /// Holds the bds file information's and its values.
        /// </summary>
        private KWP_DIWA3_E200_BDSFile objBDSFileData;

        private string NotAvailableString = "n.a.";

        /// <summary>
        /// Explicit constructor
        /// </summary>
        /// <param name="Filename">Defines the bds file.</param>
        public BDSfileManager(string Filename)
        {
            // The path must be stored before loading, because LoadBDSData and ParseIntelHexString
            // read it from this field.
            strFilename = Filename;
            LoadBDSFileManager();
        }

        /// <summary>
        /// Takes the hex text itself instead of reading it from disk; AlternativeFilename is never
        /// opened and only feeds BasicFilename, BasicPath and FullPath of the result.
        /// </summary>
        public BDSfileManager(string Content, string AlternativeFilename)
        {
            strFilename = AlternativeFilename;
            LoadBDSFileManager(Content);
        }
        #endregion instance

        #region methods
        /// <summary>
        /// Returns value of bds file manager's BDS file data which are read during runtime from bds.
        /// </summary>
        /// <returns></returns>
        public KWP_DIWA3_E200_BDSFile GetBDSData()
        {
            // Returns the object built during construction; it is not null once a constructor
            // completes, because a load failure still stores a fresh instance with DataIsValid
            // false.
            return objBDSFileData;
        }

        /// <summary>
        /// Load the informations of the given bds file.
        /// </summary>
        private void LoadBDSFileManager()
        {
            objIniFileAccess = new VALLAREX.BasisApplicationLayer.IO.CIniFileAccess(strFilename);

            ReplaceList = new List<string>();
            ReplaceList.Add("[");
            ReplaceList.Add("]");
            ReplaceList.Add('"'.ToString());

            #region load BDS binary file data

            // Any exception while building the result is logged and replaced by an empty result
            // flagged invalid, so the constructor still completes.
            try
            {
                objBDSFileData = LoadBDSData();
            }
            catch (Exception ex)
            {
                VALLAREX.BasisApplicationLayer.IO.Logging.StaticLog.Write(ex);
                objBDSFileData = new KWP_DIWA3_E200_BDSFile();
                objBDSFileData.DataIsValid = false;
            }
            #endregion
        }

        private void LoadBDSFileManager(string Content)
        {
            // Here the ini access is built from the text itself rather than from a file path.
            objIniFileAccess = new VALLAREX.BasisApplicationLayer.IO.CIniFileAccess(Content, false);

            ReplaceList = new List<string>();
            ReplaceList.Add("[");
            ReplaceList.Add("]");
            ReplaceList.Add('"'.ToString());

            #region load BDS binary file data

            try
            {
                objBDSFileData = LoadBDSData(Content);
            }
            catch (Exception ex)
            {
                VALLAREX.BasisApplicationLayer.IO.Logging.StaticLog.Write(ex);
                objBDSFileData = new KWP_DIWA3_E200_BDSFile();
                objBDSFileData.DataIsValid = false;
            }
            #endregion
        }
        #region bds binary file

        /// <summary>
        /// Loads the bds binary information file.
        /// </summary>
        private KWP_DIWA3_E200_BDSFile LoadBDSData()
        {
            // DataIsValid here is the file-level flag and is set true even when ReadRuntimeData
            // returns runtime data flagged invalid, so callers must check RuntimeData.DataIsValid
            // separately.
            KWP_DIWA3_E200_BDSFile tmpBDSFile = new KWP_DIWA3_E200_BDSFile()
            {
                BasicFilename = System.IO.Path.GetFileName(strFilename),
                BasicPath = System.IO.Path.GetDirectoryName(strFilename),
                FullPath = strFilename,
                RuntimeData = ReadRuntimeData(),
                DataIsValid = true
            };
            return tmpBDSFile;
        }

        private KWP_DIWA3_E200_BDSFile LoadBDSData(string content)
        {
            // Same as the file-based overload, except the runtime fields are decoded from the
            // supplied text; strFilename holds the alternative name and only feeds the path
            // fields.
            KWP_DIWA3_E200_BDSFile tmpBDSFile = new KWP_DIWA3_E200_BDSFile()
            {
                BasicFilename = System.IO.Path.GetFileName(strFilename),
                BasicPath = System.IO.Path.GetDirectoryName(strFilename),
                FullPath = strFilename,
                RuntimeData = ReadRuntimeData(content),
                DataIsValid = true
            };
            return tmpBDSFile;
        }

        /// <summary>
        /// Reads the hex text, checks its length, sets how many keys may be valid by comparing
        /// fields 3 and 69, then decodes every field. A result flagged invalid comes back when the
        /// length is wrong or when looking up or decoding fields 3 and 69 throws.
        /// </summary>
        private KWP_DIWA3_E200_BDSRuntimeDataField ReadRuntimeData()
        {
            try
            {
                KWP_DIWA3_E200_BDSRuntimeDataField objRuntimeDataField = new KWP_DIWA3_E200_BDSRuntimeDataField();

                // A missing or unreadable file yields an empty string here, which then fails the
                // length check below.
                string content = ParseIntelHexString().Trim();

                int iLength = content.Length;

                // Wenn nicht die Laenge der Datenstruktur im Intel Hex erreicht
                // wird dann liegt ein Fehler vor.

                if (iLength != 484)
                {
                    // 484 characters at two hex characters per byte is 242 bytes; any other
                    // length, including empty input, returns a fresh field object flagged invalid
                    // whose fields are left undecoded.
                    return new KWP_DIWA3_E200_BDSRuntimeDataField()
                    {
                        DataIsValid = false
                    };
                }

                // 68 sind die neue Anzahl der Fehlereintraege bzw. Imstack eintraege

                int iLength1 = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(content.Substring(objRuntimeDataField.DataFields[3].Position * 2, objRuntimeDataField.DataFields[3].Length * 2), BasisApplicationLayer.Converter.Endian.little);

                int iLength2 = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(content.Substring(objRuntimeDataField.DataFields[69].Position * 2, objRuntimeDataField.DataFields[69].Length * 2), BasisApplicationLayer.Converter.Endian.little);

                // By default only keys up to 3 may be marked valid.
                Int32 intLength = 3;

                // When fields 3 and 69 decode to the same number the limit rises to 68; for
                // example both reading 5 lets key 40 be valid, while 5 and 7 keep the limit at 3
                // and key 40 is marked invalid even if it decodes cleanly.
                if (iLength2 == iLength1) intLength = 68;

                // The loop updates the field objects held in the dictionary in place, so the
                // returned objRuntimeDataField carries the decoded values.
                foreach (KeyValuePair<Int32, VALLAREX.DiagnosticLayer.ECUFile.SubClasses.E200_RuntimeField> pKVP in objRuntimeDataField.DataFields)
                {
                    try
                    {
                        // Position and Length are in bytes, so both are doubled to index the hex
                        // text; a field at Position 10 with Length 4 is read from characters 20 to
                        // 27 and decoded little-endian.
                        pKVP.Value.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(content.Substring(pKVP.Value.Position * 2, pKVP.Value.Length * 2), VALLAREX.BasisApplicationLayer.Converter.Endian.little, false);

                        // A field is valid only when its key is within the limit and its value is
                        // not the error marker.
                        if ((pKVP.Key <= intLength) && Constants.i32Error != pKVP.Value.Value)
                        {
                            pKVP.Value.DataIsValid = true;
                        }
                        else
                        {
                            pKVP.Value.DataIsValid = false;
                        }


                        // Runs after the key check, so the not-available and error markers always
                        // end up invalid, whatever the key.
                        if ((pKVP.Value.Value == Constants.i32NotAvailable) || (pKVP.Value.Value == Constants.i32Error))
                        {
                            pKVP.Value.DataIsValid = false;
                        }
                    }
                    catch
                    {
                        // A field that cannot be decoded, for example because Position plus Length
                        // runs past the 484 characters, is set to the not-available marker and
                        // marked invalid while the loop moves on to the next field.
                        pKVP.Value.DataIsValid = false;
                        pKVP.Value.Value = Constants.i32NotAvailable;
                    }
                }
                // The table as a whole is marked valid once the loop finishes, even if single
                // fields were marked invalid.
                objRuntimeDataField.DataIsValid = true;
                return objRuntimeDataField;
            }
            catch
            {
                // Reached for example when field 3 or 69 cannot be looked up or decoded; returns a
                // fresh field object flagged invalid.
                return new KWP_DIWA3_E200_BDSRuntimeDataField()
                {
                    DataIsValid = false
                };
            }
        }

        /// <summary>
        /// Same decoding as the parameterless overload, but on supplied text, and it also logs
        /// exceptions and writes rejected content to the trace output.
        /// </summary>
        private KWP_DIWA3_E200_BDSRuntimeDataField ReadRuntimeData(string content)
        {
            try
            {
                KWP_DIWA3_E200_BDSRuntimeDataField objRuntimeDataField = new KWP_DIWA3_E200_BDSRuntimeDataField();

                // content must not be null: Trim on null throws, and the outer catch turns that
                // into an invalid result.
                string tmpContent = content.Trim();

                int iLength = tmpContent.Length;

                // Wenn nicht die Laenge der Datenstruktur im Intel Hex erreicht
                // wird dann liegt ein Fehler vor.

                if (iLength != 484)
                {
                    // Writes the length and the raw content to the trace output before returning
                    // the invalid result.
                    System.Diagnostics.Trace.WriteLine("Mist" + iLength.ToString() + content.ToString());
                    return new KWP_DIWA3_E200_BDSRuntimeDataField()
                    {
                        DataIsValid = false
                    };
                }

                // 68 sind die neue Anzahl der Fehlereintraege bzw. Imstack eintraege

                int iLength1 = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(tmpContent.Substring(objRuntimeDataField.DataFields[3].Position * 2, objRuntimeDataField.DataFields[3].Length * 2), BasisApplicationLayer.Converter.Endian.little);

                int iLength2 = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(tmpContent.Substring(objRuntimeDataField.DataFields[69].Position * 2, objRuntimeDataField.DataFields[69].Length * 2), BasisApplicationLayer.Converter.Endian.little);

                Int32 intLength = 3;

                if (iLength2 == iLength1) intLength = 68;

                foreach (KeyValuePair<Int32, VALLAREX.DiagnosticLayer.ECUFile.SubClasses.E200_RuntimeField> pKVP in objRuntimeDataField.DataFields)
                {
                    try
                    {
                        pKVP.Value.Value = VALLAREX.BasisApplicationLayer.Converter.Converter.strHex2Int32(tmpContent.Substring(pKVP.Value.Position * 2, pKVP.Value.Length * 2), VALLAREX.BasisApplicationLayer.Converter.Endian.little, false);

                        if ((pKVP.Key <= intLength) && Constants.i32Error != pKVP.Value.Value)
                        {
                            pKVP.Value.DataIsValid = true;
                        }
                        else
                        {
                            pKVP.Value.DataIsValid = false;
                        }

                        if ((pKVP.Value.Value == Constants.i32NotAvailable) || (pKVP.Value.Value == Constants.i32Error))
                        {
                            pKVP.Value.DataIsValid = false;
                        }
                    }
                    catch (Exception exc)
                    {
                        // Unlike the file-based overload, each per-field failure is logged before
                        // the field is reset.
                        VALLAREX.BasisApplicationLayer.IO.Logging.StaticLog.Write(exc);
                        pKVP.Value.DataIsValid = false;
                        pKVP.Value.Value = Constants.i32NotAvailable;
                    }
                }
                objRuntimeDataField.DataIsValid = true;
                return objRuntimeDataField;
            }
            catch (Exception exc)
            {
                VALLAREX.BasisApplicationLayer.IO.Logging.StaticLog.Write(exc);
                return new KWP_DIWA3_E200_BDSRuntimeDataField()
                {
                    DataIsValid = false
                };
            }
        }

        /// <summary>
        /// Reads the file at strFilename line by line and joins the lines with no separator, so hex
        /// records split across lines form one continuous string; returns an empty string instead
        /// of throwing when the file is missing or a read fails.
        /// </summary>
        private string ParseIntelHexString()
        {
            string readBuffer = "";
            System.IO.StreamReader sr = null;

            try
            {
                // The second argument lets the reader detect the encoding from a byte order mark;
                // if the file does not exist this constructor already throws and the catch below
                // returns an empty string.
                sr = new System.IO.StreamReader(this.strFilename, true);
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                if (System.IO.File.Exists(this.strFilename))
                {
                    // Trennen der Datensaetze mit dem Zeilenumbruch
                    while (sr.Peek() != -1)
                    {
                        string s = sr.ReadLine();
                        sb.Append(s);
                    }
                    readBuffer = sb.ToString();
                }
                else
                {
                    readBuffer = "";
                }
            }
            catch
            {
                readBuffer = "";
            }
            finally
            {
                // Closing in finally releases the file handle on both the success and the failure
                // path.
                if (sr != null) sr.Close();
            }
            return readBuffer.Trim();
        }
        #endregion
        #endregion methods
    }
}
