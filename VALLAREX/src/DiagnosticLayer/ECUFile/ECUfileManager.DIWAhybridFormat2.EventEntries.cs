/*
 * Decodes one event-memory record of the DIWAhybrid format #2, given as an array of hex-string
 * elements, into a DIWAhybrid_EventMemEntrie with mandatory, desired and optional sections. Fixed
 * element positions are used throughout: elements 2 to 70 feed the mandatory block, 71 to 121 the
 * desired block and 143 to 161 the optional system description. Multi-element fields are built by
 * concatenating adjacent hex strings and converting them as big-endian values. Only the desired
 * and optional blocks are guarded, each setting its own DataIsValid flag, while a failure in the
 * mandatory block leaves the method by exception.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
    public partial class ECUfileManager : IECUFileManager 
    {
                        #region "Parse ECU-File DIWA hybrid Format #2 (without SGKNumerFAO) "

        internal partial class ECUfileParserDIWAhybridFormat2
        {
            /// <summary>
            /// Fills the entry section by section in a fixed order, so the array must hold at least
            /// 71 elements for the mandatory block, 122 for the desired block and 162 for the
            /// optional block; a shorter array makes the first out-of-range index throw, and only
            /// the desired and optional reads catch that.
            /// </summary>
            private DIWAhybrid_EventMemEntrie GetEventMemEntrie(string[] TempStringArrayHex)
            {
                // Every value below is written into this single instance, which is returned even
                // when the desired or optional section could not be read.
                DIWAhybrid_EventMemEntrie aktuell = new DIWAhybrid_EventMemEntrie();

                //Mussbestandteile lesen
                #region "Mussbestandteile"
                #region "DTCHighByte,DTCMiddleByte,DTCLowByte,DTCStatusOfDTC,DLC"

                //Setzen des DTC,bzw. SPN des Mussbestandteil-Elementes der Klasse  DIWAhybrid_EventMemEntrie-----------
                aktuell.MussBestandteil.DTC = (int)Converter.sHex2UINT32(TempStringArrayHex[2] + TempStringArrayHex[3], Endian.big);

                // Element 4 is the status byte; it is split into bits here so that several
                // StatusOfDTC fields can be taken from individual bit positions of the same byte.
                BitArray oldbits = Converter.IntToBitArray((int)Converter.sHex2UINT32(TempStringArrayHex[4], Endian.big));

                //Lesen der unteren 4 bit aus dem StatusOfDTC und setzen von DTCFaultSymptom [UNSIGNED_NUMERIC]
                BitArray bits = new BitArray(4);
                // Bits 0 to 3 are copied into a separate 4-bit array so that BitArrayToInt yields
                // only the fault-symptom nibble, a value in the range 0 to 15, without the higher
                // status bits.
                bits.Set(0, oldbits[0]);
                bits.Set(1, oldbits[1]);
                bits.Set(2, oldbits[2]);
                bits.Set(3, oldbits[3]);
                aktuell.MussBestandteil.StatusOfDTC.DTCFaultSymptom = Converter.BitArrayToInt(bits);

                //Setzen der einzelnen Bits im Strukt-Element: StatusOfDTC-----------------------------------
                //Setzen des 4en Bits des gelesenen Bytes im StatusOfDTC als DTCReadinessFlag
                aktuell.MussBestandteil.StatusOfDTC.DTCReadinessFlag = oldbits[4];
                // Bits 5 and 6 together select the storage state: neither set gives noDTCDetected,
                // only bit 6 gives DTCNotPresent, only bit 5 gives DTCMaturingIntermittent, and
                // both give DTCPresent. The conditions exclude each other, so exactly one branch
                // applies for any status byte; bit 7 is not used for StatusOfDTC.
                if (!oldbits[5] && !oldbits[6])
                {
                    aktuell.MussBestandteil.StatusOfDTC.DTCStorageState = DTCStorageStateTyp.noDTCDetected;
                }
                if (!oldbits[5] && oldbits[6])
                {
                    aktuell.MussBestandteil.StatusOfDTC.DTCStorageState = DTCStorageStateTyp.DTCNotPresent;
                }
                if (oldbits[5] && !oldbits[6])
                {
                    aktuell.MussBestandteil.StatusOfDTC.DTCStorageState = DTCStorageStateTyp.DTCMaturingIntermittent;
                }
                if (oldbits[5] && !oldbits[6])
                {
                    aktuell.MussBestandteil.StatusOfDTC.DTCStorageState = DTCStorageStateTyp.DTCMaturingIntermittent;
                }
                if (oldbits[5] && oldbits[6])
                {
                    aktuell.MussBestandteil.StatusOfDTC.DTCStorageState = DTCStorageStateTyp.DTCPresent;
                }

                //DTCWarningLampCalibrationStatus [BOOL] wird immer auf false gesetzt
                aktuell.MussBestandteil.StatusOfDTC.DTCWarningLampCalibrationStatus = false;
                #endregion

                // The version is set from the parser itself, not from the input, so every entry
                // produced here is tagged as DIWAhybrid.
                aktuell.MussBestandteil.EventMemoryVersion = eventMemoryVersion.DIWAhybrid;

                
                //Setzen der Mussbestandteile------------------------------------------------------------------
                #region "Mussbestandteile setzen"
                //Setzen des Ereignissort des Mussbestandteil-Elementes der Klasse  DIWAhybrid_EventMemEntrie-----------
                aktuell.MussBestandteil.Ereignissort = (int)Converter.sHex2UINT32(TempStringArrayHex[9] + TempStringArrayHex[10], Endian.big);
                // Current and previous event type each come from a single element, 11 and 12,
                // following the two-element event location in elements 9 and 10.
                aktuell.MussBestandteil.EreignisartAktuell = (int)Converter.sHex2UINT32(TempStringArrayHex[11], Endian.big);
                aktuell.MussBestandteil.EreignisartVorherig = (int)Converter.sHex2UINT32(TempStringArrayHex[12], Endian.big);

                //Filling of the Element "DTCStatusMask"
                bits = Converter.IntToBitArray((int)Converter.sHex2UINT32(TempStringArrayHex[13], Endian.big));

                // Element 13 is mapped bit by bit onto the status mask in ascending order, bit 0
                // to testFailed up to bit 7 to warningIndicatorRequested, so reordering these
                // lines would swap the meaning of the flags.
                aktuell.MussBestandteil.DTCStatusMask.testFailed = bits[0];
                aktuell.MussBestandteil.DTCStatusMask.testFailedThisOperationCycle = bits[1];
                aktuell.MussBestandteil.DTCStatusMask.pendingDTC = bits[2];
                aktuell.MussBestandteil.DTCStatusMask.confirmedDTC = bits[3];
                aktuell.MussBestandteil.DTCStatusMask.testNotCompletedSinceLastClear = bits[4];
                aktuell.MussBestandteil.DTCStatusMask.testFailedSinceLastClear = bits[5];
                aktuell.MussBestandteil.DTCStatusMask.testNotCompletedThisOperationCycle = bits[6];
                aktuell.MussBestandteil.DTCStatusMask.warningIndicatorRequested = bits[7];

                //Setzen Priorität
                aktuell.MussBestandteil.Priority = Converter.strHex2Int32(TempStringArrayHex[14], Endian.big);
                //Safty Check, setzen, wenn die Priorität nicht gestezt werden konnte
                if ((aktuell.MussBestandteil.Priority > 8) || (aktuell.MussBestandteil.Priority < 1))
                {
                    // Priorities outside 1 to 8 fall back to 8; for example a read value of 0 or
                    // 12 becomes 8, while 3 is kept.
                    aktuell.MussBestandteil.Priority = 8;
                }

                // Occurrence and passive counters are one element each, so they cover only the
                // values one hex element can encode.
                aktuell.MussBestandteil.OccurenceCounter = Converter.strHex2Int32(TempStringArrayHex[15], Endian.big);
                aktuell.MussBestandteil.PassiveCounter = Converter.strHex2Int32(TempStringArrayHex[16], Endian.big);
                #region "Zeitstempel setzen"
                // set times of
                aktuell.MussBestandteil.TimeOfFirstOcc =
                    Converter.strHex2Int32(TempStringArrayHex[17] + TempStringArrayHex[18] + TempStringArrayHex[19] +
                                           TempStringArrayHex[20], Endian.big);
                // Each of the six time values occupies four consecutive elements, 17 to 40, joined
                // in order so the lowest index forms the most significant part; for example
                // "00","00","01","2C" becomes "0000012C", which is 300.
                aktuell.MussBestandteil.TimeOfLastOcc =
                    Converter.strHex2Int32(TempStringArrayHex[21] + TempStringArrayHex[22] + TempStringArrayHex[23] +
                                           TempStringArrayHex[24], Endian.big);
                aktuell.MussBestandteil.TimeOfLasttDisappear =
                    Converter.strHex2Int32(TempStringArrayHex[25] + TempStringArrayHex[26] + TempStringArrayHex[27] +
                                           TempStringArrayHex[28], Endian.big);
                aktuell.MussBestandteil.TimeOfFirstOccAfterPowerOn =
                    Converter.strHex2Int32(TempStringArrayHex[29] + TempStringArrayHex[30] + TempStringArrayHex[31] +
                                           TempStringArrayHex[32], Endian.big);
                aktuell.MussBestandteil.TimeOfLastOccAfterPowerOn =
                    Converter.strHex2Int32(TempStringArrayHex[33] + TempStringArrayHex[34] + TempStringArrayHex[35] +
                                           TempStringArrayHex[36], Endian.big);
                aktuell.MussBestandteil.TimeOfLastDisappearAfterPowerOn =
                    Converter.strHex2Int32(TempStringArrayHex[37] + TempStringArrayHex[38] + TempStringArrayHex[39] +
                                           TempStringArrayHex[40], Endian.big);
                // set mileages
                aktuell.MussBestandteil.MileageAtFirstOcc =
                    Converter.strHex2Int32(TempStringArrayHex[41] + TempStringArrayHex[42] + TempStringArrayHex[43] +
                                           TempStringArrayHex[44], Endian.big);
                // The three mileage values follow the times in the same four-element big-endian
                // layout, occupying elements 41 to 52.
                aktuell.MussBestandteil.MileageAtLastOcc =
                    Converter.strHex2Int32(TempStringArrayHex[45] + TempStringArrayHex[46] + TempStringArrayHex[47] +
                                           TempStringArrayHex[48], Endian.big);
                aktuell.MussBestandteil.MileageAtLastDisappear =
                    Converter.strHex2Int32(TempStringArrayHex[49] + TempStringArrayHex[50] + TempStringArrayHex[51] +
                                           TempStringArrayHex[52], Endian.big);
                // set time stamp details
                aktuell.MussBestandteil.SecondsAtFirstOcc = Converter.strHex2Int32(TempStringArrayHex[53], Endian.big);
                // Date and time parts are one element each, in the order seconds, minutes, hours,
                // day, month, year, repeated for first occurrence (53 to 58), last occurrence (59
                // to 64) and last disappearance (65 to 70).
                aktuell.MussBestandteil.MinutesAtFirstOcc = Converter.strHex2Int32(TempStringArrayHex[54], Endian.big);
                aktuell.MussBestandteil.HoursAtFirstOcc = Converter.strHex2Int32(TempStringArrayHex[55], Endian.big);
                aktuell.MussBestandteil.DayAtFirstOcc = Converter.strHex2Int32(TempStringArrayHex[56], Endian.big);
                aktuell.MussBestandteil.MonthAtFirstOcc = Converter.strHex2Int32(TempStringArrayHex[57], Endian.big);
                aktuell.MussBestandteil.YearAtFirstOcc = Converter.strHex2Int32(TempStringArrayHex[58], Endian.big);
                aktuell.MussBestandteil.SecondsAtLastOcc = Converter.strHex2Int32(TempStringArrayHex[59], Endian.big);
                aktuell.MussBestandteil.MinutesAtLastOcc = Converter.strHex2Int32(TempStringArrayHex[60], Endian.big);
                aktuell.MussBestandteil.HoursAtLastOcc = Converter.strHex2Int32(TempStringArrayHex[61], Endian.big);
                aktuell.MussBestandteil.DayAtLastOcc = Converter.strHex2Int32(TempStringArrayHex[62], Endian.big);
                aktuell.MussBestandteil.MonthAtLastOcc = Converter.strHex2Int32(TempStringArrayHex[63], Endian.big);
                aktuell.MussBestandteil.YearAtLastOcc = Converter.strHex2Int32(TempStringArrayHex[64], Endian.big);
                aktuell.MussBestandteil.SecondsAtLastDisappear = Converter.strHex2Int32(TempStringArrayHex[65], Endian.big);
                aktuell.MussBestandteil.MinutesAtLastDisappear = Converter.strHex2Int32(TempStringArrayHex[66], Endian.big);
                aktuell.MussBestandteil.HoursAtLastDisappear = Converter.strHex2Int32(TempStringArrayHex[67], Endian.big);
                aktuell.MussBestandteil.DayAtLastDisappea = Converter.strHex2Int32(TempStringArrayHex[68], Endian.big);
                aktuell.MussBestandteil.MonthAtLastDisappear = Converter.strHex2Int32(TempStringArrayHex[69], Endian.big);
                aktuell.MussBestandteil.YearAtLastDisappear = Converter.strHex2Int32(TempStringArrayHex[70], Endian.big);
                #endregion
                // set valid flag for mandatory block

                aktuell.MussBestandteil.DataIsValid = true;

                #endregion
                #endregion

                #region "Sollbestandteile lesen"
                #region "Sollbestandteile setzen"
                // From here on, a conversion or index failure does not abort the method; it only
                // marks the desired section invalid, and fields assigned before the failure keep
                // their values.
                try
                {
                    // Elements 71 and 72 form a two-element big-endian value that is passed to the
                    // enum conversion helper for the operation state.
                    aktuell.SollBestandteil.APP_OperationStateAPPC =
                    Int2OperationStateAPPCType(Converter.strHex2Int32(TempStringArrayHex[71] + TempStringArrayHex[72],
                                                                      Endian.big));

                    aktuell.SollBestandteil.APP_DeviceStatusDIWAhybrid =
                        Int2DeviceStatusDIWAhybridType(
                            Converter.strHex2Int32(TempStringArrayHex[73] + TempStringArrayHex[74], Endian.big));

                    aktuell.SollBestandteil.APP_stateDeviceManager_SC =
                        Int2stateDeviceManager_SC_Type(Converter.strHex2Int32(TempStringArrayHex[75], Endian.big));

                    aktuell.SollBestandteil.APP_stateDeviceManager_MC =
                        Int2stateDeviceManager_MC_Type(Converter.strHex2Int32(TempStringArrayHex[75], Endian.big));

                    aktuell.SollBestandteil.APP_DeviceStatusSUC =
                        Int2DeviceStatusSUCType(
                            Converter.strHex2Int32(TempStringArrayHex[76] + TempStringArrayHex[77], Endian.big));

                    aktuell.SollBestandteil.APP_DeviceStatusASM =
                        Int2DeviceStatusASMType(
                            Converter.strHex2Int32(TempStringArrayHex[78] + TempStringArrayHex[79], Endian.big));


                    // Element 80 is a packed byte: the same value is passed to Int2Bool with
                    // positions 0 to 3, giving four separate flags.
                    aktuell.SollBestandteil.APP_PEN_ASM_Desired = Int2Bool(Converter.strHex2Int32(TempStringArrayHex[80], Endian.big), 0);
                    aktuell.SollBestandteil.APP_PEN_ASM_Actual = Int2Bool(Converter.strHex2Int32(TempStringArrayHex[80], Endian.big), 1);
                    aktuell.SollBestandteil.APP_SafetyClearance_IGBT = Int2Bool(Converter.strHex2Int32(TempStringArrayHex[80], Endian.big), 2);
                    aktuell.SollBestandteil.APP_safetyClearance_ESrelays = Int2Bool(Converter.strHex2Int32(TempStringArrayHex[80], Endian.big), 3);

                    // The torque values and their set point use two elements each, 81 to 88,
                    // followed by two single-element percentage limits in 89 and 90.
                    aktuell.SollBestandteil.APP_TorqueActual =
                        Converter.strHex2Int32(TempStringArrayHex[81] + TempStringArrayHex[82], Endian.big);
                    aktuell.SollBestandteil.APP_TorqueMin =
                        Converter.strHex2Int32(TempStringArrayHex[83] + TempStringArrayHex[84], Endian.big);
                    aktuell.SollBestandteil.APP_TorqueMax =
                        Converter.strHex2Int32(TempStringArrayHex[85] + TempStringArrayHex[86], Endian.big);
                    aktuell.SollBestandteil.APP_TorqueSetPointASM =
                        Converter.strHex2Int32(TempStringArrayHex[87] + TempStringArrayHex[88], Endian.big);
                    aktuell.SollBestandteil.APP_PercentLowerLimitAlterationASM =
                        Converter.strHex2Int32(TempStringArrayHex[89], Endian.big);
                    aktuell.SollBestandteil.APP_PercentUpperLimitAlterationASM =
                        Converter.strHex2Int32(TempStringArrayHex[90], Endian.big);
                    // Element 91 feeds both the magnetization state and, through Int2Bool
                    // positions 2 and 3, the two ES flags on the following lines.
                    aktuell.SollBestandteil.APP_magnetizationASM =
                        Int2MagnetizationASMType(Converter.strHex2Int32(TempStringArrayHex[91], Endian.big));

                    aktuell.SollBestandteil.APP_PEN_ES_Actual = Int2Bool(Converter.strHex2Int32(TempStringArrayHex[91], Endian.big), 2);
                    aktuell.SollBestandteil.APP_PEN_ES_Desired = Int2Bool(Converter.strHex2Int32(TempStringArrayHex[91], Endian.big), 3);

                    // The ES power values mirror the torque layout: four two-element values in 92
                    // to 99, then single-element percentage limits in 100 and 101.
                    aktuell.SollBestandteil.APP_PowerActualES =
                        Converter.strHex2Int32(TempStringArrayHex[92] + TempStringArrayHex[93], Endian.big);
                    aktuell.SollBestandteil.APP_PowerMin =
                        Converter.strHex2Int32(TempStringArrayHex[94] + TempStringArrayHex[95], Endian.big);
                    aktuell.SollBestandteil.APP_PowerMax =
                        Converter.strHex2Int32(TempStringArrayHex[96] + TempStringArrayHex[97], Endian.big);
                    aktuell.SollBestandteil.APP_PowerSetPoint =
                        Converter.strHex2Int32(TempStringArrayHex[98] + TempStringArrayHex[99], Endian.big);
                    aktuell.SollBestandteil.APP_PercentLowerLimitAlterationES =
                        Converter.strHex2Int32(TempStringArrayHex[100], Endian.big);
                    aktuell.SollBestandteil.APP_PercentUpperLimitAlterationES =
                        Converter.strHex2Int32(TempStringArrayHex[101], Endian.big);
                    aktuell.SollBestandteil.APP_EnergieEfficientBrakingTorque =
                        Converter.strHex2Int32(TempStringArrayHex[102] + TempStringArrayHex[103], Endian.big);
                    aktuell.SollBestandteil.APP_EnergieEfficientDrivingTorque =
                        Converter.strHex2Int32(TempStringArrayHex[104] + TempStringArrayHex[105], Endian.big);
                    // Element 106 is unpacked into four flags through Int2Bool positions 0 to 3,
                    // in the same way as element 80.
                    aktuell.SollBestandteil.APP_ReloadEMS = Int2Bool(Converter.strHex2Int32(TempStringArrayHex[106], Endian.big), 0);
                    aktuell.SollBestandteil.APP_ReloadSUC = Int2Bool(Converter.strHex2Int32(TempStringArrayHex[106], Endian.big), 1);
                    aktuell.SollBestandteil.APP_UnloadSUC = Int2Bool(Converter.strHex2Int32(TempStringArrayHex[106], Endian.big), 2);
                    aktuell.SollBestandteil.APP_SymmLogicSUC = Int2Bool(Converter.strHex2Int32(TempStringArrayHex[106], Endian.big), 3);

                    // DC link voltage, engine torque and vehicle speed take two elements each, 107
                    // to 112, and close the application part of the desired block.
                    aktuell.SollBestandteil.APP_VoltageDCLinkActual =
                        Converter.strHex2Int32(TempStringArrayHex[107] + TempStringArrayHex[108], Endian.big);
                    aktuell.SollBestandteil.APP_EngineTorque =
                        Converter.strHex2Int32(TempStringArrayHex[109] + TempStringArrayHex[110], Endian.big);
                    aktuell.SollBestandteil.APP_VehicleSpeed =
                        Converter.strHex2Int32(TempStringArrayHex[111] + TempStringArrayHex[112], Endian.big);

                    // The remaining desired values, 113 to 121, take one element each and are all
                    // passed through their enum conversion helpers.
                    aktuell.SollBestandteil.MC_magnetizationASM =
                        Int2MagnetizationASMType(Converter.strHex2Int32(TempStringArrayHex[113], Endian.big));

                    aktuell.SollBestandteil.MC_limitStatusPWL =
                        Int2LimitStatusPWLType(Converter.strHex2Int32(TempStringArrayHex[114], Endian.big));
                    aktuell.SollBestandteil.MC_limitStatusVTL =
                        Int2LimitStatusVTLType(Converter.strHex2Int32(TempStringArrayHex[115], Endian.big));
                    aktuell.SollBestandteil.MC_limitStatusFTC =
                        Int2LimitStatusFTCType(Converter.strHex2Int32(TempStringArrayHex[116], Endian.big));

                    aktuell.SollBestandteil.MC_DCLC_ES = Int2DCLC_ES_Type(Converter.strHex2Int32(TempStringArrayHex[117], Endian.big));
                    aktuell.SollBestandteil.MC_DCLC_ASM =
                        Int2DCLC_ASM_Type(Converter.strHex2Int32(TempStringArrayHex[118], Endian.big));


                    aktuell.SollBestandteil.MC_stateDeviceManager =
                        Int2StateDeviceManagerType(Converter.strHex2Int32(TempStringArrayHex[119], Endian.big));

                    aktuell.SollBestandteil.MC_stateDeviceES =
                        Int2StateDeviceESType(Converter.strHex2Int32(TempStringArrayHex[120], Endian.big));


                    aktuell.SollBestandteil.MS_stateDeviceASM =
                        Int2StateDeviceASMType(Converter.strHex2Int32(TempStringArrayHex[121], Endian.big));

                    // Reached only when every read in this block succeeded, so a true flag means
                    // all desired fields were set from the input.
                    aktuell.SollBestandteil.DataIsValid = true;

                }
                catch (Exception fehler)
                {
                    // A failure is reported in a modal dialog with message, source and stack
                    // trace, which blocks the parser until the user closes it, before the section
                    // is marked invalid.
                    MessageBox.Show(fehler.Message.ToString() + fehler.Source.ToString() +
                                    fehler.StackTrace.ToString());
                    aktuell.SollBestandteil.DataIsValid = false;
                }
                #endregion
                #endregion

                #region "Kannbestandteile lesen"
                try
                {
                    // The array is sized for 79 values, but the loop below fills only positions 0
                    // to 18; positions 19 to 78 keep the default value 0.
                    aktuell.KannBestandteil.SystemDescription = new int[79];
                    for (int i = 0; i < 19; i++)
                    {
                        // Position i reads element i + 143, so i = 0 reads element 143 and i = 18
                        // reads element 161; elements 122 to 142 are not read by this method.
                        aktuell.KannBestandteil.SystemDescription[i] = Converter.strHex2Int32(TempStringArrayHex[i + 143],
                                                                                              Endian.big);
                    }
                    aktuell.KannBestandteil.DataIsValid = true;
                }
                catch
                {
                    // Unlike the desired block, a failure here is silent and only clears this
                    // section's flag.
                    aktuell.KannBestandteil.DataIsValid = false;
                }
                #endregion

                // The entry as a whole is always marked valid once the mandatory block has been
                // read, so callers must check the desired and optional flags separately.
                aktuell.DataIsValid = true;

                return aktuell;
            }
        }


        #endregion

    }
}
