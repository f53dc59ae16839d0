/*
 * Builds a DIWASPConfiguration from the LID responses held in an ECU SID data field. For each of
 * the GND, OPEN and V24 configurations, the result records which of up to six SP switches is
 * active and which character options apply. Both public overloads pass the validity flag and the
 * LID list to one private parser. That parser prefers the "21 4B" entry and decodes it through
 * EOLManager parameters. It reads the raw "21 0B" response text only when the 4B entry is missing
 * or not a positive response. A failed check or an exception yields a newly constructed
 * DIWASPConfiguration, and only the two fully decoded paths set DataIsValid to true.
 */
using System;
using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.EOL;

namespace VALLAREX.DiagnosticLayer.SPconfiguration
{
    /// <summary>
    /// Has no fields, so calls share no state and each call builds its own result object.
    /// </summary>
    public class DIWASPManager
    {
        #region public

        /// <summary>
        /// Entry point for DIWA5 SID data. It forwards the field's DataIsValid flag and SIDValues
        /// list unchanged, so the result depends only on those two values.
        /// </summary>
        public DIWASPConfiguration GetDIWASPConfiguration(KWP_DIWA5_ECUSIDDataField sidData)
        {
          return GetDIWASPConfiguration(sidData.DataIsValid, sidData.SIDValues);    
        }

        /// <summary>
        /// Entry point for DIWA3 E310 SID data. Both overloads end in the same private parser, and
        /// that parser asks EOLManager for ProjectTyp.DIWA_5 data in either case.
        /// </summary>
        public DIWASPConfiguration GetDIWASPConfiguration(KWP_DIWA3_E310_ECUSIDDataField sidData)
        {
            return GetDIWASPConfiguration(sidData.DataIsValid, sidData.SIDValues);
        }
        #endregion

        /// <summary>
        /// Returns either a configuration with DataIsValid set to true or a new object this method
        /// never marks valid. A positive 4B response always takes the EOL path, and every branch
        /// inside it returns, even on failure. So the 0B response is consulted only when the 4B
        /// entry is absent or its response is not positive.
        /// </summary>
        private DIWASPConfiguration GetDIWASPConfiguration(bool dataIsValid, List<KWP_LIDDataValue> sidValues)
        {
            // The outer try turns any exception in the parsing below into an empty configuration.
            // That covers converter errors, a short bit string, a non-numeric token and a token
            // too short to index.
            try
            {
              // When the caller marks the SID data invalid, nothing is parsed and a new empty
              // configuration is returned at the end.
              if (dataIsValid)
              {
                // Filled in step by step, but handed back only after every check passes. Each
                // failing check returns a separate new object, so a partly filled spDetails never
                // reaches the caller.
                DIWASPConfiguration spDetails= new DIWASPConfiguration();
                // Requests are matched by exact string equality against each entry's Request. An
                // entry stored as "21 0b", or without the single space, would not be found.
                string strLID0Brequest = "21 0B";
                string strLID4Brequest = "21 4B";
                KWP_LIDDataValue lid0BInfo = null;
                KWP_LIDDataValue lid4BInfo = null;
                // List.Find returns the first matching entry, or null when none matches. A null
                // here skips the 4B path, or leads to the empty result at the end of the 0B path.
                // The catch substitutes a default-constructed entry only if Find itself throws.
                try
                {
                    lid0BInfo = sidValues.Find(LidValue => LidValue.Request == strLID0Brequest);
                }
                catch { lid0BInfo = new KWP_LIDDataValue(); }
                try
                {
                    lid4BInfo = sidValues.Find(LidValue => LidValue.Request == strLID4Brequest);
                }
                catch { lid4BInfo = new KWP_LIDDataValue(); }

                // A missing 4B entry goes straight to the 0B fallback below.
                if (lid4BInfo != null)
                {
                 // Only a positive 4B response enters the EOL path. From here on every branch
                 // returns, so a negative or other non-positive 4B response is the only way a
                 // present 4B entry reaches the 0B code.
                 if(lid4BInfo.ResponseTyp == ECUFile.KWPResponseTyp.PositiveResponse)
                    {
                      //ENG configuration
                      EOLManager eolManager = new EOLManager();
                      // EOLManager receives the whole LID list, not just the 4B entry. A result
                      // whose DataIsOk is false ends the call with an empty configuration.
                      EOLConfiguration eolData = eolManager.GetEOLData(sidValues, ProjectTyp.DIWA_5);
                      if (eolData.DataIsOk)
                      {
                      // The 4B block must be marked available in the decoded EOL data. Otherwise
                      // the call returns an empty configuration, without looking at 0B.
                      if (eolData.EOLData["4B"].IsAvailable)
                        {
                            //Eng 
                            string strBinary = "error_false";
                            // Every setting starts at -1, meaning "not received or not OK". Each
                            // one is later checked, either directly against -1 or through a range
                            // test that -1 fails. So all 24 parameters must arrive for a valid
                            // result.
                            int EOL_SP_SETUP_AT_SP_SEL_HIGH_SelectedSP_Number = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_OPEN_SelectedSP_Number = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_LOW_SelectedSP_Number = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_HIGH_SensoTopSlider = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_OPEN_SensoTopSlider = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_LOW_SensoTopSlider = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_HIGH_Type = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_OPEN_Type = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_LOW_Type = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_HIGH_DeactivateKickdown = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_OPEN_DeactivateKickdown = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_LOW_DeactivateKickdown = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_HIGH_AlternativeTorqueLimit = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_OPEN_AlternativeTorqueLimit = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_LOW_AlternativeTorqueLimit = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_HIGH_ConsiderAccelerationLimit = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_OPEN_ConsiderAccelerationLimit = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_LOW_ConsiderAccelerationLimit = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_HIGH_DeactivateAccelerationLimitAtKickdown = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_OPEN_DeactivateAccelerationLimitAtKickdown = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_LOW_DeactivateAccelerationLimitAtKickdown = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_HIGH_DrivelineDisengageWhileBrakingInFirstGear = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_OPEN_DrivelineDisengageWhileBrakingInFirstGear = -1;
                            int EOL_SP_SETUP_AT_SP_SEL_LOW_DrivelineDisengageWhileBrakingInFirstGear = -1;

                            // Parameters are matched by exact name, and only those with
                            // ParameterIsOK are taken. If a name appears more than once, the last
                            // OK occurrence wins. Unrecognised names are ignored.
                            foreach (EOLParameter Parameter in eolData.EOLData["4B"].EOLParameters)
                            {
                                // The mask value becomes upper-case hex with at least two digits;
                                // for example, 45 becomes "2D" and 300 becomes "12C". Without an
                                // OK mask parameter, strBinary keeps its initial "error_false"
                                // text, which is passed to the converter as it is.
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_MASK_" && Parameter.ParameterIsOK) 
                                { int dummy = Parameter.Value; strBinary = dummy.ToString("X2"); }
                                // HIGH numbers feed the V24 configuration, OPEN numbers the OPEN
                                // configuration and LOW numbers the GND configuration, as the
                                // selection code further down shows.
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_HIGH_SelectedSP_Number" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_HIGH_SelectedSP_Number = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_OPEN_SelectedSP_Number" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_OPEN_SelectedSP_Number = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_LOW_SelectedSP_Number" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_LOW_SelectedSP_Number = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_HIGH_SensoTopSlider" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_HIGH_SensoTopSlider = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_OPEN_SensoTopSlider" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_OPEN_SensoTopSlider = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_LOW_SensoTopSlider" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_LOW_SensoTopSlider = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_HIGH_Type" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_HIGH_Type = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_OPEN_Type" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_OPEN_Type = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_LOW_Type" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_LOW_Type = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_HIGH_DeactivateKickdown" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_HIGH_DeactivateKickdown = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_OPEN_DeactivateKickdown" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_OPEN_DeactivateKickdown = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_LOW_DeactivateKickdown" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_LOW_DeactivateKickdown = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_HIGH_AlternativeTorqueLimit" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_HIGH_AlternativeTorqueLimit = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_OPEN_AlternativeTorqueLimit" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_OPEN_AlternativeTorqueLimit = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_LOW_AlternativeTorqueLimit" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_LOW_AlternativeTorqueLimit = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_HIGH_ConsiderAccelerationLimit" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_HIGH_ConsiderAccelerationLimit = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_OPEN_ConsiderAccelerationLimit" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_OPEN_ConsiderAccelerationLimit = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_LOW_ConsiderAccelerationLimit" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_LOW_ConsiderAccelerationLimit = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_HIGH_DeactivateAccelerationLimitAtKickdown" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_HIGH_DeactivateAccelerationLimitAtKickdown = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_OPEN_DeactivateAccelerationLimitAtKickdown" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_OPEN_DeactivateAccelerationLimitAtKickdown = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_LOW_DeactivateAccelerationLimitAtKickdown" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_LOW_DeactivateAccelerationLimitAtKickdown = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_HIGH_DrivelineDisengageWhileBrakingInFirstGear" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_HIGH_DrivelineDisengageWhileBrakingInFirstGear = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_OPEN_DrivelineDisengageWhileBrakingInFirstGear" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_OPEN_DrivelineDisengageWhileBrakingInFirstGear = Parameter.Value; }
                                if (Parameter.Name == "EOL_SP_SETUP_AT_SP_SEL_LOW_DrivelineDisengageWhileBrakingInFirstGear" && Parameter.ParameterIsOK) { EOL_SP_SETUP_AT_SP_SEL_LOW_DrivelineDisengageWhileBrakingInFirstGear = Parameter.Value; }
                                
                            }

                            //Parsing
                            bool[] channelAvailable = new bool[8];
                            // The indexing below reads the first eight characters returned by
                            // Converter.strHex2Bin. A shorter result, or an exception inside the
                            // converter, ends in the outer catch with an empty configuration.
                            string dec2String = Converter.strHex2Bin(strBinary);

                            // Characters are read most significant first: character 0 sets
                            // channelAvailable[7] and character 7 sets channelAvailable[0]. For
                            // example, if "2D" converts to "00101101", channels 0, 2, 3 and 5 are
                            // available, which are SP1, SP3, SP4 and SP6.
                            if (dec2String[0] == '1') { channelAvailable[7] = true; }
                            else {channelAvailable[7] = false;}
                            if (dec2String[1] == '1') { channelAvailable[6] = true; }
                            else { channelAvailable[6] = false; }
                            if (dec2String[2] == '1') { channelAvailable[5] = true; }
                            else { channelAvailable[5] = false; }
                            if (dec2String[3] == '1') { channelAvailable[4] = true; }
                            else { channelAvailable[4] = false; }
                            if (dec2String[4] == '1') { channelAvailable[3] = true; }
                            else { channelAvailable[3] = false; }
                            if (dec2String[5] == '1') { channelAvailable[2] = true; }
                            else { channelAvailable[2] = false; }
                            if (dec2String[6] == '1') { channelAvailable[1] = true; }
                            else { channelAvailable[1] = false; }
                            if (dec2String[7] == '1') { channelAvailable[0] = true; }
                            else { channelAvailable[0] = false; }

                            // Recorded now, but it only reaches the caller if every check below
                            // passes.
                            spDetails.ConfigurationVariant = DIWASPConfigurationVariants.EOLconfigured;
                            // Channels 0 to 5 stand for SP1 to SP6. An available channel starts
                            // Disactive in all three configurations, and an unavailable one starts
                            // NotAvailable in all three. The selections that follow then turn
                            // exactly one switch per configuration Active.
                            if (!channelAvailable[0]) { spDetails.ConfigurationGND.SP1 = DIWAECUSwitchStates.NotAvailable; spDetails.ConfigurationOPEN.SP1 = DIWAECUSwitchStates.NotAvailable; spDetails.ConfigurationV24.SP1 = DIWAECUSwitchStates.NotAvailable; }
                            else {spDetails.ConfigurationGND.SP1 = DIWAECUSwitchStates.Disactive; spDetails.ConfigurationOPEN.SP1 = DIWAECUSwitchStates.Disactive; spDetails.ConfigurationV24.SP1 = DIWAECUSwitchStates.Disactive; }
                            if (!channelAvailable[1]) { spDetails.ConfigurationGND.SP2 = DIWAECUSwitchStates.NotAvailable; spDetails.ConfigurationOPEN.SP2 = DIWAECUSwitchStates.NotAvailable; spDetails.ConfigurationV24.SP2 = DIWAECUSwitchStates.NotAvailable; }
                            else { spDetails.ConfigurationGND.SP2 = DIWAECUSwitchStates.Disactive; spDetails.ConfigurationOPEN.SP2 = DIWAECUSwitchStates.Disactive; spDetails.ConfigurationV24.SP2 = DIWAECUSwitchStates.Disactive; }
                            if (!channelAvailable[2]) { spDetails.ConfigurationGND.SP3 = DIWAECUSwitchStates.NotAvailable; spDetails.ConfigurationOPEN.SP3 = DIWAECUSwitchStates.NotAvailable; spDetails.ConfigurationV24.SP3 = DIWAECUSwitchStates.NotAvailable; }
                            else { spDetails.ConfigurationGND.SP3 = DIWAECUSwitchStates.Disactive; spDetails.ConfigurationOPEN.SP3 = DIWAECUSwitchStates.Disactive; spDetails.ConfigurationV24.SP3 = DIWAECUSwitchStates.Disactive; }
                            if (!channelAvailable[3]) { spDetails.ConfigurationGND.SP4 = DIWAECUSwitchStates.NotAvailable; spDetails.ConfigurationOPEN.SP4 = DIWAECUSwitchStates.NotAvailable; spDetails.ConfigurationV24.SP4 = DIWAECUSwitchStates.NotAvailable; }
                            else { spDetails.ConfigurationGND.SP4 = DIWAECUSwitchStates.Disactive; spDetails.ConfigurationOPEN.SP4 = DIWAECUSwitchStates.Disactive; spDetails.ConfigurationV24.SP4 = DIWAECUSwitchStates.Disactive; }
                            if (!channelAvailable[4]) { spDetails.ConfigurationGND.SP5 = DIWAECUSwitchStates.NotAvailable; spDetails.ConfigurationOPEN.SP5 = DIWAECUSwitchStates.NotAvailable; spDetails.ConfigurationV24.SP5 = DIWAECUSwitchStates.NotAvailable; }
                            else { spDetails.ConfigurationGND.SP5 = DIWAECUSwitchStates.Disactive; spDetails.ConfigurationOPEN.SP5 = DIWAECUSwitchStates.Disactive; spDetails.ConfigurationV24.SP5 = DIWAECUSwitchStates.Disactive; }
                            if (!channelAvailable[5]) { spDetails.ConfigurationGND.SP6 = DIWAECUSwitchStates.NotAvailable; spDetails.ConfigurationOPEN.SP6 = DIWAECUSwitchStates.NotAvailable; spDetails.ConfigurationV24.SP6 = DIWAECUSwitchStates.NotAvailable; }
                            else { spDetails.ConfigurationGND.SP6 = DIWAECUSwitchStates.Disactive; spDetails.ConfigurationOPEN.SP6 = DIWAECUSwitchStates.Disactive; spDetails.ConfigurationV24.SP6 = DIWAECUSwitchStates.Disactive; }

                            //V24
                            if (EOL_SP_SETUP_AT_SP_SEL_HIGH_SelectedSP_Number == 1) { spDetails.ConfigurationV24.SP1 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_HIGH_SelectedSP_Number == 2) { spDetails.ConfigurationV24.SP2 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_HIGH_SelectedSP_Number == 3) { spDetails.ConfigurationV24.SP3 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_HIGH_SelectedSP_Number == 4) { spDetails.ConfigurationV24.SP4 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_HIGH_SelectedSP_Number == 5) { spDetails.ConfigurationV24.SP5 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_HIGH_SelectedSP_Number == 6) { spDetails.ConfigurationV24.SP6 = DIWAECUSwitchStates.Active; }
                            else { return  new DIWASPConfiguration(); }

                            // The HIGH number, handled just above, chose the V24 switch; the OPEN
                            // number chooses the OPEN switch. A number outside 1 to 6, including
                            // the -1 default, returns an empty configuration. Active overwrites
                            // whatever the mask step set, even NotAvailable, so a selected switch
                            // is Active whether or not its mask bit was set.
                            if (EOL_SP_SETUP_AT_SP_SEL_OPEN_SelectedSP_Number == 1) { spDetails.ConfigurationOPEN.SP1 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_OPEN_SelectedSP_Number == 2) { spDetails.ConfigurationOPEN.SP2 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_OPEN_SelectedSP_Number == 3) { spDetails.ConfigurationOPEN.SP3 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_OPEN_SelectedSP_Number == 4) { spDetails.ConfigurationOPEN.SP4 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_OPEN_SelectedSP_Number == 5) { spDetails.ConfigurationOPEN.SP5 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_OPEN_SelectedSP_Number == 6) { spDetails.ConfigurationOPEN.SP6 = DIWAECUSwitchStates.Active; }
                            else { return new DIWASPConfiguration(); }

                            // The LOW number chooses the GND switch under the same 1 to 6 rule.
                            // For example, LOW 4 marks ConfigurationGND.SP4 Active.
                            if (EOL_SP_SETUP_AT_SP_SEL_LOW_SelectedSP_Number == 1) { spDetails.ConfigurationGND.SP1 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_LOW_SelectedSP_Number == 2) { spDetails.ConfigurationGND.SP2 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_LOW_SelectedSP_Number == 3) { spDetails.ConfigurationGND.SP3 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_LOW_SelectedSP_Number == 4) { spDetails.ConfigurationGND.SP4 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_LOW_SelectedSP_Number == 5) { spDetails.ConfigurationGND.SP5 = DIWAECUSwitchStates.Active; }
                            else if (EOL_SP_SETUP_AT_SP_SEL_LOW_SelectedSP_Number == 6) { spDetails.ConfigurationGND.SP6 = DIWAECUSwitchStates.Active; }
                            else { return new DIWASPConfiguration(); }

                            // Slider values are copied only when received. The range checks that
                            // follow reject anything outside 0 to 100, and since -1 lies outside
                            // that range, a missing slider also gives an empty result. For
                            // example, 75 passes and 101 fails.
                            if (EOL_SP_SETUP_AT_SP_SEL_HIGH_SensoTopSlider != -1) { spDetails.ConfigurationV24.SensoTopSlider = EOL_SP_SETUP_AT_SP_SEL_HIGH_SensoTopSlider; }
                            if (EOL_SP_SETUP_AT_SP_SEL_LOW_SensoTopSlider != -1) { spDetails.ConfigurationGND.SensoTopSlider = EOL_SP_SETUP_AT_SP_SEL_LOW_SensoTopSlider; }
                            if (EOL_SP_SETUP_AT_SP_SEL_OPEN_SensoTopSlider != -1) { spDetails.ConfigurationOPEN.SensoTopSlider = EOL_SP_SETUP_AT_SP_SEL_OPEN_SensoTopSlider; }
                            // A slider value above 100 or below 0 discards the whole
                            // configuration, not just the slider.
                            if (EOL_SP_SETUP_AT_SP_SEL_HIGH_SensoTopSlider > 100 || EOL_SP_SETUP_AT_SP_SEL_HIGH_SensoTopSlider < 0) { return new DIWASPConfiguration(); }
                            if (EOL_SP_SETUP_AT_SP_SEL_LOW_SensoTopSlider > 100 || EOL_SP_SETUP_AT_SP_SEL_LOW_SensoTopSlider < 0) { return new DIWASPConfiguration(); }
                            if (EOL_SP_SETUP_AT_SP_SEL_OPEN_SensoTopSlider > 100 || EOL_SP_SETUP_AT_SP_SEL_OPEN_SensoTopSlider < 0) { return new DIWASPConfiguration(); }


                            // Each remaining option must be present, or the call returns empty.
                            // GetECUSwitchState maps 0 to Disactive and 1 to Active. Any other
                            // received value becomes NotAvailable without failing the call; for
                            // example, a Type of 2 leaves CharacterActivatAsFix NotAvailable while
                            // the result can still be valid.
                            if (EOL_SP_SETUP_AT_SP_SEL_HIGH_Type != -1) { spDetails.ConfigurationV24.CharacterActivatAsFix = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_HIGH_Type); }
                            else return new DIWASPConfiguration();
                            if (EOL_SP_SETUP_AT_SP_SEL_OPEN_Type != -1) { spDetails.ConfigurationOPEN.CharacterActivatAsFix = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_OPEN_Type); }
                            else return new DIWASPConfiguration();
                            if (EOL_SP_SETUP_AT_SP_SEL_LOW_Type != -1) { spDetails.ConfigurationGND.CharacterActivatAsFix = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_LOW_Type); }
                            else return new DIWASPConfiguration();

                            // Kickdown is the only option mapped inverted on this path: a received
                            // 1 gives Disactive, 0 gives Active, and anything else gives
                            // NotAvailable.
                            if (EOL_SP_SETUP_AT_SP_SEL_HIGH_DeactivateKickdown != -1) { spDetails.ConfigurationV24.CharacterActivatKickdown = GetECUSwitchStateInverted(EOL_SP_SETUP_AT_SP_SEL_HIGH_DeactivateKickdown); }
                            else return new DIWASPConfiguration();
                            if (EOL_SP_SETUP_AT_SP_SEL_OPEN_DeactivateKickdown != -1) { spDetails.ConfigurationOPEN.CharacterActivatKickdown = GetECUSwitchStateInverted(EOL_SP_SETUP_AT_SP_SEL_OPEN_DeactivateKickdown); }
                            else return new DIWASPConfiguration();
                            if (EOL_SP_SETUP_AT_SP_SEL_LOW_DeactivateKickdown != -1) { spDetails.ConfigurationGND.CharacterActivatKickdown = GetECUSwitchStateInverted(EOL_SP_SETUP_AT_SP_SEL_LOW_DeactivateKickdown); }
                            else return new DIWASPConfiguration();

                            // Alternative torque limit uses the plain mapping: 1 gives Active and
                            // 0 gives Disactive.
                            if (EOL_SP_SETUP_AT_SP_SEL_HIGH_AlternativeTorqueLimit != -1) { spDetails.ConfigurationV24.CharacterActivatAltTorqueLimit = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_HIGH_AlternativeTorqueLimit); }
                            else return new DIWASPConfiguration();
                            if (EOL_SP_SETUP_AT_SP_SEL_OPEN_AlternativeTorqueLimit != -1) { spDetails.ConfigurationOPEN.CharacterActivatAltTorqueLimit = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_OPEN_AlternativeTorqueLimit); }
                            else return new DIWASPConfiguration();
                            if (EOL_SP_SETUP_AT_SP_SEL_LOW_AlternativeTorqueLimit != -1) { spDetails.ConfigurationGND.CharacterActivatAltTorqueLimit = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_LOW_AlternativeTorqueLimit); }
                            else return new DIWASPConfiguration();

                            // Consider-acceleration-limit follows the same plain mapping, for each
                            // of the three configurations in turn.
                            if (EOL_SP_SETUP_AT_SP_SEL_HIGH_ConsiderAccelerationLimit != -1) { spDetails.ConfigurationV24.CharacterConsiderACClimit = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_HIGH_ConsiderAccelerationLimit); }
                            else return new DIWASPConfiguration();
                            if (EOL_SP_SETUP_AT_SP_SEL_OPEN_ConsiderAccelerationLimit != -1) { spDetails.ConfigurationOPEN.CharacterConsiderACClimit = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_OPEN_ConsiderAccelerationLimit); }
                            else return new DIWASPConfiguration();
                            if (EOL_SP_SETUP_AT_SP_SEL_LOW_ConsiderAccelerationLimit != -1) { spDetails.ConfigurationGND.CharacterConsiderACClimit = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_LOW_ConsiderAccelerationLimit); }
                            else return new DIWASPConfiguration();

                            // The at-kickdown acceleration flag is also mapped with the plain
                            // helper, so a received 1 gives Active.
                            if (EOL_SP_SETUP_AT_SP_SEL_HIGH_DeactivateAccelerationLimitAtKickdown != -1) { spDetails.ConfigurationV24.CharacterDeactivateAccelerationLimitAtKickdown = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_HIGH_DeactivateAccelerationLimitAtKickdown); }
                            else return new DIWASPConfiguration();
                            if (EOL_SP_SETUP_AT_SP_SEL_OPEN_DeactivateAccelerationLimitAtKickdown != -1) { spDetails.ConfigurationOPEN.CharacterDeactivateAccelerationLimitAtKickdown = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_OPEN_DeactivateAccelerationLimitAtKickdown); }
                            else return new DIWASPConfiguration();
                            if (EOL_SP_SETUP_AT_SP_SEL_LOW_DeactivateAccelerationLimitAtKickdown != -1) { spDetails.ConfigurationGND.CharacterDeactivateAccelerationLimitAtKickdown = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_LOW_DeactivateAccelerationLimitAtKickdown); }
                            else return new DIWASPConfiguration();

                            // Driveline disengage is the last option; once it passes, every EOL
                            // check has succeeded.
                            if (EOL_SP_SETUP_AT_SP_SEL_HIGH_DrivelineDisengageWhileBrakingInFirstGear != -1) { spDetails.ConfigurationV24.CharacterDrivelineDisengageWhileBrakingInFirstGear= GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_HIGH_DrivelineDisengageWhileBrakingInFirstGear); }
                            else return new DIWASPConfiguration();
                            if (EOL_SP_SETUP_AT_SP_SEL_OPEN_DrivelineDisengageWhileBrakingInFirstGear != -1) { spDetails.ConfigurationOPEN.CharacterDrivelineDisengageWhileBrakingInFirstGear = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_OPEN_DrivelineDisengageWhileBrakingInFirstGear); }
                            else return new DIWASPConfiguration();
                            if (EOL_SP_SETUP_AT_SP_SEL_LOW_DrivelineDisengageWhileBrakingInFirstGear != -1) { spDetails.ConfigurationGND.CharacterDrivelineDisengageWhileBrakingInFirstGear = GetECUSwitchState(EOL_SP_SETUP_AT_SP_SEL_LOW_DrivelineDisengageWhileBrakingInFirstGear); }
                            else return new DIWASPConfiguration();

                            // Reached only when every check above passed. This line and its
                            // counterpart on the 0B path are the only places a result is marked
                            // valid.
                            spDetails.DataIsValid = true;
                            return spDetails;
                        }
                        else
                        {
                            //Channel - Configuration ongoing in plant
                            return new DIWASPConfiguration();
                        }
                      }
                      else
                      { 
                      //EOL Data not available
                      return new DIWASPConfiguration();
                      }


                    }

                }
                // Fallback for a missing or non-positive 4B entry. If there is no 0B entry either,
                // the call returns an empty configuration.
                if (lid0BInfo != null)
                {
                  // Only a positive 0B response is parsed; any other response type returns empty.
                  if (lid0BInfo.ResponseTyp == ECUFile.KWPResponseTyp.PositiveResponse)
                  {
                    if (lid0BInfo.ResponseTyp == ECUFile.KWPResponseTyp.PositiveResponse)
                    {
                        // The response must split on single spaces into exactly 23 tokens, so a
                        // double or trailing space changes the count and returns empty. Tokens
                        // 5–10, 11–16 and 17–22 form three six-token blocks for OPEN, GND and V24.
                        // Each block holds, in order: selected switch, fix, kickdown, alternative
                        // torque limit, acceleration pair and driveline disengage.
                        if (lid0BInfo.Response.Split(' ').Length == 23)
                        {
                            string[] splitResult = new string[23];
                            splitResult = lid0BInfo.Response.Split(' ');
                            // Unlike the EOL path, the variant and position are set here without a
                            // mask; channel availability is fixed instead.
                            spDetails.ConfigurationVariant = DIWASPConfigurationVariants.LIDconfigured;
                            // Token 2 gives the current SP position: 1 means OPEN, 2 means GND and
                            // 3 means V24. Any other value is stored as UNKOWN and does not fail
                            // the call.
                            switch (Converter.strHex2Int32(splitResult[2], Endian.little))
                            {
                                    
                                case 1: spDetails.SPPosition = DIWASPPosition.OPEN; break;
                                case 2: spDetails.SPPosition = DIWASPPosition.GND; break;
                                case 3: spDetails.SPPosition = DIWASPPosition.V24; break;
                                default: spDetails.SPPosition = DIWASPPosition.UNKOWN; break;
                            }
                            
                            // This layout has only five switches. SP1 to SP5 start Disactive and
                            // SP6 is NotAvailable in every configuration.
                            spDetails.ConfigurationGND.SP1 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationGND.SP2 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationGND.SP3 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationGND.SP4 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationGND.SP5 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationGND.SP6 = DIWAECUSwitchStates.NotAvailable;

                            spDetails.ConfigurationOPEN.SP1 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationOPEN.SP2 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationOPEN.SP3 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationOPEN.SP4 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationOPEN.SP5 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationOPEN.SP6 = DIWAECUSwitchStates.NotAvailable;

                            spDetails.ConfigurationV24.SP1 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationV24.SP2 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationV24.SP3 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationV24.SP4 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationV24.SP5 = DIWAECUSwitchStates.Disactive;
                            spDetails.ConfigurationV24.SP6 = DIWAECUSwitchStates.NotAvailable;

                            //Selected Switch                            
                            int varOPEN = Converter.strHex2Int32(splitResult[5], Endian.little);
                            // Each selected switch number comes from the first token of its block
                            // (5 for OPEN, 11 for GND, 17 for V24), converted the same way as the
                            // position token.
                            int varGND = Converter.strHex2Int32(splitResult[11], Endian.little);
                            int varV24 = Converter.strHex2Int32(splitResult[17], Endian.little);

                            //Select ConfigSwitch
                            //V24
                            if((1 <= varV24) & (varV24 <= 5))
                            {
                              // Each selection must be 1 to 5, or the call returns empty; V24 is
                              // checked first, then GND, then OPEN. For example, if token 17
                              // converts to 3, ConfigurationV24.SP3 becomes Active.
                              if (varV24 == 1) { spDetails.ConfigurationV24.SP1 = DIWAECUSwitchStates.Active; }
                              if (varV24 == 2) { spDetails.ConfigurationV24.SP2 = DIWAECUSwitchStates.Active; }
                              if (varV24 == 3) { spDetails.ConfigurationV24.SP3 = DIWAECUSwitchStates.Active; }
                              if (varV24 == 4) { spDetails.ConfigurationV24.SP4 = DIWAECUSwitchStates.Active; }
                              if (varV24 == 5) { spDetails.ConfigurationV24.SP5 = DIWAECUSwitchStates.Active; }
                            }
                            else {return new DIWASPConfiguration();}

                            //GND
                            if ((1 <= varGND) & (varGND <= 5))
                            {
                                // GND selection from token 11, under the same 1 to 5 rule.
                                if (varGND == 1) { spDetails.ConfigurationGND.SP1 = DIWAECUSwitchStates.Active; }
                                if (varGND == 2) { spDetails.ConfigurationGND.SP2 = DIWAECUSwitchStates.Active; }
                                if (varGND == 3) { spDetails.ConfigurationGND.SP3 = DIWAECUSwitchStates.Active; }
                                if (varGND == 4) { spDetails.ConfigurationGND.SP4 = DIWAECUSwitchStates.Active; }
                                if (varGND == 5) { spDetails.ConfigurationGND.SP5 = DIWAECUSwitchStates.Active; }
                            }
                            else { return new DIWASPConfiguration(); }
                                                        
                            //OPEN
                            if ((1 <= varOPEN) & (varOPEN <= 5))
                            {
                                // OPEN selection from token 5, checked last, so an invalid OPEN
                                // value still discards the V24 and GND work already done.
                                if (varOPEN == 1) { spDetails.ConfigurationOPEN.SP1 = DIWAECUSwitchStates.Active; }
                                if (varOPEN == 2) { spDetails.ConfigurationOPEN.SP2 = DIWAECUSwitchStates.Active; }
                                if (varOPEN == 3) { spDetails.ConfigurationOPEN.SP3 = DIWAECUSwitchStates.Active; }
                                if (varOPEN == 4) { spDetails.ConfigurationOPEN.SP4 = DIWAECUSwitchStates.Active; }
                                if (varOPEN == 5) { spDetails.ConfigurationOPEN.SP5 = DIWAECUSwitchStates.Active; }
                            }
                            else { return new DIWASPConfiguration(); }

                            //Selected Switch
                            string SPSwitch;
                            string SPSwitchKickDown;

                            // The fix flag is the second character of the block's second token,
                            // read as a decimal digit; for example, "01" gives 1, which means
                            // Active. The first character is ignored. A one-character token throws
                            // on the [1] index and ends in the outer catch.
                            SPSwitch = splitResult[18].ToCharArray()[1].ToString();
                            spDetails.ConfigurationV24.CharacterActivatAsFix = GetECUSwitchState(Convert.ToInt32(SPSwitch));
                            SPSwitch = splitResult[6].ToCharArray()[1].ToString();
                            spDetails.ConfigurationOPEN.CharacterActivatAsFix = GetECUSwitchState(Convert.ToInt32(SPSwitch));
                            SPSwitch = splitResult[12].ToCharArray()[1].ToString();
                            spDetails.ConfigurationGND.CharacterActivatAsFix = GetECUSwitchState(Convert.ToInt32(SPSwitch));


                            //Kickdown
                            spDetails.ConfigurationV24.CharacterActivatKickdown = GetECUSwitchState(Convert.ToInt32(splitResult[19]));
                            // The kickdown, torque-limit and driveline tokens are parsed whole by
                            // Convert.ToInt32 as decimal. For example, "00" gives Disactive, "01"
                            // Active and "02" NotAvailable, while a token with a hex letter such
                            // as "0A" throws and yields an empty configuration. Kickdown is not
                            // inverted on this path.
                            spDetails.ConfigurationOPEN.CharacterActivatKickdown = GetECUSwitchState(Convert.ToInt32(splitResult[7]));
                            spDetails.ConfigurationGND.CharacterActivatKickdown = GetECUSwitchState(Convert.ToInt32(splitResult[13]));


                            //Alt. torque limit
                            spDetails.ConfigurationV24.CharacterActivatAltTorqueLimit = GetECUSwitchState(Convert.ToInt32(splitResult[20]));
                            // Alternative torque limit comes from the fourth token of each block:
                            // 20, 8 and 14.
                            spDetails.ConfigurationOPEN.CharacterActivatAltTorqueLimit = GetECUSwitchState(Convert.ToInt32(splitResult[8]));
                            spDetails.ConfigurationGND.CharacterActivatAltTorqueLimit = GetECUSwitchState(Convert.ToInt32(splitResult[14]));

                            //Driveline disend while braking
                            spDetails.ConfigurationV24.CharacterDrivelineDisengageWhileBrakingInFirstGear = GetECUSwitchState(Convert.ToInt32(splitResult[22]));
                            // Driveline disengage comes from the last token of each block: 22, 10
                            // and 16.
                            spDetails.ConfigurationOPEN.CharacterDrivelineDisengageWhileBrakingInFirstGear = GetECUSwitchState(Convert.ToInt32(splitResult[10]));
                            spDetails.ConfigurationGND.CharacterDrivelineDisengageWhileBrakingInFirstGear = GetECUSwitchState(Convert.ToInt32(splitResult[16]));


                          // Each acceleration token carries two digits. The first digit goes to
                          // GetECUSwitchStateKickDownAccLimit for the at-kickdown flag, and the
                          // second to GetECUSwitchState for the consider-limit flag. For example,
                          // "31" gives Active for both flags and "20" gives Disactive for both.
                          SPSwitchKickDown = splitResult[21].ToCharArray()[0].ToString();
                          SPSwitch = splitResult[21].ToCharArray()[1].ToString();
                          spDetails.ConfigurationV24.CharacterConsiderACClimit = GetECUSwitchState(Convert.ToInt32(SPSwitch));
                          spDetails.ConfigurationV24.CharacterDeactivateAccelerationLimitAtKickdown = GetECUSwitchStateKickDownAccLimit(Convert.ToInt32(SPSwitchKickDown));
                          SPSwitchKickDown = splitResult[9].ToCharArray()[0].ToString();
                          SPSwitch = splitResult[9].ToCharArray()[1].ToString();
                          spDetails.ConfigurationOPEN.CharacterConsiderACClimit = GetECUSwitchState(Convert.ToInt32(SPSwitch));
                          spDetails.ConfigurationOPEN.CharacterDeactivateAccelerationLimitAtKickdown = GetECUSwitchStateKickDownAccLimit(Convert.ToInt32(SPSwitchKickDown));
                          SPSwitchKickDown = splitResult[15].ToCharArray()[0].ToString();
                          SPSwitch = splitResult[15].ToCharArray()[1].ToString();
                          spDetails.ConfigurationGND.CharacterConsiderACClimit = GetECUSwitchState(Convert.ToInt32(SPSwitch));
                          spDetails.ConfigurationGND.CharacterDeactivateAccelerationLimitAtKickdown = GetECUSwitchStateKickDownAccLimit(Convert.ToInt32(SPSwitchKickDown));


                            // Reached only if every token above parsed without an exception and
                            // all three selections were in range.
                            spDetails.DataIsValid = true;
                            return spDetails;
                        }
                        else
                        {
                            // A token count other than 23 returns an empty configuration.
                            return new DIWASPConfiguration();
                        }
                    }
                    else
                    {
                        return new DIWASPConfiguration();
                    }
                  }
                  else
                  {
                      // A non-positive 0B response returns an empty configuration.
                      return new DIWASPConfiguration();
                  }
                }
                else
                {
                    // Neither a usable 4B entry nor any 0B entry was found.
                    return new DIWASPConfiguration();
                }

              }
              else
              {
                // The caller's validity flag was false.
                return new DIWASPConfiguration();
              }
            }
            catch
            {
              // Any exception raised above ends here. The caller receives only a new configuration
              // that this method did not mark valid.
              return new DIWASPConfiguration();
            }
        }

        /// <summary>
        /// Shared decoder for plain on/off codes: 0 gives Disactive, 1 gives Active, and any other
        /// value gives NotAvailable.
        /// </summary>
        private DIWAECUSwitchStates GetECUSwitchState(int value)
        {
            if(value == 0)
            {
              return DIWAECUSwitchStates.Disactive;
            }
            else if (value == 1)
            {
             return DIWAECUSwitchStates.Active;
            }
            else
            {
        	    return DIWAECUSwitchStates.NotAvailable;
       	    }
        }
        /// <summary>
        /// Reverses the two on/off codes of GetECUSwitchState, so 1 gives Disactive and 0 gives
        /// Active. It is called only for the three EOL kickdown parameters.
        /// </summary>
        private DIWAECUSwitchStates GetECUSwitchStateInverted(int value)
        {
            if (value == 1)
            {
                return DIWAECUSwitchStates.Disactive;
            }
            else if (value == 0)
            {
                return DIWAECUSwitchStates.Active;
            }
            else
            {
                return DIWAECUSwitchStates.NotAvailable;
            }
        }
        /// <summary>
        /// Decodes the first digit of a 0B acceleration token, where 2 and 3 carry the flag instead
        /// of 0 and 1. A 0 or 1 in that position therefore gives NotAvailable.
        /// </summary>
        private DIWAECUSwitchStates GetECUSwitchStateKickDownAccLimit(int value)
        {
            if (value == 2)
            {
                return DIWAECUSwitchStates.Disactive;
            }
            else if (value == 3)
            {
                return DIWAECUSwitchStates.Active;
            }
            else
            {
                return DIWAECUSwitchStates.NotAvailable;
            }
        }
    }
}
