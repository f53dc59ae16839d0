/*
 * Reads an XML definition of end-of-line parameter groups and decodes each parameter's current,
 * default, minimum and maximum value from diagnostic responses that were already received.
 * GetEOLData gets the definition from GetEOLDefiniton. GetEOLDefiniton loads the file from the
 * configured path, builds one group per SID element and keeps only the parameters that pass
 * PlausiCheckEOLparameter. For each group, GetEOLData finds the four responses whose request text
 * is 21, BA, BB or BC followed by the group's hexSID. It passes each response to GetEOLValue with
 * the parameter's byte and bit layout. GetParameterState then classifies each decoded number by
 * type, and the result records per-group availability and whether any value differs from its
 * default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.EOL
{
    /// <summary>
    /// Holds no instance state. Each call to GetEOLData reads the settings and the definition file
    /// again, so changes to either take effect on the next call.
    /// </summary>
    public class EOLManager
    {

        
        /// <summary>
        /// File name joined to the settings path PathEOLDefinition in GetEOLDefiniton. It has no
        /// directory part, so Path.GetFileName returns it unchanged.
        /// </summary>
        private const string cstrFilenameEOL = "Diwa5_EOL.xml";
        /// <summary>
        /// Element names of the file layout. The root holds ConfigFileInformation, which has
        /// EOLConfigVersion and ValidToSoftwareVersion entries with a Hardware attribute, and
        /// EOLDefines, which holds repeated SID elements. Each SID needs ID, KommunikationLID and
        /// all eight name elements. If any one of them is missing, GetEOLDefiniton returns null for
        /// the whole file.
        /// </summary>
        private const string cstrEOLdefTagTopHirarchie = "ZenririxDiagnosticToolsEOL";
        private const string cstrEOLdefTagfileInfo = "ConfigFileInformation";
        private const string cstrEOLdefTagVersion = "EOLConfigVersion";
        private const string cstrEOLdefTagValidSoftware = "ValidToSoftwareVersion";
        private const string cstrEOLdefTagGroups = "EOLDefines";
        private const string cstrEOLdefTagGroup = "SID";
        private const string cstrEOLdefTagGroup_ID = "ID";
        private const string cstrEOLdefTagGroup_LID = "KommunikationLID";
        private const string cstrEOLdefTagGroup_NameDE = "Name";
        private const string cstrEOLdefTagGroup_NameEN = "NameEN";
        private const string cstrEOLdefTagGroup_NameIT = "NameIT";
        private const string cstrEOLdefTagGroup_NameFR = "NameFR";
        private const string cstrEOLdefTagGroup_NameES = "NameES";
        private const string cstrEOLdefTagGroup_NameRU = "NameRU";
        private const string cstrEOLdefTagGroup_NamePL = "NamePL";
        private const string cstrEOLdefTagGroup_NameTR = "NameTR";

        /// <summary>
        /// Child elements of each EOLparameter under a SID. NAME through SecureFunction are
        /// required, and a parameter that lacks one of them is dropped without notice. NAME2Report
        /// and the DescriptionDE/DescriptionEN pair inside EOLParameterDescription are optional,
        /// but if any one of the three is missing, all three become Constants.strNotAvailable.
        /// </summary>
        private const string cstrEOLdefTagParameters = "EOLparameter";
        private const string cstrEOLdefTagParameters_NAME = "NAME";
        private const string cstrEOLdefTagParameters_BIT = "BIT";
        private const string cstrEOLdefTagParameters_BYTE = "BYTE";
        private const string cstrEOLdefTagParameters_UNIT = "UNIT";
        private const string cstrEOLdefTagParameters_Resolution = "Resolution";
        private const string cstrEOLdefTagParameters_TYP = "TYP";
        private const string cstrEOLdefTagParameters_SecureFunction = "SecureFunction";
        private const string cstrEOLdefTagParameters_ReportName = "NAME2Report";
        private const string cstrEOLdefTagParameters_Description = "EOLParameterDescription";
        private const string cstrEOLdefTagParameters_DescriptionDE = "DescriptionDE";
        private const string cstrEOLdefTagParameters_DescriptionEN = "DescriptionEN";

        /// <summary>
        /// Returns the definition with decoded values filled in. It returns a new EOLConfiguration
        /// when the project type has no definition, when the file is missing or unreadable, or when
        /// anything outside the per-parameter handling throws. lidData must already hold the
        /// responses: this method sends nothing and matches entries only by their exact Request
        /// text.
        /// </summary>
        public EOLConfiguration GetEOLData(List<KWP_LIDDataValue> lidData, ProjectTyp projectTyp)
        {
            try
            {
                // A fresh definition is built on every call. Null means the project type is not
                // supported or loading failed.
                EOLConfiguration EOLData = this.GetEOLDefiniton(projectTyp);
                Boolean isConfigured = false;

                if (EOLData != null)
                {
                    if (EOLData.ConfigFileIsAvailable)
                    {
                        // Each key is the trimmed KommunikationLID text. A group that is not
                        // matched below gets IsAvailable false, and its parameters stay as loaded,
                        // without values or states.
                        foreach (string sid in EOLData.EOLData.Keys)
                        {
                            // Request keys are compared as exact strings, so the spacing and the
                            // case of hex letters must match the stored Request text. For example,
                            // hexSID "0A" gives "21 0A", "BA 0A", "BB 0A" and "BC 0A".
                            string strLID21 = "21 " + EOLData.EOLData[sid].hexSID;
                            string strLIDBA = "BA " + EOLData.EOLData[sid].hexSID;
                            string strLIDBB = "BB " + EOLData.EOLData[sid].hexSID;
                            string strLIDBC = "BC " + EOLData.EOLData[sid].hexSID;

                            KWP_LIDDataValue lid21 = null;
                            KWP_LIDDataValue lidBA = null;
                            KWP_LIDDataValue lidBB = null;
                            KWP_LIDDataValue lidBC = null;


                            // List.Find returns null when nothing matches. The catch covers a null
                            // lidData, which also leaves this group unavailable.
                            try
                            {
                                lid21 = lidData.Find(delegate(KWP_LIDDataValue LidValue) { return LidValue.Request == strLID21; });
                                lidBA = lidData.Find(delegate(KWP_LIDDataValue LidValue) { return LidValue.Request == strLIDBA; });
                                lidBB = lidData.Find(delegate(KWP_LIDDataValue LidValue) { return LidValue.Request == strLIDBB; });
                                lidBC = lidData.Find(delegate(KWP_LIDDataValue LidValue) { return LidValue.Request == strLIDBC; });
                            }
                            catch
                            {
                                lid21 = null;
                                lidBA = null;
                                lidBB = null;
                                lidBC = null;
                            }

                            // All four responses must be present and positive. A group with only
                            // some of them is marked unavailable rather than partly filled.
                            if (lid21 != null && lidBA != null && lidBB != null && lidBB != null && lidBC != null)
                            {
                                if (lid21.ResponseTyp == KWPResponseTyp.PositiveResponse && lidBA.ResponseTyp == KWPResponseTyp.PositiveResponse && lidBB.ResponseTyp == KWPResponseTyp.PositiveResponse && lidBC.ResponseTyp == KWPResponseTyp.PositiveResponse)
                                {
                                    // This index runs alongside the foreach so that each parameter
                                    // is written through the list indexer. It also advances after
                                    // the catch, so it stays in step when a parameter fails.
                                    Int32 i32ParaCounter = 0;
                                    foreach (EOLParameter para in EOLData.EOLData[sid].EOLParameters)
                                    {
                                        try
                                        {
                                            // Response 21 gives the current value, BA the default,
                                            // BB the minimum and BC the maximum. All four are
                                            // decoded with the same byte and bit layout of this
                                            // parameter.
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Value = this.GetEOLValue(EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Typ,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Byte,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].ByteStart,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].ByteLength,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Bit,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].BitStart,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].BitLength,
                                                                                                                    lid21.Response);

                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Default = this.GetEOLValue(EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Typ,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Byte,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].ByteStart,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].ByteLength,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Bit,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].BitStart,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].BitLength,
                                                                                                                    lidBA.Response);


                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Min = this.GetEOLValue(EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Typ,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Byte,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].ByteStart,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].ByteLength,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Bit,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].BitStart,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].BitLength,
                                                                                                                    lidBB.Response);

                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Max = this.GetEOLValue(EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Typ,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Byte,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].ByteStart,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].ByteLength,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Bit,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].BitStart,
                                                                                                                    EOLData.EOLData[sid].EOLParameters[i32ParaCounter].BitLength,
                                                                                                                    lidBC.Response);

                                            // States are derived from the decoded numbers. The
                                            // GetEOLValue sentinels i16NotAvailable and i16Error
                                            // show up here as CouldNotRead or NotInSoftwareVersion
                                            // rather than as exceptions.
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].ValueState = this.GetParameterState(EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Typ, EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Value);
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].MinState = this.GetParameterState(EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Typ, EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Min);
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].MaxState = this.GetParameterState(EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Typ, EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Max);
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].DefaultState = this.GetParameterState(EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Typ, EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Default);


                                            // One parameter whose current value differs from its
                                            // default marks the whole configuration as configured.
                                            // The comparison uses the raw decoded numbers, so two
                                            // equal sentinel results count as unchanged.
                                            if (EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Value != EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Default)
                                                isConfigured = true;

                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].ParameterIsOK = true;

                                        }
                                        catch
                                        {
                                            // Reached when decoding throws, for example on a
                                            // response token that is not hexadecimal or on a null
                                            // Response. Only this parameter is marked unreadable,
                                            // and the loop goes on with the next one.
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Value = Constants.i16NotAvailable;
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Default = Constants.i16NotAvailable;
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Min = Constants.i16NotAvailable;
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].Max = Constants.i16NotAvailable;
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].ValueState = EOLparameterState.CouldNotRead;
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].MinState = EOLparameterState.CouldNotRead;
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].MaxState = EOLparameterState.CouldNotRead;
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].DefaultState = EOLparameterState.CouldNotRead;
                                            EOLData.EOLData[sid].EOLParameters[i32ParaCounter].ParameterIsOK = false;
                                        }
                                        i32ParaCounter++;
                                    }
                                    // Set after every parameter has been attempted, even if some
                                    // of them failed one by one.
                                    EOLData.EOLData[sid].IsAvailable = true;
                                }
                                else
                                    EOLData.EOLData[sid].IsAvailable = false;
                            }
                            else
                                EOLData.EOLData[sid].IsAvailable = false;
                        }
                        // isConfigured is collected across all groups, so a difference in any
                        // group sets it.
                        EOLData.EOLisConfigured = isConfigured;
                        // Set whenever the definition loaded, even if no group found its
                        // responses. The per-group IsAvailable flags carry that detail.
                        EOLData.DataIsOk = true;

                        return EOLData;
                    }
                    else
                        return new EOLConfiguration();
                }
                else
                    return new EOLConfiguration();
            }
            catch
            {
                // Outer fallback: callers get an empty configuration instead of an exception.
                return new EOLConfiguration();
            }
        }        

        /// <summary>
        /// Builds the definition from the XML file for DIWA_5 and DIWA_3 only. Other project types,
        /// and any exception while reading required elements, give null. If the file does not
        /// exist, the object comes back with its path fields set but without ConfigFileIsAvailable
        /// being set here.
        /// </summary>
        private EOLConfiguration GetEOLDefiniton(ProjectTyp projectTyp)
        {
            try
            {
                // A Settings object is created per call, and the definition folder comes from its
                // PathsAndFilesSets.
                VALLAREX.BasisApplicationLayer.Settings.Settings Settings = new BasisApplicationLayer.Settings.Settings();
                EOLConfiguration EOLData = new EOLConfiguration();
                string pathEOLDefinition = Settings.AllSettings.PathsAndFilesSets.PathEOLDefinition;

                // The non-short-circuit | on two bools gives the same result as ||; it just
                // evaluates both comparisons.
                if ((projectTyp == ProjectTyp.DIWA_5) | (projectTyp == ProjectTyp.DIWA_3))
                {
                    EOLData.FilenameEOLConfig = System.IO.Path.GetFileName(cstrFilenameEOL);
                    EOLData.PathEOLConfig = pathEOLDefinition;
                    EOLData.FullFilenameEOLConfig = System.IO.Path.Combine(EOLData.PathEOLConfig, EOLData.FilenameEOLConfig);
                    if (System.IO.File.Exists(EOLData.FullFilenameEOLConfig))
                    {
                        XmlDocument XmlDoc = new XmlDocument();
                        XmlDoc.Load(EOLData.FullFilenameEOLConfig);
                        // SelectSingleNode returns null for a missing element. The next member
                        // access then throws, which ends in the outer catch and a null result.
                        XmlNode rootNode = XmlDoc.SelectSingleNode(cstrEOLdefTagTopHirarchie);
                        XmlNode fileInfoNode = rootNode.SelectSingleNode(cstrEOLdefTagfileInfo);
                        XmlNode versionNode = fileInfoNode.SelectSingleNode(cstrEOLdefTagVersion);
                        EOLData.ConfigVersion = versionNode.InnerText;
                        // No match here does not stop loading. If no ValidToSoftwareVersion has
                        // the matching Hardware attribute, Item(0) is null. The exception text and
                        // stack trace are then shown in a message box, and loading continues with
                        // the groups.
                        try
                        {
                            if (projectTyp == ProjectTyp.DIWA_5)
                            {
                                // Only the first matching entry is used. The same hardware text,
                                // followed by a hyphen, is put in front of the version before
                                // Helper serializes it.
                                XmlNodeList validNodeList = fileInfoNode.SelectNodes("ValidToSoftwareVersion [@Hardware='E300.1']");
                                EOLData.ValidSoftwareVersion = validNodeList.Item(0).InnerText;

                                EOLData.EOLValidSoftwareSerialized = ECUFile.Helper.GetECUSoftwareVersionSerialized("E300.1-" + EOLData.ValidSoftwareVersion);
                            }
                            else
                            {
                                XmlNodeList validNodeList = fileInfoNode.SelectNodes("ValidToSoftwareVersion [@Hardware='E310']");
                                EOLData.ValidSoftwareVersion = validNodeList.Item(0).InnerText;

                                EOLData.EOLValidSoftwareSerialized = ECUFile.Helper.GetECUSoftwareVersionSerialized("E310-" + EOLData.ValidSoftwareVersion);
                            }

                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.Message.ToString() + e.StackTrace.ToString());
                        }

                        // A missing EOLDefines throws here and the whole definition becomes null.
                        // An EOLDefines with no SID elements gives an empty group set.
                        XmlNode groupsNode = rootNode.SelectSingleNode(cstrEOLdefTagGroups);
                        XmlNodeList eolDataNodeList = groupsNode.SelectNodes(cstrEOLdefTagGroup);

                        foreach (XmlNode node in eolDataNodeList)
                        {
                            EOLGroup group = new EOLGroup();
                            // Convert.ToInt32 throws on ID text that is not numeric. Like any
                            // missing name element, this is not caught per group and stops loading
                            // of the whole file.
                            group.ID = Convert.ToInt32(node.SelectSingleNode(cstrEOLdefTagGroup_ID).InnerText);
                            // Trimmed because GetEOLData concatenates this text into request keys
                            // and also uses it as the group key.
                            group.hexSID = (node.SelectSingleNode(cstrEOLdefTagGroup_LID).InnerText).Trim();
                            group.Name = node.SelectSingleNode(cstrEOLdefTagGroup_NameDE).InnerText;
                            group.NameEN = node.SelectSingleNode(cstrEOLdefTagGroup_NameEN).InnerText;
                            group.NameIT = node.SelectSingleNode(cstrEOLdefTagGroup_NameIT).InnerText;
                            group.NameFR = node.SelectSingleNode(cstrEOLdefTagGroup_NameFR).InnerText;
                            group.NameES = node.SelectSingleNode(cstrEOLdefTagGroup_NameES).InnerText;
                            group.NameRU = node.SelectSingleNode(cstrEOLdefTagGroup_NameRU).InnerText;
                            group.NamePL = node.SelectSingleNode(cstrEOLdefTagGroup_NamePL).InnerText;
                            group.NameTR = node.SelectSingleNode(cstrEOLdefTagGroup_NameTR).InnerText;
                            // New groups always start as not overwrite-safe and not read-only.
                            // Nothing read from the file changes these flags.
                            group.IsOverwriteSafe = BasisApplicationLayer.Defines.Tristate.False;
                            group.IsReadOnly = BasisApplicationLayer.Defines.Tristate.False;
                            XmlNodeList eolParameterNodeList = node.SelectNodes(cstrEOLdefTagParameters);

                            foreach (XmlNode eolParameters in eolParameterNodeList)
                            {                                
                                // Per-parameter try: a missing required element or a failed
                                // conversion drops only this parameter, with no message.
                                try
                                {
                                    EOLParameter parameter = new EOLParameter();
                                    string name = eolParameters.SelectSingleNode(cstrEOLdefTagParameters_NAME).InnerText.Trim();
                                    string bit = eolParameters.SelectSingleNode(cstrEOLdefTagParameters_BIT).InnerText.Trim();
                                    string bytes = eolParameters.SelectSingleNode(cstrEOLdefTagParameters_BYTE).InnerText.Trim();
                                    string unit = eolParameters.SelectSingleNode(cstrEOLdefTagParameters_UNIT).InnerText.Trim();
                                    string resolution = eolParameters.SelectSingleNode(cstrEOLdefTagParameters_Resolution).InnerText.Trim();
                                    string typ = eolParameters.SelectSingleNode(cstrEOLdefTagParameters_TYP).InnerText.Trim();
                                    string SecFunc = eolParameters.SelectSingleNode(cstrEOLdefTagParameters_SecureFunction).InnerText.Trim();

                                    string report2name = "";
                                    string descriptionDE = "";
                                    string descriptionEN = "";

                                    // All three optional values share one try. A missing
                                    // NAME2Report therefore also discards descriptions that exist,
                                    // and a missing description discards the report name.
                                    try
                                    {
                                        report2name = eolParameters.SelectSingleNode(cstrEOLdefTagParameters_ReportName).InnerText.Trim();
                                        descriptionDE = eolParameters.SelectSingleNode(cstrEOLdefTagParameters_Description).SelectSingleNode(cstrEOLdefTagParameters_DescriptionDE).InnerText.Trim();
                                        descriptionEN = eolParameters.SelectSingleNode(cstrEOLdefTagParameters_Description).SelectSingleNode(cstrEOLdefTagParameters_DescriptionEN).InnerText.Trim();
                                    }
                                    catch
                                    {
                                        report2name = Constants.strNotAvailable;
                                        descriptionDE = Constants.strNotAvailable;
                                        descriptionEN = Constants.strNotAvailable;
                                    }

                                    parameter.Name = name;
                                    parameter.Bit = bit;
                                    parameter.Byte = bytes;
                                    parameter.Unit = unit;
                                    parameter.Resolution = resolution;
                                    parameter.DesciptionDE = descriptionDE;
                                    parameter.DesciptionEN = descriptionEN;
                                    parameter.Report2Name = report2name;
                                    // Derived layout: Byte "3,4" gives ByteStart 3 and ByteLength
                                    // 2, and Bit "2,3" gives BitStart 2 and BitLength 2. An empty
                                    // string gives -1 for both start and length. The Bit text goes
                                    // through ConvertByteStringToBitStart, which uses the same
                                    // first-item rule.
                                    parameter.Typ = this.ConvertStringToType(typ);
                                    parameter.ByteLength = ConvertByteStringToByteLength(bytes);
                                    parameter.ByteStart = ConvertByteStringToByteStart(bytes);
                                    parameter.BitLength = ConvertBitStringToBitLength(bit);
                                    parameter.BitStart = ConvertByteStringToBitStart(bit);
                                    // Only the exact text "0" means false. An empty text or any
                                    // other text makes the parameter a secure function.
                                    parameter.ParameterIsSecureFunction = ConvertStringToBoolean(SecFunc);
                                    // Parameters that fail the plausibility check are left out of
                                    // the group, so GetEOLData never decodes them.
                                    if (PlausiCheckEOLparameter(parameter))
                                        group.EOLParameters.Add(parameter);
                                }
                                catch
                                { }
                            }
                            // A group is added even when all of its parameters were rejected.
                            EOLData.EOLData.Add(group.hexSID, group);
                        }
                        // Set only after every group has been parsed. Any earlier exception
                        // returns null instead.
                        EOLData.ConfigFileIsAvailable = true;
                    }
                    // Also returned when the file is missing, with only the path fields filled in.
                    // GetEOLData then checks ConfigFileIsAvailable.
                    return EOLData;
                }
                else
                    return null;
            }
            catch
            {
                // Covers missing required elements, malformed XML thrown by Load, and IDs that are
                // not numeric.
                return null;
            }
        }

        /// <summary>
        /// Decodes one parameter from a response of space-separated hex byte tokens. Data byte
        /// ByteStart is token ByteStart+1, so with Response "61 10 05 7E" and ByteStart 2 the token
        /// read is "7E". Returns i16Error when the response is too short or the type is UNKNOWN.
        /// Throws on tokens that are not hex and on a null Response; the caller catches this.
        /// </summary>
        private Int32 GetEOLValue(EOLparameterTyps Typ, String Byte, Int32 ByteStart, Int32 ByteLength, String Bit, Int32 BitStart, Int32 BitLength, String Response)
        {
            // i32EOLValue is the i16Error result for short responses and UNKNOWN. i32ParaValue
            // starts as i16NotAvailable and keeps that value if no branch assigns it.
            Int32 i32EOLValue = Constants.i16Error;
            Int32 i32Value = Constants.i16NotAvailable;
            Int32 i32ParaValue = i32Value;
            String strResponse = "";
            // Trim removes only outer spaces. A run of several inner spaces yields empty tokens
            // and shifts every later index.
            Response = Response.Trim();

            String[] responseList = new String[Response.Split(' ').Length];
            responseList = Response.Split(' ');

            // Token count, used to reject positions past the end of the response.
            Int32 i32ResponseCount = responseList.Length;

            switch (Typ)
            {

                case EOLparameterTyps.BIN:
                    {
                        // A response too short for this byte returns i16Error, which
                        // GetParameterState reports as NotInSoftwareVersion.
                        if (ByteStart + 1 >= i32ResponseCount)
                            return i32EOLValue;
                        strResponse = responseList[ByteStart + 1];

                        // Casting to Byte keeps only the low eight bits if a token holds more than
                        // two hex digits.
                        Byte ValByte = (Byte)Convert.ToInt32(strResponse, 16);

                        // BIN fields are two bits wide at even offsets. For byte 0xB4 (1011 0100),
                        // BitStart 2 gives (0xB4 & 0x0C) >> 2 = 1, and BitStart 6 gives 0x80 >> 6
                        // = 2. Any other BitStart leaves i16NotAvailable.
                        if (BitStart == 0)
                            i32ParaValue = ValByte & 0x03;
                        else if (BitStart == 2)
                            i32ParaValue = (ValByte & 0x0C) >> 2;
                        else if (BitStart == 4)
                            i32ParaValue = (ValByte & 0x30) >> 4;
                        else if (BitStart == 6)
                            i32ParaValue = (ValByte & 0xC0) >> 6;

                        break;
                    }
                case EOLparameterTyps.COD:
                    {
                        if (ByteStart + 1 >= i32ResponseCount)
                            return i32EOLValue;
                        strResponse = responseList[ByteStart + 1];
                        // Read as unsigned, so a two-digit token yields 0..255; for example "FE"
                        // gives 254.
                        Int32 val = Convert.ToInt32(strResponse, 16);
                        i32ParaValue = val;

                        break;
                    }
                case EOLparameterTyps.SC:
                    {
                        if (ByteStart + 1 >= i32ResponseCount)
                            return i32EOLValue;
                        strResponse = responseList[ByteStart + 1];
                        // ToSByte reads the token as two's complement, so "FE" gives -2 and "7E"
                        // gives 126. A token above FF throws.
                        Int32 val = Convert.ToSByte(strResponse, 16);
                        i32ParaValue = val;
                        break;
                    }
                case EOLparameterTyps.SS:
                    {
                        // Two bytes are needed, so the second token, ByteStart+2, must exist.
                        if (ByteStart + 2 >= i32ResponseCount)
                            return i32EOLValue;
                        // The two tokens are joined high byte first. "7E" and "10" become "7E10",
                        // which ToInt16 reads as signed 32272; "FF" and "38" give -200.
                        strResponse = responseList[ByteStart + 1] + responseList[ByteStart + 2];


                        Int32 val = Convert.ToInt16(strResponse, 16);
                        i32ParaValue = val;
                        break;
                    }
                case EOLparameterTyps.UC:
                    {
                        if (ByteStart + 1 >= i32ResponseCount)
                            return i32EOLValue;
                        strResponse = responseList[ByteStart + 1];
                        Int32 val = Convert.ToInt32(strResponse, 16);
                        i32ParaValue = val;

                        break;
                    }
                case EOLparameterTyps.US:
                    {
                        if (ByteStart + 2 >= i32ResponseCount)
                            return i32EOLValue;
                        // Same high-byte-first join as SS, but read as unsigned through ToInt32:
                        // "FE" and "01" give 65025.
                        strResponse = responseList[ByteStart + 1] + responseList[ByteStart + 2];


                        Int32 val = Convert.ToInt32(strResponse, 16);

                        i32ParaValue = val;


                        break;
                    }
                case EOLparameterTyps.UNKNOWN:
                    {
                        // UNKNOWN yields i16Error and so NotInSoftwareVersion.
                        // PlausiCheckEOLparameter rejects this type at loading, so parameters from
                        // GetEOLDefiniton do not reach this case.
                        i32ParaValue = i32EOLValue;


                        break;
                    }
            }

            return i32ParaValue;

        }

        /// <summary>
        /// Classifies a decoded number. The two sentinels are checked before any type range, so a
        /// sentinel is never judged by its type. Within each type, values above the OK band are
        /// split into error-indicator and not-available codes, and gaps between these bands are
        /// OutOfRange. An UNKNOWN type matches no case and returns CouldNotRead.
        /// </summary>
        private EOLparameterState GetParameterState(EOLparameterTyps Typ, Int32 Value)
        {
            EOLparameterState paraState = EOLparameterState.CouldNotRead;
            if (Value == Constants.i16NotAvailable)
                return EOLparameterState.CouldNotRead;

            if (Value == Constants.i16Error)
                return EOLparameterState.NotInSoftwareVersion;

            switch (Typ)
            {
                case EOLparameterTyps.BIN:
                    {
                        // Two-bit codes: 0 and 1 are valid states, 2 marks an error and 3 means
                        // not available.
                        if (Value == 0 || Value == 1)
                            paraState = EOLparameterState.OK;
                        else if (Value == 2)
                            paraState = EOLparameterState.ErrorIndicator;
                        else if (Value == 3)
                            paraState = EOLparameterState.NotAvailable;
                        else
                            paraState = EOLparameterState.OutOfRange;
                        break;
                    }

                case EOLparameterTyps.COD:
                    {
                        // COD has no reserved codes; every one-byte value counts as OK.
                        if (Value >= 0 && Value <= 255)// 0x00..0xFF
                            paraState = EOLparameterState.OK;
                        else
                            paraState = EOLparameterState.OutOfRange;
                        break;
                    }
                case EOLparameterTyps.SC:
                    {
                        // For a signed byte, 123..125 fall in no band and become OutOfRange; for
                        // example "7C" decodes to 124.
                        if (Value >= -128 && Value <= 122)//0x80..0x7A
                            paraState = EOLparameterState.OK;
                        else if (Value == 126)//0x7E
                            paraState = EOLparameterState.ErrorIndicator;
                        else if (Value == 127)//0x7F
                            paraState = EOLparameterState.NotAvailable;
                        else
                            paraState = EOLparameterState.OutOfRange;
                        break;
                    }
                case EOLparameterTyps.SS:
                    {
                        // Bands follow the high byte. 0x7B00..0x7DFF (31488..32255) is OutOfRange,
                        // the 0x7E range is an error and the 0x7F range is not available, as the
                        // hex notes show.
                        if (Value >= -32768 && Value <= 31487) //0x8000..0x7AFF
                            paraState = EOLparameterState.OK;
                        else if (Value >= 32256 && Value <= 32511) //0x7E00..0x7EFF
                            paraState = EOLparameterState.ErrorIndicator;
                        else if (Value >= 32512 && Value <= 32767)//0x7F00..0x7FFF
                            paraState = EOLparameterState.NotAvailable;
                        else
                            paraState = EOLparameterState.OutOfRange;
                        break;
                    }
                case EOLparameterTyps.UC:
                    {
                        // 251..253 (0xFB..0xFD) fall outside every band and give OutOfRange.
                        if (Value >= 0 && Value <= 250)// 0x00..0xFA
                            paraState = EOLparameterState.OK;
                        else if (Value == 254)//0xFE
                            paraState = EOLparameterState.ErrorIndicator;
                        else if (Value == 255)//0xFF
                            paraState = EOLparameterState.NotAvailable;
                        else
                            paraState = EOLparameterState.OutOfRange;
                        break;
                    }
                case EOLparameterTyps.US:
                    {
                        // The US bands repeat the UC bands on the high byte. 0xFB00..0xFDFF is
                        // OutOfRange, for example 64512 (0xFC00).
                        if (Value >= 0 && Value <= 64255)//0x0000..0xFAFF
                            paraState = EOLparameterState.OK;
                        else if (Value >= 65024 && Value <= 65279)//0xFE00..0xFEFF
                            paraState = EOLparameterState.ErrorIndicator;
                        else if (Value >= 65280 && Value <= 65535)//0xFF00..0xFFFF
                            paraState = EOLparameterState.NotAvailable;
                        else
                            paraState = EOLparameterState.OutOfRange;
                        break;
                    }
            }
            return paraState;
        }

        /// <summary>
        /// Exact, case-sensitive match on the trimmed TYP text. "uc" or any other unlisted text
        /// gives UNKNOWN, which the plausibility check then rejects. A null string also reaches
        /// default rather than throwing.
        /// </summary>
        private EOLparameterTyps ConvertStringToType(String value)
        {
            try
            {
                switch (value)
                {
                    case "UC":
                        return EOLparameterTyps.UC;
                    case "SC":
                        return EOLparameterTyps.SC;
                    case "US":
                        return EOLparameterTyps.US;
                    case "SS":
                        return EOLparameterTyps.SS;
                    case "BIN":
                        return EOLparameterTyps.BIN;
                    case "COD":
                        return EOLparameterTyps.COD;
                    default:
                        return EOLparameterTyps.UNKNOWN;
                }
            }
            catch
            {
                return EOLparameterTyps.UNKNOWN;
            }

        }

        /// <summary>
        /// The Byte text is one index or an inclusive "start,end" pair. "5" gives 1 and "3,4" gives
        /// 2, while "" or three items give -1. A single item is not parsed, so "x" still gives 1,
        /// whereas a pair with non-numeric text gives -1 through the catch. A reversed pair "4,3"
        /// gives 0.
        /// </summary>
        private Int32 ConvertByteStringToByteLength(String value)
        {
            try
            {
                if (value == "")
                    return -1;
                Int32 result = value.Split(',').Length;
                if (result == 1)
                    return 1;
                if (result == 2)
                {
                    Int32 ByteStart = Convert.ToInt32(value.Split(',')[0]);
                    Int32 ByteEnd = Convert.ToInt32(value.Split(',')[1]);
                    result = ByteEnd - ByteStart + 1;
                    return result;
                }
                return -1;

            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// First comma item as an integer: "3,4" gives 3 and "7" gives 7. Empty or non-numeric text
        /// gives -1, which PlausiCheckEOLparameter rejects through its ByteStart &lt;= 0 test.
        /// </summary>
        private Int32 ConvertByteStringToByteStart(String value)
        {
            try
            {
                if (value == "")
                    return -1;
                Int32 result = Convert.ToInt32(value.Split(',')[0]);
                return result;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Same first-item rule, applied to the Bit text. "2,3" gives 2, and the empty Bit of
        /// non-BIN parameters gives -1, which the type checks expect.
        /// </summary>
        private Int32 ConvertByteStringToBitStart(String value)
        {
            try
            {
                if (value == "")
                    return -1;
                Int32 result = Convert.ToInt32(value.Split(',')[0]);
                return result;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Inclusive bit span, with the same rules as the byte length: "2,3" gives 2, "4" gives 1
        /// and "" gives -1.
        /// </summary>
        private Int32 ConvertBitStringToBitLength(String value)
        {
            try
            {
                if (value == "")
                    return -1;
                Int32 result = value.Split(',').Length;
                if (result == 1)
                    return 1;
                if (result == 2)
                {
                    Int32 BitStart = Convert.ToInt32(value.Split(',')[0]);
                    Int32 BitEnd = Convert.ToInt32(value.Split(',')[1]);
                    result = BitEnd - BitStart + 1;
                    return result;
                }
                return -1;

            }
            catch
            {
                return -1;
            }
        }

        private Boolean ConvertStringToBoolean(String value)
        {
            if (value == "0")
                return false;
            return true;
        }

        /// <summary>
        /// Returns false for layouts that GetEOLValue cannot decode. Failures add to an error text,
        /// but a message box appears only for a multi-byte parameter that also has bits; every
        /// other failure rejects the parameter without notice. The checks are cumulative, so
        /// several reasons can apply to one parameter.
        /// </summary>
        private Boolean PlausiCheckEOLparameter(EOLParameter value)
        {
            Boolean retVal = true;
            String strError = "Error in definition: " + value.Name + Environment.NewLine;
            strError += "Check: ";
            if (value.Byte == "")
            {
                strError += "Byte: == null   Value:" + value.Byte;
                retVal = false;
            }
            // ByteStart must be at least 1. This also rejects the -1 that comes from an empty or
            // unparsable Byte.
            if (value.ByteStart <= 0)
            {
                strError += "StartByte: outerRange   Value:" + value.Byte;
                retVal = false;
            }
            if (value.BitLength > 7)
            {
                strError += "BitLength: outerRange   Value:" + value.BitLength;
                retVal = false;
            }

            // A multi-byte value cannot carry a bit spec, and only this failure shows strError to
            // the user.
            if (value.ByteLength > 1)
            {
                if (value.BitLength != -1 || value.BitStart != -1 || value.Bit != "")
                {
                    strError += "BitByteLength: outerRange   ByteLength: " + value.ByteLength + "   Bit: " + value.Bit + "   BitStart: " + value.BitStart + "   BitLength: " + value.BitLength;
                    MessageBox.Show(strError, "EOL Manager:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    retVal = false;
                }
            }

            // A bit span wider than one bit needs a parsed start and a single-byte field.
            if (value.BitLength > 1)
            {
                if (value.BitStart < 0 || value.ByteLength != 1)
                {
                    retVal = false;
                }
            }

            if (value.Typ == EOLparameterTyps.UNKNOWN)
            {
                strError += "DataTyp: outerRange   Value:" + value.Typ;
                retVal = false;
            }

            // Per-type layouts: UC, SC and COD need exactly one byte and no bit spec, while US and
            // SS need a two-byte pair such as "3,4". BIN needs one byte plus a two-bit span such
            // as "2,3". The BIN rule does not require an even start, so "1,2" passes here but
            // decodes to i16NotAvailable in GetEOLValue and shows as CouldNotRead.
            if (value.Typ == EOLparameterTyps.UC)
            {
                if (value.ByteLength != 1 || value.BitLength != -1 || value.BitStart != -1 || value.Bit != "")
                {
                    strError += "DataTyp: not possible" + Environment.NewLine;
                    strError += "Type: " + value.Typ + "   Byte: " + value.Byte + "   ByteStart: " + value.ByteStart + "   ByteLength: " + value.ByteLength + "   Bit: " + value.Bit + "   BitStart: " + value.BitStart + "   BitLength: " + value.BitLength + Environment.NewLine + "Error in: ";
                    if (value.ByteLength != 1)
                        strError += "ByteLength ";
                    if (value.BitLength != -1)
                        strError += "BitLength ";
                    if (value.BitStart != -1)
                        strError += "BitStart ";
                    if (value.Bit != "")
                        strError += "Bit ";
                    retVal = false;
                }
            }
            if (value.Typ == EOLparameterTyps.SC)
            {
                if (value.ByteLength != 1 || value.BitLength != -1 || value.BitStart != -1 || value.Bit != "")
                {
                    strError += "DataTyp: not possible" + Environment.NewLine;
                    strError += "Type: " + value.Typ + "   Byte: " + value.Byte + "   ByteStart: " + value.ByteStart + "   ByteLength: " + value.ByteLength + "   Bit: " + value.Bit + "   BitStart: " + value.BitStart + "   BitLength: " + value.BitLength + Environment.NewLine + "Error in: ";
                    if (value.ByteLength != 1)
                        strError += "ByteLength ";
                    if (value.BitLength != -1)
                        strError += "BitLength ";
                    if (value.BitStart != -1)
                        strError += "BitStart ";
                    if (value.Bit != "")
                        strError += "Bit ";
                    retVal = false;
                }
            }
            if (value.Typ == EOLparameterTyps.US)
            {
                if (value.ByteLength != 2 || value.BitLength != -1 || value.BitStart != -1 || value.Bit != "")
                {
                    strError += "DataTyp: not possible" + Environment.NewLine;
                    strError += "Type: " + value.Typ + "   Byte: " + value.Byte + "   ByteStart: " + value.ByteStart + "   ByteLength: " + value.ByteLength + "   Bit: " + value.Bit + "   BitStart: " + value.BitStart + "   BitLength: " + value.BitLength + Environment.NewLine + "Error in: ";
                    if (value.ByteLength != 2)
                        strError += "ByteLength ";
                    if (value.BitLength != -1)
                        strError += "BitLength ";
                    if (value.BitStart != -1)
                        strError += "BitStart ";
                    if (value.Bit != "")
                        strError += "Bit ";
                    retVal = false;
                }
            }
            if (value.Typ == EOLparameterTyps.SS)
            {
                if (value.ByteLength != 2 || value.BitLength != -1 || value.BitStart != -1 || value.Bit != "")
                {
                    strError += "DataTyp: not possible" + Environment.NewLine;
                    strError += "Type: " + value.Typ + "   Byte: " + value.Byte + "   ByteStart: " + value.ByteStart + "   ByteLength: " + value.ByteLength + "   Bit: " + value.Bit + "   BitStart: " + value.BitStart + "   BitLength: " + value.BitLength + Environment.NewLine + "Error in: ";
                    if (value.ByteLength != 2)
                        strError += "ByteLength ";
                    if (value.BitLength != -1)
                        strError += "BitLength ";
                    if (value.BitStart != -1)
                        strError += "BitStart ";
                    if (value.Bit != "")
                        strError += "Bit ";
                    retVal = false;
                }
            }
            if (value.Typ == EOLparameterTyps.BIN)
            {
                if (value.ByteLength != 1 || value.BitLength != 2 || value.BitStart == -1 || value.Bit == "")
                {
                    strError += "DataTyp: not possible" + Environment.NewLine;
                    strError += "Type: " + value.Typ + "   Byte: " + value.Byte + "   ByteStart: " + value.ByteStart + "   ByteLength: " + value.ByteLength + "   Bit: " + value.Bit + "   BitStart: " + value.BitStart + "   BitLength: " + value.BitLength + Environment.NewLine + "Error in: ";
                    if (value.ByteLength != 1)
                        strError += "ByteLength ";
                    if (value.BitLength != 2)
                        strError += "BitLength ";
                    if (value.BitStart == -1)
                        strError += "BitStart ";
                    if (value.Bit == "")
                        strError += "Bit ";
                    retVal = false;
                }
            }
            if (value.Typ == EOLparameterTyps.COD)
            {
                if (value.ByteLength != 1 || value.BitLength != -1 || value.BitStart != -1 || value.Bit != "")
                {
                    strError += "DataTyp: not possible" + Environment.NewLine;
                    strError += "Type: " + value.Typ + "   Byte: " + value.Byte + "   ByteStart: " + value.ByteStart + "   ByteLength: " + value.ByteLength + "   Bit: " + value.Bit + "   BitStart: " + value.BitStart + "   BitLength: " + value.BitLength + Environment.NewLine + "Error in: ";
                    if (value.ByteLength != 1)
                        strError += "ByteLength ";
                    if (value.BitLength != -1)
                        strError += "BitLength ";
                    if (value.BitStart != -1)
                        strError += "BitStart ";
                    if (value.Bit != "")
                        strError += "Bit ";
                    retVal = false;
                }
            }



            return retVal;
        }

    }
}
