/*
 * Turns transmission control-unit data into RIOobject reports and compares two such reports.
 * Public entry points take either a file name or file content. ECU data goes through
 * ECUfileManager and is dispatched by its concrete type to a DIWA5, DIWA5H or DIWA3 E310 path,
 * which fills identification data, runtime fields and E300 key figures; BDS data goes through
 * BDSfileManager. Every path ends in CollectE200RuntimeData, which reads E200 counters by fixed
 * index and builds runtime fields 1025 to 1032 plus a chain of E200 key figures, later ones
 * depending on earlier ones. Identification data is copied from service-data strings held in
 * instance fields, so TransformServiceDataSetToInternalVariables must run before those copies.
 * CalculateDifferences subtracts an older report from a newer one, rebuilds rate figures from the
 * count differences and reruns the E200 collection on the subtracted counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Converter = VALLAREX.BasisApplicationLayer.Converter.Converter;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.BDSFile;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.IntelHexFile;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.WELSATRO.SubClasses;

namespace VALLAREX.WELSATRO
{
    /// <summary>
    /// Keeps per-call state in instance fields. The two file managers are replaced on every open,
    /// and the strSD strings are overwritten by each service-data transform. Two calls running at
    /// the same time on one instance would therefore share and overwrite that state, and
    /// identification data could then mix values from different files.
    /// </summary>
    public class WELSATROManager
    {
        #region Private Classes
        /// <summary>
        /// Manager for the ECU source opened most recently. OpenECUFile creates a new one on every
        /// call, picking the one- or two-argument constructor, and then asks it once for the parsed
        /// object that decides which report path runs.
        /// </summary>
        ECUfileManager objECUFileManger;
        /// <summary>
        /// Manager for the BDS source opened most recently. OpenBDSfile creates a new one on every
        /// call and reads the parsed KWP_DIWA3_E200_BDSFile from it straight away.
        /// </summary>
        BDSfileManager objBDSFileManager;

        /// <summary>
        /// Copies the E300 key figures that KeyFigureManager computes from a DIWA5 file into
        /// objRIOdata and sets the validity flags. Figures are taken only when the file's runtime
        /// data is valid and the entry stored under key 0 is valid and has ID 0. GetDIWA5Data reads
        /// the resulting flags to decide whether HeaderParameterAxisCorrectionValue and
        /// HeaderParameterDynamicTireRadius may be passed on to the E200 mileage calculation.
        /// </summary>
        RIOobject GetDIWA5KeyData(KWP_DIWA5_ECUFile ecuFileDataObject, RIOobject objRIOdata)
        {
            // When the runtime data as a whole is invalid, no figure is touched and only the E300
            // flag is cleared; Keydata.DataIsValid keeps whatever value it already had.
            if (ecuFileDataObject.RuntimeData.DataIsValid == true)
            {
                // The key figures depend on the entry under key 0 being valid in its own right,
                // not just the runtime block around it.
                if (ecuFileDataObject.RuntimeData.DataFields[0].DataIsValid == true)
                {
                    // An entry under key 0 carrying any ID other than 0 clears the overall Keydata
                    // flag, but leaves the E300 flag at its previous value.
                    if (ecuFileDataObject.RuntimeData.DataFields[0].ID == 0)
                    {
                        // Created fresh for this call and used only for the single
                        // GetDIWAKeyFigures request that follows.
                        VALLAREX.DiagnosticLayer.RuntimeData.KeyFigureManager objKeyFiguresManager = new VALLAREX.DiagnosticLayer.RuntimeData.KeyFigureManager();

                        // Both the overall result and its E300 part must be valid before anything
                        // is copied. Otherwise the report keeps the figures it already had and
                        // only the flags below change.
                        DIWAKeyFigues keyFigureDataObject = objKeyFiguresManager.GetDIWAKeyFigures(ecuFileDataObject);
                        if ((keyFigureDataObject.DataIsValid == true) && (keyFigureDataObject.E300keyData.DataIsValid == true))
                        {
                            // Assigns each figure individually into the report's existing
                            // E300KeyData rather than replacing that object, so any member not
                            // listed in this block keeps the value it already had.
                            objRIOdata.Keydata.E300KeyData.AverageSpeedForwardEngaged = keyFigureDataObject.E300keyData.AverageSpeedForwardEngaged;
                            objRIOdata.Keydata.E300KeyData.AverageSpeedSORT = keyFigureDataObject.E300keyData.AverageSpeedSORT;
                            objRIOdata.Keydata.E300KeyData.AverageSpeedWithoutStops = keyFigureDataObject.E300keyData.AverageSpeedWithoutStops;
                            objRIOdata.Keydata.E300KeyData.AverageSpeedWithStops = keyFigureDataObject.E300keyData.AverageSpeedWithStops;
                            objRIOdata.Keydata.E300KeyData.AverageTemperatureRetOil = keyFigureDataObject.E300keyData.AverageTemperatureRetOil;
                            objRIOdata.Keydata.E300KeyData.AverageTemperatureTransOil = keyFigureDataObject.E300keyData.AverageTemperatureTransOil;
                            objRIOdata.Keydata.E300KeyData.BlockedBrakePoint = keyFigureDataObject.E300keyData.BlockedBrakePoint;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterAxisCorrectionValue = keyFigureDataObject.E300keyData.HeaderParameterAxisCorrectionValue;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterCorrectionGearTransmissionRatio = keyFigureDataObject.E300keyData.HeaderParameterCorrectionGearTransmissionRatio;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterDynamicTireRadius = keyFigureDataObject.E300keyData.HeaderParameterDynamicTireRadius;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterNumOfOperationCycles = keyFigureDataObject.E300keyData.HeaderParameterNumOfOperationCycles;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterNumOfOperationCyclesHidden = keyFigureDataObject.E300keyData.HeaderParameterNumOfOperationCyclesHidden;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterReasonsForNoConsistence = keyFigureDataObject.E300keyData.HeaderParameterReasonsForNoConsistence;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterReasonsForNoCumulation = keyFigureDataObject.E300keyData.HeaderParameterReasonsForNoCumulation;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterStartAddress = keyFigureDataObject.E300keyData.HeaderParameterStartAddress;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterTimeSlicesOfConsistence = keyFigureDataObject.E300keyData.HeaderParameterTimeSlicesOfConsistence;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterTimeSlicesOfNoCumulation = keyFigureDataObject.E300keyData.HeaderParameterTimeSlicesOfNoCumulation;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterVersionTyp = keyFigureDataObject.E300keyData.HeaderParameterVersionTyp;
                            objRIOdata.Keydata.E300KeyData.Mileage1Gear = keyFigureDataObject.E300keyData.Mileage1Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage2Gear = keyFigureDataObject.E300keyData.Mileage2Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage3Gear = keyFigureDataObject.E300keyData.Mileage3Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage4Gear = keyFigureDataObject.E300keyData.Mileage4Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage5Gear = keyFigureDataObject.E300keyData.Mileage5Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage6Gear = keyFigureDataObject.E300keyData.Mileage6Gear;
                            objRIOdata.Keydata.E300KeyData.NumOfBrakingsPerKm = keyFigureDataObject.E300keyData.NumOfBrakingsPerKm;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts = keyFigureDataObject.E300keyData.NumOfGearShifts;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts1_2 = keyFigureDataObject.E300keyData.NumOfGearShifts1_2;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts2_3 = keyFigureDataObject.E300keyData.NumOfGearShifts2_3;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts3_4 = keyFigureDataObject.E300keyData.NumOfGearShifts3_4;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts4_5 = keyFigureDataObject.E300keyData.NumOfGearShifts4_5;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts5_6 = keyFigureDataObject.E300keyData.NumOfGearShifts5_6;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShiftsPerHour = keyFigureDataObject.E300keyData.NumOfGearShiftsPerHour;
                            objRIOdata.Keydata.E300KeyData.NumOfShiftingsPerKm = keyFigureDataObject.E300keyData.NumOfShiftingsPerKm;
                            objRIOdata.Keydata.E300KeyData.NumOfStopsPerKm = keyFigureDataObject.E300keyData.NumOfStopsPerKm;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime1Gear = keyFigureDataObject.E300keyData.PartOfDriveTime1Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime2Gear = keyFigureDataObject.E300keyData.PartOfDriveTime2Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime3Gear = keyFigureDataObject.E300keyData.PartOfDriveTime3Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime4Gear = keyFigureDataObject.E300keyData.PartOfDriveTime4Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime5Gear = keyFigureDataObject.E300keyData.PartOfDriveTime5Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime6Gear = keyFigureDataObject.E300keyData.PartOfDriveTime6Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfRetarderBraking = keyFigureDataObject.E300keyData.PartOfRetarderBraking;
                            objRIOdata.Keydata.E300KeyData.RatioBrakeTimeToDriveTime = keyFigureDataObject.E300keyData.RatioBrakeTimeToDriveTime;
                            objRIOdata.Keydata.E300KeyData.RatioCruiseTimeToDriveTime = keyFigureDataObject.E300keyData.RatioCruiseTimeToDriveTime;
                            objRIOdata.Keydata.E300KeyData.RatioDriveToStandstillTime = keyFigureDataObject.E300keyData.RatioDriveToStandstillTime;
                            objRIOdata.Keydata.E300KeyData.RatioLoadTimeToDriveTime = keyFigureDataObject.E300keyData.RatioLoadTimeToDriveTime;
                            objRIOdata.Keydata.E300KeyData.RetOilAgingIndex = keyFigureDataObject.E300keyData.RetOilAgingIndex;
                            objRIOdata.Keydata.E300KeyData.RuntimeVersion = keyFigureDataObject.E300keyData.RuntimeVersion;
                            objRIOdata.Keydata.E300KeyData.TotalFuelConsumption = keyFigureDataObject.E300keyData.TotalFuelConsumption;
                            objRIOdata.Keydata.E300KeyData.TotalMileage = keyFigureDataObject.E300keyData.TotalMileage;
                            objRIOdata.Keydata.E300KeyData.TotalTime = keyFigureDataObject.E300keyData.TotalTime;
                            // Marks the copied set valid. This flag, together with the validity of
                            // the two header figures copied above, lets the header values reach
                            // the E200 step.
                            objRIOdata.Keydata.E300KeyData.DataIsValid = true;
                        }
                        else
                        {
                            objRIOdata.Keydata.E300KeyData.DataIsValid = false;
                        }

                        // Mirrors the E300 flag onto the overall Keydata flag. GetDIWA5Data tests
                        // this overall flag first, so an E300 failure here also sends zeros into
                        // the E200 mileage.
                        if (objRIOdata.Keydata.E300KeyData.DataIsValid == true)
                        {
                            objRIOdata.Keydata.DataIsValid = true;
                        }
                        else
                        {
                            objRIOdata.Keydata.DataIsValid = false;
                        }
                    }
                    else
                    {
                        objRIOdata.Keydata.DataIsValid = false;
                    }
                }
                else
                {
                    objRIOdata.Keydata.E300KeyData.DataIsValid = false;
                }
            }
            else
            {
                objRIOdata.Keydata.E300KeyData.DataIsValid = false;
            }
            // Returns the same instance that was passed in, after changing it, so callers may
            // reassign the result or ignore it.
            return objRIOdata;
        }

        /// <summary>
        /// Same gates, copying and flag handling as GetDIWA5KeyData, applied to a DIWA5H file.
        /// KeyFigureManager.GetDIWAKeyFigures is given this file type directly.
        /// </summary>
        RIOobject GetDIWA5HKeyData(KWP_DIWA5H_ECUFile ecuFileDataObject, RIOobject objRIOdata)
        {
            // Invalid runtime data leaves the figures untouched and clears only the E300 flag.
            if (ecuFileDataObject.RuntimeData.DataIsValid == true)
            {
                if (ecuFileDataObject.RuntimeData.DataFields[0].DataIsValid == true)
                {
                    // A key-0 entry whose ID is not 0 clears only the overall Keydata flag.
                    if (ecuFileDataObject.RuntimeData.DataFields[0].ID == 0)
                    {
                        VALLAREX.DiagnosticLayer.RuntimeData.KeyFigureManager objKeyFiguresManager = new VALLAREX.DiagnosticLayer.RuntimeData.KeyFigureManager();

                        DIWAKeyFigues keyFigureDataObject = objKeyFiguresManager.GetDIWAKeyFigures(ecuFileDataObject);
                        // Nothing is copied unless both the manager result and its E300 part
                        // report valid data.
                        if ((keyFigureDataObject.DataIsValid == true) && (keyFigureDataObject.E300keyData.DataIsValid == true))
                        {
                            objRIOdata.Keydata.E300KeyData.AverageSpeedForwardEngaged = keyFigureDataObject.E300keyData.AverageSpeedForwardEngaged;
                            objRIOdata.Keydata.E300KeyData.AverageSpeedSORT = keyFigureDataObject.E300keyData.AverageSpeedSORT;
                            objRIOdata.Keydata.E300KeyData.AverageSpeedWithoutStops = keyFigureDataObject.E300keyData.AverageSpeedWithoutStops;
                            objRIOdata.Keydata.E300KeyData.AverageSpeedWithStops = keyFigureDataObject.E300keyData.AverageSpeedWithStops;
                            objRIOdata.Keydata.E300KeyData.AverageTemperatureRetOil = keyFigureDataObject.E300keyData.AverageTemperatureRetOil;
                            objRIOdata.Keydata.E300KeyData.AverageTemperatureTransOil = keyFigureDataObject.E300keyData.AverageTemperatureTransOil;
                            objRIOdata.Keydata.E300KeyData.BlockedBrakePoint = keyFigureDataObject.E300keyData.BlockedBrakePoint;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterAxisCorrectionValue = keyFigureDataObject.E300keyData.HeaderParameterAxisCorrectionValue;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterCorrectionGearTransmissionRatio = keyFigureDataObject.E300keyData.HeaderParameterCorrectionGearTransmissionRatio;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterDynamicTireRadius = keyFigureDataObject.E300keyData.HeaderParameterDynamicTireRadius;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterNumOfOperationCycles = keyFigureDataObject.E300keyData.HeaderParameterNumOfOperationCycles;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterNumOfOperationCyclesHidden = keyFigureDataObject.E300keyData.HeaderParameterNumOfOperationCyclesHidden;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterReasonsForNoConsistence = keyFigureDataObject.E300keyData.HeaderParameterReasonsForNoConsistence;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterReasonsForNoCumulation = keyFigureDataObject.E300keyData.HeaderParameterReasonsForNoCumulation;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterStartAddress = keyFigureDataObject.E300keyData.HeaderParameterStartAddress;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterTimeSlicesOfConsistence = keyFigureDataObject.E300keyData.HeaderParameterTimeSlicesOfConsistence;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterTimeSlicesOfNoCumulation = keyFigureDataObject.E300keyData.HeaderParameterTimeSlicesOfNoCumulation;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterVersionTyp = keyFigureDataObject.E300keyData.HeaderParameterVersionTyp;
                            objRIOdata.Keydata.E300KeyData.Mileage1Gear = keyFigureDataObject.E300keyData.Mileage1Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage2Gear = keyFigureDataObject.E300keyData.Mileage2Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage3Gear = keyFigureDataObject.E300keyData.Mileage3Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage4Gear = keyFigureDataObject.E300keyData.Mileage4Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage5Gear = keyFigureDataObject.E300keyData.Mileage5Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage6Gear = keyFigureDataObject.E300keyData.Mileage6Gear;
                            objRIOdata.Keydata.E300KeyData.NumOfBrakingsPerKm = keyFigureDataObject.E300keyData.NumOfBrakingsPerKm;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts = keyFigureDataObject.E300keyData.NumOfGearShifts;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts1_2 = keyFigureDataObject.E300keyData.NumOfGearShifts1_2;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts2_3 = keyFigureDataObject.E300keyData.NumOfGearShifts2_3;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts3_4 = keyFigureDataObject.E300keyData.NumOfGearShifts3_4;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts4_5 = keyFigureDataObject.E300keyData.NumOfGearShifts4_5;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts5_6 = keyFigureDataObject.E300keyData.NumOfGearShifts5_6;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShiftsPerHour = keyFigureDataObject.E300keyData.NumOfGearShiftsPerHour;
                            objRIOdata.Keydata.E300KeyData.NumOfShiftingsPerKm = keyFigureDataObject.E300keyData.NumOfShiftingsPerKm;
                            objRIOdata.Keydata.E300KeyData.NumOfStopsPerKm = keyFigureDataObject.E300keyData.NumOfStopsPerKm;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime1Gear = keyFigureDataObject.E300keyData.PartOfDriveTime1Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime2Gear = keyFigureDataObject.E300keyData.PartOfDriveTime2Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime3Gear = keyFigureDataObject.E300keyData.PartOfDriveTime3Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime4Gear = keyFigureDataObject.E300keyData.PartOfDriveTime4Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime5Gear = keyFigureDataObject.E300keyData.PartOfDriveTime5Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime6Gear = keyFigureDataObject.E300keyData.PartOfDriveTime6Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfRetarderBraking = keyFigureDataObject.E300keyData.PartOfRetarderBraking;
                            objRIOdata.Keydata.E300KeyData.RatioBrakeTimeToDriveTime = keyFigureDataObject.E300keyData.RatioBrakeTimeToDriveTime;
                            objRIOdata.Keydata.E300KeyData.RatioCruiseTimeToDriveTime = keyFigureDataObject.E300keyData.RatioCruiseTimeToDriveTime;
                            objRIOdata.Keydata.E300KeyData.RatioDriveToStandstillTime = keyFigureDataObject.E300keyData.RatioDriveToStandstillTime;
                            objRIOdata.Keydata.E300KeyData.RatioLoadTimeToDriveTime = keyFigureDataObject.E300keyData.RatioLoadTimeToDriveTime;
                            objRIOdata.Keydata.E300KeyData.RetOilAgingIndex = keyFigureDataObject.E300keyData.RetOilAgingIndex;
                            objRIOdata.Keydata.E300KeyData.RuntimeVersion = keyFigureDataObject.E300keyData.RuntimeVersion;
                            objRIOdata.Keydata.E300KeyData.TotalFuelConsumption = keyFigureDataObject.E300keyData.TotalFuelConsumption;
                            objRIOdata.Keydata.E300KeyData.TotalMileage = keyFigureDataObject.E300keyData.TotalMileage;
                            objRIOdata.Keydata.E300KeyData.TotalTime = keyFigureDataObject.E300keyData.TotalTime;
                            // Flags the copied figures valid so that GetDIWA5HData may pass the
                            // header parameters on to the E200 collection.
                            objRIOdata.Keydata.E300KeyData.DataIsValid = true;
                        }
                        else
                        {
                            objRIOdata.Keydata.E300KeyData.DataIsValid = false;
                        }

                        // The overall Keydata flag follows the E300 flag, which GetDIWA5HData
                        // checks first.
                        if (objRIOdata.Keydata.E300KeyData.DataIsValid == true)
                        {
                            objRIOdata.Keydata.DataIsValid = true;
                        }
                        else
                        {
                            objRIOdata.Keydata.DataIsValid = false;
                        }
                    }
                    else
                    {
                        objRIOdata.Keydata.DataIsValid = false;
                    }
                }
                else
                {
                    objRIOdata.Keydata.E300KeyData.DataIsValid = false;
                }
            }
            else
            {
                objRIOdata.Keydata.E300KeyData.DataIsValid = false;
            }
            return objRIOdata;
        }

        /// <summary>
        /// Same gates, copying and flag handling as GetDIWA5KeyData, applied to a DIWA3 E310 file.
        /// The E310 figures are stored in the same E300KeyData structure, so the later difference
        /// code treats all three file types alike.
        /// </summary>
        RIOobject GetDIWA3E310KeyData(KWP_DIWA3_E310_ECUFile ecuFileDataObject, RIOobject objRIOdata)
        {
            // Invalid runtime data leaves the figures as they were and only clears the E300 flag.
            if (ecuFileDataObject.RuntimeData.DataIsValid == true)
            {
                if (ecuFileDataObject.RuntimeData.DataFields[0].DataIsValid == true)
                {
                    // The entry under key 0 must carry ID 0; any other ID clears the overall flag
                    // only.
                    if (ecuFileDataObject.RuntimeData.DataFields[0].ID == 0)
                    {
                        VALLAREX.DiagnosticLayer.RuntimeData.KeyFigureManager objKeyFiguresManager = new VALLAREX.DiagnosticLayer.RuntimeData.KeyFigureManager();

                        DIWAKeyFigues keyFigureDataObject = objKeyFiguresManager.GetDIWAKeyFigures(ecuFileDataObject);
                        // Copying happens only when both the result and its E300 part are valid.
                        if ((keyFigureDataObject.DataIsValid == true) && (keyFigureDataObject.E300keyData.DataIsValid == true))
                        {
                            objRIOdata.Keydata.E300KeyData.AverageSpeedForwardEngaged = keyFigureDataObject.E300keyData.AverageSpeedForwardEngaged;
                            objRIOdata.Keydata.E300KeyData.AverageSpeedSORT = keyFigureDataObject.E300keyData.AverageSpeedSORT;
                            objRIOdata.Keydata.E300KeyData.AverageSpeedWithoutStops = keyFigureDataObject.E300keyData.AverageSpeedWithoutStops;
                            objRIOdata.Keydata.E300KeyData.AverageSpeedWithStops = keyFigureDataObject.E300keyData.AverageSpeedWithStops;
                            objRIOdata.Keydata.E300KeyData.AverageTemperatureRetOil = keyFigureDataObject.E300keyData.AverageTemperatureRetOil;
                            objRIOdata.Keydata.E300KeyData.AverageTemperatureTransOil = keyFigureDataObject.E300keyData.AverageTemperatureTransOil;
                            objRIOdata.Keydata.E300KeyData.BlockedBrakePoint = keyFigureDataObject.E300keyData.BlockedBrakePoint;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterAxisCorrectionValue = keyFigureDataObject.E300keyData.HeaderParameterAxisCorrectionValue;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterCorrectionGearTransmissionRatio = keyFigureDataObject.E300keyData.HeaderParameterCorrectionGearTransmissionRatio;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterDynamicTireRadius = keyFigureDataObject.E300keyData.HeaderParameterDynamicTireRadius;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterNumOfOperationCycles = keyFigureDataObject.E300keyData.HeaderParameterNumOfOperationCycles;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterNumOfOperationCyclesHidden = keyFigureDataObject.E300keyData.HeaderParameterNumOfOperationCyclesHidden;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterReasonsForNoConsistence = keyFigureDataObject.E300keyData.HeaderParameterReasonsForNoConsistence;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterReasonsForNoCumulation = keyFigureDataObject.E300keyData.HeaderParameterReasonsForNoCumulation;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterStartAddress = keyFigureDataObject.E300keyData.HeaderParameterStartAddress;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterTimeSlicesOfConsistence = keyFigureDataObject.E300keyData.HeaderParameterTimeSlicesOfConsistence;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterTimeSlicesOfNoCumulation = keyFigureDataObject.E300keyData.HeaderParameterTimeSlicesOfNoCumulation;
                            objRIOdata.Keydata.E300KeyData.HeaderParameterVersionTyp = keyFigureDataObject.E300keyData.HeaderParameterVersionTyp;
                            objRIOdata.Keydata.E300KeyData.Mileage1Gear = keyFigureDataObject.E300keyData.Mileage1Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage2Gear = keyFigureDataObject.E300keyData.Mileage2Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage3Gear = keyFigureDataObject.E300keyData.Mileage3Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage4Gear = keyFigureDataObject.E300keyData.Mileage4Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage5Gear = keyFigureDataObject.E300keyData.Mileage5Gear;
                            objRIOdata.Keydata.E300KeyData.Mileage6Gear = keyFigureDataObject.E300keyData.Mileage6Gear;
                            objRIOdata.Keydata.E300KeyData.NumOfBrakingsPerKm = keyFigureDataObject.E300keyData.NumOfBrakingsPerKm;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts = keyFigureDataObject.E300keyData.NumOfGearShifts;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts1_2 = keyFigureDataObject.E300keyData.NumOfGearShifts1_2;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts2_3 = keyFigureDataObject.E300keyData.NumOfGearShifts2_3;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts3_4 = keyFigureDataObject.E300keyData.NumOfGearShifts3_4;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts4_5 = keyFigureDataObject.E300keyData.NumOfGearShifts4_5;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShifts5_6 = keyFigureDataObject.E300keyData.NumOfGearShifts5_6;
                            objRIOdata.Keydata.E300KeyData.NumOfGearShiftsPerHour = keyFigureDataObject.E300keyData.NumOfGearShiftsPerHour;
                            objRIOdata.Keydata.E300KeyData.NumOfShiftingsPerKm = keyFigureDataObject.E300keyData.NumOfShiftingsPerKm;
                            objRIOdata.Keydata.E300KeyData.NumOfStopsPerKm = keyFigureDataObject.E300keyData.NumOfStopsPerKm;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime1Gear = keyFigureDataObject.E300keyData.PartOfDriveTime1Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime2Gear = keyFigureDataObject.E300keyData.PartOfDriveTime2Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime3Gear = keyFigureDataObject.E300keyData.PartOfDriveTime3Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime4Gear = keyFigureDataObject.E300keyData.PartOfDriveTime4Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime5Gear = keyFigureDataObject.E300keyData.PartOfDriveTime5Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfDriveTime6Gear = keyFigureDataObject.E300keyData.PartOfDriveTime6Gear;
                            objRIOdata.Keydata.E300KeyData.PartOfRetarderBraking = keyFigureDataObject.E300keyData.PartOfRetarderBraking;
                            objRIOdata.Keydata.E300KeyData.RatioBrakeTimeToDriveTime = keyFigureDataObject.E300keyData.RatioBrakeTimeToDriveTime;
                            objRIOdata.Keydata.E300KeyData.RatioCruiseTimeToDriveTime = keyFigureDataObject.E300keyData.RatioCruiseTimeToDriveTime;
                            objRIOdata.Keydata.E300KeyData.RatioDriveToStandstillTime = keyFigureDataObject.E300keyData.RatioDriveToStandstillTime;
                            objRIOdata.Keydata.E300KeyData.RatioLoadTimeToDriveTime = keyFigureDataObject.E300keyData.RatioLoadTimeToDriveTime;
                            objRIOdata.Keydata.E300KeyData.RetOilAgingIndex = keyFigureDataObject.E300keyData.RetOilAgingIndex;
                            objRIOdata.Keydata.E300KeyData.RuntimeVersion = keyFigureDataObject.E300keyData.RuntimeVersion;
                            objRIOdata.Keydata.E300KeyData.TotalFuelConsumption = keyFigureDataObject.E300keyData.TotalFuelConsumption;
                            objRIOdata.Keydata.E300KeyData.TotalMileage = keyFigureDataObject.E300keyData.TotalMileage;
                            objRIOdata.Keydata.E300KeyData.TotalTime = keyFigureDataObject.E300keyData.TotalTime;
                            // Marks the copied figures valid, which lets GetDIWA3E310Data use the
                            // header values for the E200 mileage.
                            objRIOdata.Keydata.E300KeyData.DataIsValid = true;
                        }
                        else
                        {
                            objRIOdata.Keydata.E300KeyData.DataIsValid = false;
                        }

                        // Propagates the E300 flag to the overall Keydata flag.
                        if (objRIOdata.Keydata.E300KeyData.DataIsValid == true)
                        {
                            objRIOdata.Keydata.DataIsValid = true;
                        }
                        else
                        {
                            objRIOdata.Keydata.DataIsValid = false;
                        }
                    }
                    else
                    {
                        objRIOdata.Keydata.DataIsValid = false;
                    }
                }
                else
                {
                    objRIOdata.Keydata.E300KeyData.DataIsValid = false;
                }
            }
            else
            {
                objRIOdata.Keydata.E300KeyData.DataIsValid = false;
            }
            return objRIOdata;
        }

        /// <summary>
        /// Resets every service-data string to Constants.strNotAvailable and then fills them from
        /// the decoded service entries, routing each entry first by its group and then by its
        /// field. The reset comes first so that values from a file read earlier never carry over
        /// into the next report. Any string whose entry is missing stays at the not-available
        /// marker, and that marker is what the identification builders then copy.
        /// </summary>
        void TransformServiceDataSetToInternalVariables(VALLAREX.DiagnosticLayer.IntelHexFile.ServiceData ServiceRawData)
        {
            {
                // Reset of every strSD field. These fields are the only path by which decoded
                // service data reaches the three identification builders, which read them right
                // after this method returns.
                this.strSDVehicleManufacturer = Constants.strNotAvailable;
                this.strSDVehicleTypeDesignation = Constants.strNotAvailable;
                this.strSDVehicleModel = Constants.strNotAvailable;
                this.strSDVehicleChassisNumber = Constants.strNotAvailable;
                this.strSDVehicleVIN = Constants.strNotAvailable;
                this.strSDVehicleBusNumber = Constants.strNotAvailable;
                this.strSDVehicleCommissioningDate = Constants.strNotAvailable;
                this.strSDVehicleCurbWeigth = Constants.strNotAvailable;
                this.strSDVehicleMaximumSpeed = Constants.strNotAvailable;
                this.strSDVehicleApplication = Constants.strNotAvailable;
                this.strSDVehicleTopography = Constants.strNotAvailable;
                this.strSDVehicleTyreType = Constants.strNotAvailable;
                this.strSDVehicleAxleRatio = Constants.strNotAvailable;
                this.strSDEngineManufacturer = Constants.strNotAvailable;
                this.strSDEngineTypeDesignation = Constants.strNotAvailable;
                this.strSDEngineMaxTorque = Constants.strNotAvailable;
                this.strSDEnginePower = Constants.strNotAvailable;
                this.strSDEngineNominalSpeed = Constants.strNotAvailable;
                this.strSDEngineCubicCapacity = Constants.strNotAvailable;
                this.strSDEngineCylinderNumber = Constants.strNotAvailable;
                this.strSDEngineExhaustStandard = Constants.strNotAvailable;
                this.strSDTransmissionSerialNumber = Constants.strNotAvailable;
                this.strSDTransmissionType = Constants.strNotAvailable;
                this.strSDTransmissionModel = Constants.strNotAvailable;
                this.strSDTransmissionTypeText = Constants.strNotAvailable;
                this.strSDTransmissionVersion = Constants.strNotAvailable;
                this.strSDTransmissionOilManufacturerNormal = Constants.strNotAvailable;
                this.strSDTransmissionOiltypeNormal = Constants.strNotAvailable;
                this.strSDTransmissionOilManufacturerLong = Constants.strNotAvailable;
                this.strSDTransmissionOilTypLong = Constants.strNotAvailable;
                this.strSDCustomer = Constants.strNotAvailable;
                this.strSDCustomerCountry = Constants.strNotAvailable;
                this.strSDCustomerTown = Constants.strNotAvailable;
                this.strSDCustomerContact = Constants.strNotAvailable;
                this.strSDCustomerPhone = Constants.strNotAvailable;
                this.strSDCustomerMail = Constants.strNotAvailable;
                this.strSDCustomerBusNumber = Constants.strNotAvailable;
                this.strSDCustomerDepot = Constants.strNotAvailable;
                this.strSDCustomerRegistrationNumber = Constants.strNotAvailable;
                this.strSDCustomerWarrantyCode = Constants.strNotAvailable;
                this.strSDServiceProvider = Constants.strNotAvailable;
                this.strSDServiceEditor = Constants.strNotAvailable;
                this.strSDServicePhone = Constants.strNotAvailable;
                this.strSDServiceMail = Constants.strNotAvailable;
                this.strSDServiceInstallECU = Constants.strNotAvailable;
                this.strSDServiceInstallPlug = Constants.strNotAvailable;
                this.strSDServiceComment = Constants.strNotAvailable;
                this.strSDServiceGPRSNr = Constants.strNotAvailable;
                // When the decoded data is not OK, the method returns here and leaves every string
                // at the not-available marker.
                if (ServiceRawData.DataIsOk != true)
                {
                    return;
                }
                // Working copies of the current entry's value, group and field, reassigned on
                // every pass of the loop.
                String strValue = "";
                VALLAREX.DiagnosticLayer.ServiceData.ServiceGroups ServiceGroup = VALLAREX.DiagnosticLayer.ServiceData.ServiceGroups.Unknown;
                VALLAREX.DiagnosticLayer.ServiceData.ServiceFields ServiceField = VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.Unknown;
                // Entries are handled in array order, so when the same group and field occur
                // twice, the later value overwrites the earlier one.
                for (int i = 0; i < ServiceRawData.Entries.Length; i++)
                {
                    strValue = ServiceRawData.Entries[i].Value;
                    ServiceGroup = ServiceRawData.Entries[i].Group;
                    ServiceField = ServiceRawData.Entries[i].Field;
                    // An entry is stored only when its group and its field both match a case. A
                    // field filed under another group, or any group not listed here, is silently
                    // ignored.
                    switch (ServiceGroup)
                    {
                        // Customer group: name, bus and registration numbers, contact details,
                        // depot, town, country and warranty code.
                        case VALLAREX.DiagnosticLayer.ServiceData.ServiceGroups.Customer:
                            switch (ServiceField)
                            {
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.Customer:
                                    this.strSDCustomer = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.CustomerBusNr:
                                    this.strSDCustomerBusNumber = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.CustomerContact:
                                    this.strSDCustomerContact = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.CustomerCountry:
                                    this.strSDCustomerCountry = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.CustomerDepot:
                                    this.strSDCustomerDepot = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.CustomerMail:
                                    this.strSDCustomerMail = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.CustomerPhone:
                                    this.strSDCustomerPhone = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.CustomerRegistrationNr:
                                    this.strSDCustomerRegistrationNumber = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.CustomerTown:
                                    this.strSDCustomerTown = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.CustomerWarrantyCode:
                                    this.strSDCustomerWarrantyCode = strValue;
                                    break;
                            }
                            break;
                        // Engine group: capacity, exhaust standard, manufacturer, torque, nominal
                        // speed, cylinder count, power and type designation.
                        case VALLAREX.DiagnosticLayer.ServiceData.ServiceGroups.Engine:
                            switch (ServiceField)
                            {
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.EngineCubicCapacity:
                                    this.strSDEngineCubicCapacity = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.EngineExhaustEmissionStandard:
                                    this.strSDEngineExhaustStandard = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.EngineManufacturer:
                                    this.strSDEngineManufacturer = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.EngineMaxTorque:
                                    this.strSDEngineMaxTorque = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.EngineNominalSpeed:
                                    this.strSDEngineNominalSpeed = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.EngineNrOfCylinders:
                                    this.strSDEngineCylinderNumber = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.EnginePower:
                                    this.strSDEnginePower = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.EngineTypeDesignation:
                                    this.strSDEngineTypeDesignation = strValue;
                                    break;
                            }
                            break;
                        // Service group: provider, editor, phone, mail, the two installation
                        // locations and the modem entry.
                        case VALLAREX.DiagnosticLayer.ServiceData.ServiceGroups.Service:
                            switch (ServiceField)
                            {
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.ServiceEditor:
                                    this.strSDServiceEditor = strValue;
                                    break;
                                // The control-unit location goes to strSDServiceInstallECU and the
                                // diagnostic-connector location to strSDServiceInstallPlug. The
                                // identification builders later copy these into the ECU and OBD
                                // installation-location properties.
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.ServiceLocationOfControlUnit:
                                    this.strSDServiceInstallECU = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.ServiceLocationOfDiagnosticTermir:
                                    this.strSDServiceInstallPlug = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.ServiceMail:
                                    this.strSDServiceMail = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.ServicePhone:
                                    this.strSDServicePhone = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.ServiceProvider:
                                    this.strSDServiceProvider = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.ServiceGPRSModem:
                                    strSDServiceGPRSNr = strValue;
                                    break;
                            }
                            break;
                        // Comments have their own group containing a single field.
                        case VALLAREX.DiagnosticLayer.ServiceData.ServiceGroups.ServiceComment:
                            switch (ServiceField)
                            {
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.ServiceComment:
                                    this.strSDServiceComment = strValue;
                                    break;
                            }
                            break;
                        // Transmission group: model, serial number, type, type text, version and
                        // the normal and long oil manufacturer and type entries.
                        case VALLAREX.DiagnosticLayer.ServiceData.ServiceGroups.Transmission:
                            switch (ServiceField)
                            {
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.TransmissionModel:
                                    this.strSDTransmissionModel = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.TransmissionOilManufacturerLong:
                                    this.strSDTransmissionOilManufacturerLong = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.TransmissionOilManufacturerNormal:
                                    this.strSDTransmissionOilManufacturerNormal = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.TransmissionOilTypeLong:
                                    this.strSDTransmissionOilTypLong = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.TransmissionOilTypeNormal:
                                    this.strSDTransmissionOiltypeNormal = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.TransmissionSerialNr:
                                    this.strSDTransmissionSerialNumber = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.TransmissionType:
                                    this.strSDTransmissionType = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.TransmissionTypeText:
                                    this.strSDTransmissionTypeText = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.TransmissionVersion:
                                    this.strSDTransmissionVersion = strValue;
                                    break;
                            }
                            break;
                        // Vehicle group: application, axle ratio, bus and chassis numbers,
                        // commissioning date, curb weight, manufacturer, maximum speed, model,
                        // topography, type designation, tyre type and VIN.
                        case VALLAREX.DiagnosticLayer.ServiceData.ServiceGroups.Vehicle:
                            switch (ServiceField)
                            {
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.VehicleApplication:
                                    this.strSDVehicleApplication = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.VehicleAxleRatio:
                                    this.strSDVehicleAxleRatio = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.VehicleBusNr:
                                    this.strSDVehicleBusNumber = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.VehicleChassisNr:
                                    this.strSDVehicleChassisNumber = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.VehicleCommissioningDate:
                                    this.strSDVehicleCommissioningDate = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.VehicleCurbWeight:
                                    this.strSDVehicleCurbWeigth = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.VehicleManufacturer:
                                    this.strSDVehicleManufacturer = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.VehicleMaximumSpeed:
                                    this.strSDVehicleMaximumSpeed = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.VehicleModel:
                                    this.strSDVehicleModel = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.VehicleTopography:
                                    this.strSDVehicleTopography = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.VehicleTypeDesignation:
                                    this.strSDVehicleTypeDesignation = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.VehicleTyreType:
                                    this.strSDVehicleTyreType = strValue;
                                    break;
                                case VALLAREX.DiagnosticLayer.ServiceData.ServiceFields.VehicleVIN:
                                    this.strSDVehicleVIN = strValue;
                                    break;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills IdentificationData from a DIWA5 file's identification block and its service data.
        /// The raw service data is decoded by ServiceDataManager, converted by
        /// IntelHexFile.Converter.ToServiceData and spread into the strSD fields, which are then
        /// copied property by property. The decoding must finish before the copies, because every
        /// customer, engine, service and vehicle property reads those fields.
        /// </summary>
        RIOobject GetDIWA5IdentificationData(KWP_DIWA5_ECUFile ecuFileDataObject, RIOobject objRIOdata)
        {
            // Both the file and its service data must be valid. Otherwise IdentificationData is
            // left exactly as it was, including its DataIsValid flag, and the strSD fields keep
            // the values from the previous transform.
            if ((ecuFileDataObject.DataIsValid == true) && (ecuFileDataObject.ServiceData.DataIsValid == true))
            {
                VALLAREX.DiagnosticLayer.ServiceData.ServiceDataManager objServiceDataManager = new VALLAREX.DiagnosticLayer.ServiceData.ServiceDataManager();

                // Runs the decode chain and fills the strSD fields; it must stay ahead of the
                // copies below.
                TransformServiceDataSetToInternalVariables(VALLAREX.DiagnosticLayer.IntelHexFile.Converter.ToServiceData(objServiceDataManager.GetServiceData(ecuFileDataObject.ServiceData.ServiceData)));
                
                // TheDate records when this processing ran, while DateOFUpload is taken from the
                // file itself.
                objRIOdata.IdentificationData.TheDate = DateTime.Now;
                objRIOdata.IdentificationData.DateOFUpload = ecuFileDataObject.DateTime;
                objRIOdata.IdentificationData.Filename = ecuFileDataObject.BasicFilename;
                objRIOdata.IdentificationData.HardwareTyp = ecuFileDataObject.HardwareTyp;
                objRIOdata.IdentificationData.ECUHardwareDescription = ecuFileDataObject.IdentificationData.HardwareVersion;
                // ECUSerialNumber takes the HardwareOEM value, and TansmissionSerialNumber takes
                // the ComponentTotalControlSerialNr value.
                objRIOdata.IdentificationData.ECUSerialNumber = ecuFileDataObject.IdentificationData.HardwareOEM;
                objRIOdata.IdentificationData.ECUSoftwareVersion = ecuFileDataObject.IdentificationData.SoftwareVersion;
                objRIOdata.IdentificationData.TansmissionSerialNumber = ecuFileDataObject.IdentificationData.ComponentTotalControlSerialNr;
                objRIOdata.IdentificationData.TotalControlSystem = ecuFileDataObject.IdentificationData.TotalControlVersion;

                // From here on every value comes from the service-data strings. Any entry the file
                // did not provide reads as Constants.strNotAvailable.
                objRIOdata.IdentificationData.BusNumber = strSDCustomerBusNumber;
                objRIOdata.IdentificationData.Customer = strSDCustomer;
                objRIOdata.IdentificationData.CustomerCity = strSDCustomerTown;
                objRIOdata.IdentificationData.CustomerContact = strSDCustomerContact;
                objRIOdata.IdentificationData.CustomerCountry = strSDCustomerCountry;
                objRIOdata.IdentificationData.CustomerDepot = strSDCustomerDepot;
                objRIOdata.IdentificationData.CustomerEMail = strSDCustomerMail;
                objRIOdata.IdentificationData.CustomerPhone = strSDCustomerPhone;
                objRIOdata.IdentificationData.CustomerRegistrationNumber = strSDCustomerRegistrationNumber;
                objRIOdata.IdentificationData.CustomerWarrantyCode = strSDCustomerWarrantyCode;
                objRIOdata.IdentificationData.EngineCubicCapacity = strSDEngineCubicCapacity;
                objRIOdata.IdentificationData.EngineExhaustEmissionStandard = strSDEngineExhaustStandard;
                objRIOdata.IdentificationData.EngineManufacturer = strSDEngineManufacturer;
                objRIOdata.IdentificationData.EngineMaxTorque = strSDEngineMaxTorque;
                objRIOdata.IdentificationData.EngineNominalSpeed = strSDEngineNominalSpeed;
                objRIOdata.IdentificationData.EngineNumberOfCyclinders = strSDEngineCylinderNumber;
                objRIOdata.IdentificationData.EnginePower = strSDEnginePower;
                objRIOdata.IdentificationData.EngineType = strSDEngineTypeDesignation;
                // The service-provider entry feeds MarketingCompany, while ServiceProvider further
                // down is filled from the editor entry.
                objRIOdata.IdentificationData.MarketingCompany = strSDServiceProvider;
                objRIOdata.IdentificationData.OilManufacturer = strSDTransmissionOilManufacturerNormal;
                objRIOdata.IdentificationData.OilType = strSDTransmissionOiltypeNormal;
                objRIOdata.IdentificationData.ServiceComment = strSDServiceComment;
                objRIOdata.IdentificationData.ServiceEMail = strSDServiceMail;
                objRIOdata.IdentificationData.ServiceInstallationLocationECU = strSDServiceInstallECU;
                objRIOdata.IdentificationData.ServiceInstallationLocationOBD = strSDServiceInstallPlug;
                objRIOdata.IdentificationData.ServiceProvider = strSDServiceEditor;
                objRIOdata.IdentificationData.ServiceTelefon = strSDServicePhone;
                objRIOdata.IdentificationData.Topography = strSDVehicleTopography;
                // Generation and gear count are fixed literals for this file type and are not read
                // from the file.
                objRIOdata.IdentificationData.TransmissionGeneration = "DIWA.5";
                objRIOdata.IdentificationData.TransmissionNumberOfGears = "4";
                // Type and type text are joined without a separator. If neither was provided, the
                // not-available marker appears twice in a row.
                objRIOdata.IdentificationData.TransmissionType = strSDTransmissionType + strSDTransmissionTypeText;
                objRIOdata.IdentificationData.TransmissionVersion = strSDTransmissionVersion;
                objRIOdata.IdentificationData.VehicleApplication = strSDVehicleApplication;
                objRIOdata.IdentificationData.VehicleCommisioningDate = strSDVehicleCommissioningDate;
                objRIOdata.IdentificationData.VehicleIdentificationNumber = strSDVehicleVIN;
                objRIOdata.IdentificationData.VehicleManufacturer = strSDVehicleManufacturer;
                objRIOdata.IdentificationData.VehicleMaximumSpeed = strSDVehicleMaximumSpeed;
                objRIOdata.IdentificationData.VehicleModel = strSDVehicleModel;
                objRIOdata.IdentificationData.VehicleTyp = strSDVehicleTypeDesignation;
                objRIOdata.IdentificationData.VehicleTyreTyp = strSDVehicleTyreType;
                // VehilceGrossWeight is filled from the curb-weight service entry.
                objRIOdata.IdentificationData.VehilceGrossWeight = strSDVehicleCurbWeigth;
                // Set only on the success path, so an invalid file leaves the identification flag
                // at its default.
                objRIOdata.IdentificationData.DataIsValid = true;
            }
            return objRIOdata;
        }

        /// <summary>
        /// Same steps as GetDIWA5IdentificationData for a DIWA5H file. Only the generation literal
        /// differs, and the gear count is set to the same fixed value.
        /// </summary>
        RIOobject GetDIWA5HIdentificationData(KWP_DIWA5H_ECUFile ecuFileDataObject, RIOobject objRIOdata)
        {
            // An invalid file or invalid service data leaves IdentificationData and its flag
            // untouched.
            if ((ecuFileDataObject.DataIsValid == true) && (ecuFileDataObject.ServiceData.DataIsValid == true))
            {
                VALLAREX.DiagnosticLayer.ServiceData.ServiceDataManager objServiceDataManager = new VALLAREX.DiagnosticLayer.ServiceData.ServiceDataManager();

                // Fills the strSD fields that the copies below read, so it must run first.
                TransformServiceDataSetToInternalVariables(VALLAREX.DiagnosticLayer.IntelHexFile.Converter.ToServiceData(objServiceDataManager.GetServiceData(ecuFileDataObject.ServiceData.ServiceData)));
                
                objRIOdata.IdentificationData.TheDate = DateTime.Now;
                objRIOdata.IdentificationData.DateOFUpload = ecuFileDataObject.DateTime;
                objRIOdata.IdentificationData.Filename = ecuFileDataObject.BasicFilename;
                objRIOdata.IdentificationData.HardwareTyp = ecuFileDataObject.HardwareTyp;
                objRIOdata.IdentificationData.ECUHardwareDescription = ecuFileDataObject.IdentificationData.HardwareVersion;
                objRIOdata.IdentificationData.ECUSerialNumber = ecuFileDataObject.IdentificationData.HardwareOEM;
                objRIOdata.IdentificationData.ECUSoftwareVersion = ecuFileDataObject.IdentificationData.SoftwareVersion;
                objRIOdata.IdentificationData.TansmissionSerialNumber = ecuFileDataObject.IdentificationData.ComponentTotalControlSerialNr;
                objRIOdata.IdentificationData.TotalControlSystem = ecuFileDataObject.IdentificationData.TotalControlVersion;

                objRIOdata.IdentificationData.BusNumber = strSDCustomerBusNumber;
                objRIOdata.IdentificationData.Customer = strSDCustomer;
                objRIOdata.IdentificationData.CustomerCity = strSDCustomerTown;
                objRIOdata.IdentificationData.CustomerContact = strSDCustomerContact;
                objRIOdata.IdentificationData.CustomerCountry = strSDCustomerCountry;
                objRIOdata.IdentificationData.CustomerDepot = strSDCustomerDepot;
                objRIOdata.IdentificationData.CustomerEMail = strSDCustomerMail;
                objRIOdata.IdentificationData.CustomerPhone = strSDCustomerPhone;
                objRIOdata.IdentificationData.CustomerRegistrationNumber = strSDCustomerRegistrationNumber;
                objRIOdata.IdentificationData.CustomerWarrantyCode = strSDCustomerWarrantyCode;
                objRIOdata.IdentificationData.EngineCubicCapacity = strSDEngineCubicCapacity;
                objRIOdata.IdentificationData.EngineExhaustEmissionStandard = strSDEngineExhaustStandard;
                objRIOdata.IdentificationData.EngineManufacturer = strSDEngineManufacturer;
                objRIOdata.IdentificationData.EngineMaxTorque = strSDEngineMaxTorque;
                objRIOdata.IdentificationData.EngineNominalSpeed = strSDEngineNominalSpeed;
                objRIOdata.IdentificationData.EngineNumberOfCyclinders = strSDEngineCylinderNumber;
                objRIOdata.IdentificationData.EnginePower = strSDEnginePower;
                objRIOdata.IdentificationData.EngineType = strSDEngineTypeDesignation;
                objRIOdata.IdentificationData.MarketingCompany = strSDServiceProvider;
                objRIOdata.IdentificationData.OilManufacturer = strSDTransmissionOilManufacturerNormal;
                objRIOdata.IdentificationData.OilType = strSDTransmissionOiltypeNormal;
                objRIOdata.IdentificationData.ServiceComment = strSDServiceComment;
                objRIOdata.IdentificationData.ServiceEMail = strSDServiceMail;
                objRIOdata.IdentificationData.ServiceInstallationLocationECU = strSDServiceInstallECU;
                objRIOdata.IdentificationData.ServiceInstallationLocationOBD = strSDServiceInstallPlug;
                objRIOdata.IdentificationData.ServiceProvider = strSDServiceEditor;
                objRIOdata.IdentificationData.ServiceTelefon = strSDServicePhone;
                objRIOdata.IdentificationData.Topography = strSDVehicleTopography;
                // Fixed generation text for this file type; the gear count on the next line is a
                // literal too.
                objRIOdata.IdentificationData.TransmissionGeneration = "DIWAhybrid";
                objRIOdata.IdentificationData.TransmissionNumberOfGears = "4";
                // Type and type text are concatenated without a separator.
                objRIOdata.IdentificationData.TransmissionType = strSDTransmissionType + strSDTransmissionTypeText;
                objRIOdata.IdentificationData.TransmissionVersion = strSDTransmissionVersion;
                objRIOdata.IdentificationData.VehicleApplication = strSDVehicleApplication;
                objRIOdata.IdentificationData.VehicleCommisioningDate = strSDVehicleCommissioningDate;
                objRIOdata.IdentificationData.VehicleIdentificationNumber = strSDVehicleVIN;
                objRIOdata.IdentificationData.VehicleManufacturer = strSDVehicleManufacturer;
                objRIOdata.IdentificationData.VehicleMaximumSpeed = strSDVehicleMaximumSpeed;
                objRIOdata.IdentificationData.VehicleModel = strSDVehicleModel;
                objRIOdata.IdentificationData.VehicleTyp = strSDVehicleTypeDesignation;
                objRIOdata.IdentificationData.VehicleTyreTyp = strSDVehicleTyreType;
                objRIOdata.IdentificationData.VehilceGrossWeight = strSDVehicleCurbWeigth;
                objRIOdata.IdentificationData.DataIsValid = true;
            }
            return objRIOdata;
        }
        
        /// <summary>
        /// Same steps as GetDIWA5IdentificationData for a DIWA3 E310 file. The generation literal
        /// differs, and TransmissionNumberOfGears is never assigned, so it keeps whatever the new
        /// RIOobject started with.
        /// </summary>
        RIOobject GetDIWA3E310IdentificationData(KWP_DIWA3_E310_ECUFile ecuFileDataObject, RIOobject objRIOdata)
        {
           
            // Both the file and its service data must be valid, or nothing here is changed.
            if ((ecuFileDataObject.DataIsValid == true) && (ecuFileDataObject.ServiceData.DataIsValid == true))
            {
                VALLAREX.DiagnosticLayer.ServiceData.ServiceDataManager objServiceDataManager = new VALLAREX.DiagnosticLayer.ServiceData.ServiceDataManager();

                // Decodes the service data into the strSD fields before they are copied.
                TransformServiceDataSetToInternalVariables(VALLAREX.DiagnosticLayer.IntelHexFile.Converter.ToServiceData(objServiceDataManager.GetServiceData(ecuFileDataObject.ServiceData.ServiceData)));
                
                objRIOdata.IdentificationData.TheDate = DateTime.Now;
                objRIOdata.IdentificationData.DateOFUpload = ecuFileDataObject.DateTime;
                objRIOdata.IdentificationData.Filename = ecuFileDataObject.BasicFilename;
                objRIOdata.IdentificationData.HardwareTyp = ecuFileDataObject.HardwareTyp;
                objRIOdata.IdentificationData.ECUHardwareDescription = ecuFileDataObject.IdentificationData.HardwareVersion;
                objRIOdata.IdentificationData.ECUSerialNumber = ecuFileDataObject.IdentificationData.HardwareOEM;
                objRIOdata.IdentificationData.ECUSoftwareVersion = ecuFileDataObject.IdentificationData.SoftwareVersion;
                objRIOdata.IdentificationData.TansmissionSerialNumber = ecuFileDataObject.IdentificationData.ComponentTotalControlSerialNr;
                objRIOdata.IdentificationData.TotalControlSystem = ecuFileDataObject.IdentificationData.TotalControlVersion;

                objRIOdata.IdentificationData.BusNumber = strSDCustomerBusNumber;
                objRIOdata.IdentificationData.Customer = strSDCustomer;
                objRIOdata.IdentificationData.CustomerCity = strSDCustomerTown;
                objRIOdata.IdentificationData.CustomerContact = strSDCustomerContact;
                objRIOdata.IdentificationData.CustomerCountry = strSDCustomerCountry;
                objRIOdata.IdentificationData.CustomerDepot = strSDCustomerDepot;
                objRIOdata.IdentificationData.CustomerEMail = strSDCustomerMail;
                objRIOdata.IdentificationData.CustomerPhone = strSDCustomerPhone;
                objRIOdata.IdentificationData.CustomerRegistrationNumber = strSDCustomerRegistrationNumber;
                objRIOdata.IdentificationData.CustomerWarrantyCode = strSDCustomerWarrantyCode;
                objRIOdata.IdentificationData.EngineCubicCapacity = strSDEngineCubicCapacity;
                objRIOdata.IdentificationData.EngineExhaustEmissionStandard = strSDEngineExhaustStandard;
                objRIOdata.IdentificationData.EngineManufacturer = strSDEngineManufacturer;
                objRIOdata.IdentificationData.EngineMaxTorque = strSDEngineMaxTorque;
                objRIOdata.IdentificationData.EngineNominalSpeed = strSDEngineNominalSpeed;
                objRIOdata.IdentificationData.EngineNumberOfCyclinders = strSDEngineCylinderNumber;
                objRIOdata.IdentificationData.EnginePower = strSDEnginePower;
                objRIOdata.IdentificationData.EngineType = strSDEngineTypeDesignation;
                objRIOdata.IdentificationData.MarketingCompany = strSDServiceProvider;
                objRIOdata.IdentificationData.OilManufacturer = strSDTransmissionOilManufacturerNormal;
                objRIOdata.IdentificationData.OilType = strSDTransmissionOiltypeNormal;
                objRIOdata.IdentificationData.ServiceComment = strSDServiceComment;
                objRIOdata.IdentificationData.ServiceEMail = strSDServiceMail;
                objRIOdata.IdentificationData.ServiceInstallationLocationECU = strSDServiceInstallECU;
                objRIOdata.IdentificationData.ServiceInstallationLocationOBD = strSDServiceInstallPlug;
                objRIOdata.IdentificationData.ServiceProvider = strSDServiceEditor;
                objRIOdata.IdentificationData.ServiceTelefon = strSDServicePhone;
                objRIOdata.IdentificationData.Topography = strSDVehicleTopography;
                // Fixed generation text; this builder sets no gear count.
                objRIOdata.IdentificationData.TransmissionGeneration = "DIWA.3";
                objRIOdata.IdentificationData.TransmissionType = strSDTransmissionType + strSDTransmissionTypeText;
                objRIOdata.IdentificationData.TransmissionVersion = strSDTransmissionVersion;
                objRIOdata.IdentificationData.VehicleApplication = strSDVehicleApplication;
                objRIOdata.IdentificationData.VehicleCommisioningDate = strSDVehicleCommissioningDate;
                objRIOdata.IdentificationData.VehicleIdentificationNumber = strSDVehicleVIN;
                objRIOdata.IdentificationData.VehicleManufacturer = strSDVehicleManufacturer;
                objRIOdata.IdentificationData.VehicleMaximumSpeed = strSDVehicleMaximumSpeed;
                objRIOdata.IdentificationData.VehicleModel = strSDVehicleModel;
                objRIOdata.IdentificationData.VehicleTyp = strSDVehicleTypeDesignation;
                objRIOdata.IdentificationData.VehicleTyreTyp = strSDVehicleTyreType;
                objRIOdata.IdentificationData.VehilceGrossWeight = strSDVehicleCurbWeigth;
                objRIOdata.IdentificationData.DataIsValid = true;
            }
            return objRIOdata;
        }
        
        /// <summary>
        /// Builds runtime field 1027 (group 20, named E200) from six range-selector counters,
        /// stored as rows 0 to 5 in the order N, R, 1, 2, 3, D, each multiplied by
        /// E200valueScaling. If the validity test fails, the field comes back with DataIsValid
        /// false and no Values array. CollectE200RuntimeData uses that flag to leave the field out
        /// of the report.
        /// </summary>
        VALLAREX.WELSATRO.SubClasses.RuntimeField GetE200RuntimeField_TimeSlicesInGearRangeSelector(E200_RuntimeField Verweildauer_N, E200_RuntimeField Verweildauer_R, E200_RuntimeField Verweildauer_1, E200_RuntimeField Verweildauer_2, E200_RuntimeField Verweildauer_3, E200_RuntimeField Verweildauer_D)
        {
            VALLAREX.WELSATRO.SubClasses.RuntimeField RuntimeData = new WELSATRO.SubClasses.RuntimeField();

            // Group, group name and ID for the report dictionary; CollectE200RuntimeData uses the
            // ID as the dictionary key.
            int E200Group = 20;
            String E200GroupName = "E200";
            int ID_TimeSlicesInGearRangeSelector = 1027;
            
            if (Verweildauer_N.DataIsValid == true &&
                Verweildauer_1.DataIsValid == true &&
                Verweildauer_2.DataIsValid == true &&
                Verweildauer_3.DataIsValid == true &&
                Verweildauer_R.DataIsValid == true)
            {
                RuntimeData.FieldName = "Time slices in a gear range selector position";
                RuntimeData.Group = E200Group;
                RuntimeData.GroupName = E200GroupName;
                RuntimeData.ID = ID_TimeSlicesInGearRangeSelector;
                // xNum and yNum describe the 6-by-1 Values array created below. The difference
                // code reads the array's own lengths while copying these counts, so the two must
                // agree.
                RuntimeData.xNum = 6;
                RuntimeData.yNum = 1;
                // Marked as time cumulation, unlike the event fields further down, which store raw
                // counts.
                RuntimeData.zTypes = SubClasses.CumulationTyp.Times;
                RuntimeData.Values = new int[6, 1];
                // Each counter is multiplied by 10, so 1234 becomes 12340. This is int arithmetic
                // in the default unchecked context, so a counter above int.MaxValue / 10 would
                // wrap around.
                RuntimeData.Values[0, 0] = Verweildauer_N.Value * E200valueScaling;
                RuntimeData.Values[1, 0] = Verweildauer_R.Value * E200valueScaling;
                RuntimeData.Values[2, 0] = Verweildauer_1.Value * E200valueScaling;
                RuntimeData.Values[3, 0] = Verweildauer_2.Value * E200valueScaling;
                RuntimeData.Values[4, 0] = Verweildauer_3.Value * E200valueScaling;
                RuntimeData.Values[5, 0] = Verweildauer_D.Value * E200valueScaling;
                RuntimeData.DataIsValid = true;
            }
            return RuntimeData;
        }

        /// <summary>
        /// Builds runtime field 1025 from six gear time counters, stored as rows 0 to 5 in the
        /// order ANS, 1, 2, 3, 4, R, each scaled by E200valueScaling. The same row order is used by
        /// the corrected field 1026 and by every key figure that reads those rows.
        /// </summary>
        VALLAREX.WELSATRO.SubClasses.RuntimeField GetE200RuntimeField_TimeSlicesInGears(E200_RuntimeField Verweildauer_ANS, E200_RuntimeField Verweildauer_1Gang, E200_RuntimeField Verweildauer_2Gang, E200_RuntimeField Verweildauer_3Gang, E200_RuntimeField Verweildauer_4Gang, E200_RuntimeField Verweildauer_Rgang)
        {
            VALLAREX.WELSATRO.SubClasses.RuntimeField RuntimeData = new WELSATRO.SubClasses.RuntimeField();

            int E200Group = 20;
            String E200GroupName = "E200";
            int ID_TimeSlicesInGears = 1025;

            // All six inputs must be valid; otherwise the field is returned empty and invalid, and
            // it is not added to the report.
            if (Verweildauer_ANS.DataIsValid == true &&
                Verweildauer_1Gang.DataIsValid == true &&
                Verweildauer_2Gang.DataIsValid == true &&
                Verweildauer_3Gang.DataIsValid == true &&
                Verweildauer_4Gang.DataIsValid == true &&
                Verweildauer_Rgang.DataIsValid == true)
            {
                RuntimeData.FieldName = "Time slices in gears";
                RuntimeData.Group = E200Group;
                RuntimeData.GroupName = E200GroupName;
                RuntimeData.ID = ID_TimeSlicesInGears;
                RuntimeData.xNum = 6;
                RuntimeData.yNum = 1;
                RuntimeData.zTypes = SubClasses.CumulationTyp.Times;
                RuntimeData.Values = new int[6, 1];
                // Scaled rows, for example a counter of 500 stored as 5000. GetShiftTime_100ms
                // reads the unscaled counters of the same inputs.
                RuntimeData.Values[0, 0] = Verweildauer_ANS.Value * E200valueScaling;
                RuntimeData.Values[1, 0] = Verweildauer_1Gang.Value * E200valueScaling;
                RuntimeData.Values[2, 0] = Verweildauer_2Gang.Value * E200valueScaling;
                RuntimeData.Values[3, 0] = Verweildauer_3Gang.Value * E200valueScaling;
                RuntimeData.Values[4, 0] = Verweildauer_4Gang.Value * E200valueScaling;
                RuntimeData.Values[5, 0] = Verweildauer_Rgang.Value * E200valueScaling;
                RuntimeData.DataIsValid = true;
            }
            return RuntimeData;
        }

        /// <summary>
        /// Builds field 1026, the gear times with shift time added back. SchaltZeit arrives as
        /// ShiftTime.RawValue, which is ten times the per-shift time, so dividing by
        /// E200valueScaling recovers the per-shift time in counter units. Each shift adds that time
        /// to both gears it connects, and R is not corrected. GetShiftTime_100ms divides the
        /// missing time by twice the shift count, so the corrections together add back exactly that
        /// missing time, apart from int truncation.
        /// </summary>
        VALLAREX.WELSATRO.SubClasses.RuntimeField GetE200RuntimeField_TimeSlicesInGearsCorrected(E200_RuntimeField Verweildauer_ANS, E200_RuntimeField Verweildauer_1Gang, E200_RuntimeField Verweildauer_2Gang, E200_RuntimeField Verweildauer_3Gang, E200_RuntimeField Verweildauer_4Gang, E200_RuntimeField Verweildauer_Rgang, E200_RuntimeField ANS_1Gang, E200_RuntimeField Schaltungen_1_2, E200_RuntimeField Schaltungen_2_3, E200_RuntimeField Schaltungen_3_4, double SchaltZeit)
        {
            VALLAREX.WELSATRO.SubClasses.RuntimeField RuntimeData = new WELSATRO.SubClasses.RuntimeField();

            int E200Group = 20;
            String E200GroupName = "E200";
            int ID_TimeSlicesInGearsCorrected = 1026;

            // Every gear time and all four shift counters must be valid; SchaltZeit itself is not
            // checked, and a shift time of 0 simply reproduces field 1025.
            if (Verweildauer_ANS.DataIsValid == true &&
                Verweildauer_1Gang.DataIsValid == true &&
                Verweildauer_2Gang.DataIsValid == true &&
                Verweildauer_3Gang.DataIsValid == true &&
                Verweildauer_4Gang.DataIsValid == true &&
                Verweildauer_Rgang.DataIsValid == true &&
                ANS_1Gang.DataIsValid == true &&
                Schaltungen_1_2.DataIsValid == true &&
                Schaltungen_2_3.DataIsValid == true &&
                Schaltungen_3_4.DataIsValid == true)
            {
                RuntimeData.FieldName = "Time slices in gears - corrected";
                RuntimeData.Group = E200Group;
                RuntimeData.GroupName = E200GroupName;
                RuntimeData.ID = ID_TimeSlicesInGearsCorrected;
                RuntimeData.xNum = 6;
                RuntimeData.yNum = 1;
                RuntimeData.zTypes = SubClasses.CumulationTyp.Times;
                RuntimeData.Values = new int[6, 1];
                // Example: ANS 5000, ANS_1 count 40, SchaltZeit 100 gives 5000 + 10 × 40 = 5400,
                // cast to int and then multiplied by 10 to 54000. The cast applies to the
                // corrected counter before the multiplication, so fractions are dropped at counter
                // resolution.
                RuntimeData.Values[0, 0] = (int) (Verweildauer_ANS.Value + ((SchaltZeit / E200valueScaling) * ANS_1Gang.Value))* E200valueScaling;
                // Gear 1 is entered from ANS and left towards gear 2, so both the ANS-to-1 and the
                // 1-to-2 counts add shift time to it.
                RuntimeData.Values[1, 0] = (int) (Verweildauer_1Gang.Value + ((SchaltZeit / E200valueScaling) * (ANS_1Gang.Value + Schaltungen_1_2.Value))) * E200valueScaling;
                // Gear 2 takes one shift time for each 1-to-2 and each 2-to-3 shift.
                RuntimeData.Values[2, 0] = (int) (Verweildauer_2Gang.Value + ((SchaltZeit / E200valueScaling) * (Schaltungen_1_2.Value + Schaltungen_2_3.Value))) * E200valueScaling;
                RuntimeData.Values[3, 0] = (int) (Verweildauer_3Gang.Value + ((SchaltZeit / E200valueScaling) * (Schaltungen_2_3.Value + Schaltungen_3_4.Value))) * E200valueScaling;
                // Gear 4 only borders gear 3 here, so only the 3-to-4 count applies.
                RuntimeData.Values[4, 0] = (int) (Verweildauer_4Gang.Value + ((SchaltZeit / E200valueScaling) * Schaltungen_3_4.Value)) * E200valueScaling;
                // Reverse is copied with plain scaling and no shift correction.
                RuntimeData.Values[5, 0] = Verweildauer_Rgang.Value * E200valueScaling;
                RuntimeData.DataIsValid = true;
            }
            return RuntimeData;
        }


        /// <summary>
        /// Builds runtime field 1028 from nine accelerator-pedal counters, stored as rows 0 to 8 in
        /// the order L0 to L7 and then the error class, each scaled by 10. All nine inputs must be
        /// valid. Row 0 and input counter 17 hold the same L0 value that GetL0Rolling_x100ms uses.
        /// </summary>
        VALLAREX.WELSATRO.SubClasses.RuntimeField GetE200RuntimeField_TimeSlicesInAcceleratorPedalPosition(E200_RuntimeField Verweildauer_L0, E200_RuntimeField Verweildauer_L1, E200_RuntimeField Verweildauer_L2, E200_RuntimeField Verweildauer_L3, E200_RuntimeField Verweildauer_L4, E200_RuntimeField Verweildauer_L5, E200_RuntimeField Verweildauer_L6, E200_RuntimeField Verweildauer_L7, E200_RuntimeField Verweildauer_LError)
        {
            VALLAREX.WELSATRO.SubClasses.RuntimeField RuntimeData = new WELSATRO.SubClasses.RuntimeField();

            int E200Group = 20;
            String E200GroupName = "E200";
            int ID_TimeSlicesInAcceleratorPedalPosition = 1028;

            if (Verweildauer_L0.DataIsValid == true &&
                Verweildauer_L1.DataIsValid == true &&
                Verweildauer_L2.DataIsValid == true &&
                Verweildauer_L3.DataIsValid == true &&
                Verweildauer_L4.DataIsValid == true &&
                Verweildauer_L5.DataIsValid == true &&
                Verweildauer_L6.DataIsValid == true &&
                Verweildauer_L7.DataIsValid == true &&
                Verweildauer_LError.DataIsValid == true)
            {
                RuntimeData.FieldName = "Time slices in an accelerator pedal position";
                RuntimeData.Group = E200Group;
                RuntimeData.GroupName = E200GroupName;
                RuntimeData.ID = ID_TimeSlicesInAcceleratorPedalPosition;
                // Nine rows, one column, matching the 9-by-1 array created two lines below.
                RuntimeData.xNum = 9;
                RuntimeData.yNum = 1;
                RuntimeData.zTypes = SubClasses.CumulationTyp.Times;
                RuntimeData.Values = new int[9, 1];
                RuntimeData.Values[0, 0] = Verweildauer_L0.Value * E200valueScaling;
                RuntimeData.Values[1, 0] = Verweildauer_L1.Value * E200valueScaling;
                RuntimeData.Values[2, 0] = Verweildauer_L2.Value * E200valueScaling;
                RuntimeData.Values[3, 0] = Verweildauer_L3.Value * E200valueScaling;
                RuntimeData.Values[4, 0] = Verweildauer_L4.Value * E200valueScaling;
                RuntimeData.Values[5, 0] = Verweildauer_L5.Value * E200valueScaling;
                RuntimeData.Values[6, 0] = Verweildauer_L6.Value * E200valueScaling;
                RuntimeData.Values[7, 0] = Verweildauer_L7.Value * E200valueScaling;
                RuntimeData.Values[8, 0] = Verweildauer_LError.Value * E200valueScaling;
                RuntimeData.DataIsValid = true;
            }
            return RuntimeData;
        }

        /// <summary>
        /// Builds runtime field 1029 from thirteen oil-temperature counters, stored as rows 0 to 12
        /// in the order T0, T50 to T150 in steps of ten, then the error class, each scaled by 10.
        /// GetAverageOelTemp weights rows 0 to 11 and ignores row 12.
        /// </summary>
        VALLAREX.WELSATRO.SubClasses.RuntimeField GetE200RuntimeField_TimeSlicesInOilTemperature(E200_RuntimeField Verweildauer_T0, E200_RuntimeField Verweildauer_T50, E200_RuntimeField Verweildauer_T60, E200_RuntimeField Verweildauer_T70, E200_RuntimeField Verweildauer_T80, E200_RuntimeField Verweildauer_T90, E200_RuntimeField Verweildauer_T100, E200_RuntimeField Verweildauer_T110, E200_RuntimeField Verweildauer_T120, E200_RuntimeField Verweildauer_T130, E200_RuntimeField Verweildauer_T140, E200_RuntimeField Verweildauer_T150, E200_RuntimeField Verweildauer_TError)
        {
            VALLAREX.WELSATRO.SubClasses.RuntimeField RuntimeData = new WELSATRO.SubClasses.RuntimeField();

            int E200Group = 20;
            String E200GroupName = "E200";
            int ID_TimeSlicesInOilTemperature = 1029;

            // All thirteen inputs, including the error class, must be valid for the field to be
            // built.
            if (Verweildauer_T0.DataIsValid == true &&
                Verweildauer_T50.DataIsValid == true &&
                Verweildauer_T60.DataIsValid == true &&
                Verweildauer_T70.DataIsValid == true &&
                Verweildauer_T80.DataIsValid == true &&
                Verweildauer_T90.DataIsValid == true &&
                Verweildauer_T100.DataIsValid == true &&
                Verweildauer_T110.DataIsValid == true &&
                Verweildauer_T120.DataIsValid == true &&
                Verweildauer_T130.DataIsValid == true &&
                Verweildauer_T140.DataIsValid == true &&
                Verweildauer_T150.DataIsValid == true &&
                Verweildauer_TError.DataIsValid == true)
            {
                RuntimeData.FieldName = "Time slices in an oil temperature class";
                RuntimeData.Group = E200Group;
                RuntimeData.GroupName = E200GroupName;
                RuntimeData.ID = ID_TimeSlicesInOilTemperature;
                RuntimeData.xNum = 13;
                RuntimeData.yNum = 1;
                RuntimeData.zTypes = SubClasses.CumulationTyp.Times;
                RuntimeData.Values = new int[13, 1];
                RuntimeData.Values[0, 0] = Verweildauer_T0.Value * E200valueScaling;
                RuntimeData.Values[1, 0] = Verweildauer_T50.Value * E200valueScaling;
                RuntimeData.Values[2, 0] = Verweildauer_T60.Value * E200valueScaling;
                RuntimeData.Values[3, 0] = Verweildauer_T70.Value * E200valueScaling;
                RuntimeData.Values[4, 0] = Verweildauer_T80.Value * E200valueScaling;
                RuntimeData.Values[5, 0] = Verweildauer_T90.Value * E200valueScaling;
                RuntimeData.Values[6, 0] = Verweildauer_T100.Value * E200valueScaling;
                RuntimeData.Values[7, 0] = Verweildauer_T110.Value * E200valueScaling;
                RuntimeData.Values[8, 0] = Verweildauer_T120.Value * E200valueScaling;
                RuntimeData.Values[9, 0] = Verweildauer_T130.Value * E200valueScaling;
                RuntimeData.Values[10, 0] = Verweildauer_T140.Value * E200valueScaling;
                RuntimeData.Values[11, 0] = Verweildauer_T150.Value * E200valueScaling;
                // The error row is kept in the field, but no weight is ever applied to it in the
                // average.
                RuntimeData.Values[12, 0] = Verweildauer_TError.Value * E200valueScaling;
                RuntimeData.DataIsValid = true;
            }
            return RuntimeData;
        }

        /// <summary>
        /// Builds runtime field 1030 with six event counters in the order 1Gear, AK1 to AK4, FBaus.
        /// The values are counts, so they are stored without scaling. GetBrakingsPerKilometer later
        /// sums rows 1 to 4 only.
        /// </summary>
        VALLAREX.WELSATRO.SubClasses.RuntimeField GetE200RuntimeField_NumberOfRetarderBrakings(E200_RuntimeField Number_1Gear, E200_RuntimeField Number_AK1, E200_RuntimeField Number_AK2, E200_RuntimeField Number_AK3, E200_RuntimeField Number_AK4, E200_RuntimeField Number_FBaus)
        {
            VALLAREX.WELSATRO.SubClasses.RuntimeField RuntimeData = new WELSATRO.SubClasses.RuntimeField();

            int E200Group = 20;
            String E200GroupName = "E200";
            int ID_NumberOfBrakings = 1030;

            if (Number_1Gear.DataIsValid == true &&
                Number_AK1.DataIsValid == true &&
                Number_AK2.DataIsValid == true &&
                Number_AK3.DataIsValid == true &&
                Number_AK4.DataIsValid == true &&
                Number_FBaus.DataIsValid == true)
            {
                RuntimeData.FieldName = "Number of retarder brakings";
                RuntimeData.Group = E200Group;
                RuntimeData.GroupName = E200GroupName;
                RuntimeData.ID = ID_NumberOfBrakings;
                RuntimeData.xNum = 6;
                RuntimeData.yNum = 1;
                RuntimeData.zTypes = SubClasses.CumulationTyp.Events;
                RuntimeData.Values = new int[6, 1];
                // Event counters are copied unscaled, unlike the time fields above.
                RuntimeData.Values[0, 0] = Number_1Gear.Value;
                RuntimeData.Values[1, 0] = Number_AK1.Value;
                RuntimeData.Values[2, 0] = Number_AK2.Value;
                RuntimeData.Values[3, 0] = Number_AK3.Value;
                RuntimeData.Values[4, 0] = Number_AK4.Value;
                RuntimeData.Values[5, 0] = Number_FBaus.Value;
                RuntimeData.DataIsValid = true;
            }
            return RuntimeData;
        }

        /// <summary>
        /// Builds runtime field 1031 from four per-gear output-revolution counters, stored unscaled
        /// as event counts. All four must be valid.
        /// </summary>
        VALLAREX.WELSATRO.SubClasses.RuntimeField GetE200RuntimeField_NumberOfOutputRevolutions(E200_RuntimeField Number_1Gear, E200_RuntimeField Number_2Gear, E200_RuntimeField Number_3Gear, E200_RuntimeField Number_4Gear)
        {
            VALLAREX.WELSATRO.SubClasses.RuntimeField RuntimeData = new WELSATRO.SubClasses.RuntimeField();

            int E200Group = 20;
            String E200GroupName = "E200";
            int ID_NumberOfOutputRevolutions = 1031;

              if (Number_1Gear.DataIsValid == true && 
                  Number_2Gear.DataIsValid == true && 
                  Number_3Gear.DataIsValid == true && 
                  Number_4Gear.DataIsValid == true)
            {
                RuntimeData.FieldName = "Number of revolutions at gear box output";
                RuntimeData.Group = E200Group;
                RuntimeData.GroupName = E200GroupName;
                RuntimeData.ID = ID_NumberOfOutputRevolutions;
                RuntimeData.xNum = 4;
                RuntimeData.yNum = 1;
                RuntimeData.zTypes = SubClasses.CumulationTyp.Events;
                RuntimeData.Values = new int[4, 1];
                RuntimeData.Values[0, 0] = Number_1Gear.Value;
                RuntimeData.Values[1, 0] = Number_2Gear.Value;
                RuntimeData.Values[2, 0] = Number_3Gear.Value;
                RuntimeData.Values[3, 0] = Number_4Gear.Value;
                RuntimeData.DataIsValid = true;
            }
            return RuntimeData;
        }

        /// <summary>
        /// Builds runtime field 1032 from five counters in the order 1Gear, AK1 to AK4, stored
        /// unscaled as events. All five inputs must be valid.
        /// </summary>
        VALLAREX.WELSATRO.SubClasses.RuntimeField GetE200RuntimeField_FrequencyOfSpeedsDuringBraking(E200_RuntimeField Number_1Gear, E200_RuntimeField Number_AK1, E200_RuntimeField Number_AK2, E200_RuntimeField Number_AK3, E200_RuntimeField Number_AK4)
        {
            VALLAREX.WELSATRO.SubClasses.RuntimeField RuntimeData = new WELSATRO.SubClasses.RuntimeField();

            int E200Group = 20;
            String E200GroupName = "E200";
            int ID_NumberOfRetarderBrakings = 1032;

            if (Number_1Gear.DataIsValid == true &&
                Number_AK1.DataIsValid == true &&
                Number_AK2.DataIsValid == true &&
                Number_AK3.DataIsValid == true &&
                Number_AK4.DataIsValid == true)
            {
                RuntimeData.FieldName = "Frequency of an output speed class during braking";
                RuntimeData.Group = E200Group;
                RuntimeData.GroupName = E200GroupName;
                RuntimeData.ID = ID_NumberOfRetarderBrakings;
                RuntimeData.xNum = 5;
                RuntimeData.yNum = 1;
                RuntimeData.zTypes = SubClasses.CumulationTyp.Events;
                RuntimeData.Values = new int[5, 1];
                RuntimeData.Values[0, 0] = Number_1Gear.Value;
                RuntimeData.Values[1, 0] = Number_AK1.Value;
                RuntimeData.Values[2, 0] = Number_AK2.Value;
                RuntimeData.Values[3, 0] = Number_AK3.Value;
                RuntimeData.Values[4, 0] = Number_AK4.Value;
                RuntimeData.DataIsValid = true;
            }
            return RuntimeData;
        }

        /// <summary>
        /// Wraps the E200 part of a DIWA5 file in a new KWP_DIWA3_E200_BDSRuntimeDataField, so that
        /// one collector serves ECU and BDS sources alike. Only the validity flag and the
        /// DataFields value are carried over; the collector then reads the same counters the file
        /// holds.
        /// </summary>
        RIOobject GetRIARuntimeData(KWP_DIWA5_ECUFile ecuFileDataObject, RIOobject objRIOdata, Double iAxle, Double iRdyn)
        {
            KWP_DIWA3_E200_BDSRuntimeDataField parmE200RuntimeField = new KWP_DIWA3_E200_BDSRuntimeDataField();
            parmE200RuntimeField.DataIsValid = ecuFileDataObject.RuntimeData.E200RuntimeData.DataIsValid;
            parmE200RuntimeField.DataFields = ecuFileDataObject.RuntimeData.E200RuntimeData.DataFields;

            return CollectE200RuntimeData(parmE200RuntimeField, objRIOdata, iAxle, iRdyn);
        }

        /// <summary>
        /// Same wrapping for a DIWA3 E310 file; only the validity flag and DataFields are carried
        /// over.
        /// </summary>
        RIOobject GetRIARuntimeData(KWP_DIWA3_E310_ECUFile ecuFileDataObject, RIOobject objRIOdata, Double iAxle, Double iRdyn)
        {
            KWP_DIWA3_E200_BDSRuntimeDataField parmE200RuntimeField = new KWP_DIWA3_E200_BDSRuntimeDataField();
            parmE200RuntimeField.DataIsValid = ecuFileDataObject.RuntimeData.E200RuntimeData.DataIsValid;
            parmE200RuntimeField.DataFields = ecuFileDataObject.RuntimeData.E200RuntimeData.DataFields;

            return CollectE200RuntimeData(parmE200RuntimeField, objRIOdata, iAxle, iRdyn);
        }

        /// <summary>
        /// Same wrapping for a DIWA5H file.
        /// </summary>
        RIOobject GetRIARuntimeData(KWP_DIWA5H_ECUFile ecuFileDataObject, RIOobject objRIOdata, Double iAxle, Double iRdyn)
        {
            KWP_DIWA3_E200_BDSRuntimeDataField parmE200RuntimeField = new KWP_DIWA3_E200_BDSRuntimeDataField();
            parmE200RuntimeField.DataIsValid = ecuFileDataObject.RuntimeData.E200RuntimeData.DataIsValid;
            parmE200RuntimeField.DataFields = ecuFileDataObject.RuntimeData.E200RuntimeData.DataFields;

            return CollectE200RuntimeData(parmE200RuntimeField, objRIOdata, iAxle, iRdyn);
        }

        /// <summary>
        /// BDS files already hold their E200 counters in the collector's input type, so the runtime
        /// block is passed straight through.
        /// </summary>
        RIOobject GetRIARuntimeData(KWP_DIWA3_E200_BDSFile bdsFileDataObject, RIOobject objRIOdata, Double iAxle, Double iRdyn)
        {
            return CollectE200RuntimeData(bdsFileDataObject.RuntimeData, objRIOdata, iAxle, iRdyn);
        }

        /// <summary>
        /// Reads E200 counters by fixed index, keeps them as OrginalE200RuntimeDataFields and
        /// derives E200 key figures and runtime fields 1025 to 1032. Steps depend on each other:
        /// operating time feeds shift time, which feeds the corrected gear times, which feed the
        /// 1st-gear drive and standstill chain and the average speed, and mileage feeds every
        /// per-kilometre figure. A derived field is added only when valid and its ID is not yet
        /// present, so existing entries win. An invalid input changes nothing.
        /// </summary>
        RIOobject CollectE200RuntimeData(KWP_DIWA3_E200_BDSRuntimeDataField bdsDataObject, RIOobject objRIOdata, Double iAxle, Double iRdyn)
        {
            // An invalid block returns the report unchanged, so no E200 figure or flag is set.
            if (bdsDataObject.DataIsValid == true)
            {
                // The raw counters are kept so that CalculateDifferences can later subtract two
                // reports' counters and run this method again on the result.
                objRIOdata.RuntimeData.OrginalE200RuntimeDataFields = bdsDataObject;

                // Zero means the value is not known, and the header figure then keeps its previous
                // content. RawValue and ScaledValue receive the value truncated to int, while
                // FormatedValue shows the full double, so 4.7 is stored as 4 but displayed as 4.7.
                if (iAxle != 0)
                {
                    objRIOdata.Keydata.E200KeyData.HeaderParameterAxisCorrectionValue.RawValue = (int)iAxle;
                    objRIOdata.Keydata.E200KeyData.HeaderParameterAxisCorrectionValue.ScaledValue = (int)iAxle;
                    objRIOdata.Keydata.E200KeyData.HeaderParameterAxisCorrectionValue.FormatedValue = iAxle.ToString();
                    objRIOdata.Keydata.E200KeyData.HeaderParameterAxisCorrectionValue.DataIsValid = true;
                }

                // Same handling for the tyre radius: zero leaves the figure as it was, and the
                // stored number is truncated to int.
                if (iRdyn != 0)
                {
                    objRIOdata.Keydata.E200KeyData.HeaderParameterDynamicTireRadius.RawValue = (int)iRdyn;
                    objRIOdata.Keydata.E200KeyData.HeaderParameterDynamicTireRadius.ScaledValue = (int)iRdyn;
                    objRIOdata.Keydata.E200KeyData.HeaderParameterDynamicTireRadius.FormatedValue = iRdyn.ToString();
                    objRIOdata.Keydata.E200KeyData.HeaderParameterDynamicTireRadius.DataIsValid = true;
                }

                // Counter 1 is the total time and counter 2 the standstill time. Both are read
                // again by GetDriveTime_100ms and GetDriveTime1Gear_x100ms below.
                KeyFigure TotalTime = GetTotalTime_100ms(bdsDataObject.DataFields[1]);
                objRIOdata.Keydata.E200KeyData.OperatingHours = TotalTime;

                KeyFigure standstill = GetStandStillTime_100ms(bdsDataObject.DataFields[2]);
                objRIOdata.Keydata.E200KeyData.StandStillTime = standstill;

                // Operating time is the sum of counters 31 and 27 to 30, which are the D, R, 1, 2
                // and 3 rows of field 1027; the N counter (26) is left out.
                KeyFigure OperationalTime =GetOperatingTime_100ms(bdsDataObject.DataFields[31],
                    bdsDataObject.DataFields[27],
                    bdsDataObject.DataFields[28],
                    bdsDataObject.DataFields[29],
                    bdsDataObject.DataFields[30]);
                objRIOdata.Keydata.E200KeyData.OperatingTime = OperationalTime;

                // Must come after the operating time, whose RawValue it consumes. Counters 5 to 10
                // are the gear times ANS, 1, 2, 3, 4, R, and 13 to 16 the shift counts.
                KeyFigure ShiftTime = GetShiftTime_100ms(bdsDataObject.DataFields[5],//gears
                    bdsDataObject.DataFields[6], 
                    bdsDataObject.DataFields[7],
                    bdsDataObject.DataFields[8], 
                    bdsDataObject.DataFields[9],
                    bdsDataObject.DataFields[10],
                    bdsDataObject.DataFields[13],//ANS_1Gear
                    bdsDataObject.DataFields[14],//ShiftNumber_1_2
                    bdsDataObject.DataFields[15],//ShiftNumber_2_3
                    bdsDataObject.DataFields[16],//ShiftNumber_3_4
                    OperationalTime.RawValue);
                // Stored as a key figure, and its RawValue is passed on to the corrected gear
                // times next.
                objRIOdata.Keydata.E200KeyData.ShiftDuration = ShiftTime;

                // runtimeFieldToAdd is reused as a scratch variable for every derived field that
                // follows; each builder call replaces it.
                RuntimeField runtimeFieldToAdd = new RuntimeField();
                runtimeFieldToAdd = this.GetE200RuntimeField_TimeSlicesInGears(
                    bdsDataObject.DataFields[5],
                    bdsDataObject.DataFields[6],
                    bdsDataObject.DataFields[7],
                    bdsDataObject.DataFields[8],
                    bdsDataObject.DataFields[9],
                    bdsDataObject.DataFields[10]);
                // Dictionary.Add throws on a repeated key. The ContainsKey test avoids that and
                // means an entry already present is kept instead of the new one.
                if ((runtimeFieldToAdd.DataIsValid == true) && (objRIOdata.RuntimeData.DataFields.ContainsKey(runtimeFieldToAdd.ID) == false))
                {
                    objRIOdata.RuntimeData.DataFields.Add(runtimeFieldToAdd.ID, runtimeFieldToAdd);
                }

                // Passes the shift time's RawValue, which is ten times the per-shift time, as
                // GetE200RuntimeField_TimeSlicesInGearsCorrected expects.
                runtimeFieldToAdd = this.GetE200RuntimeField_TimeSlicesInGearsCorrected(
                    bdsDataObject.DataFields[5],
                    bdsDataObject.DataFields[6],
                    bdsDataObject.DataFields[7],
                    bdsDataObject.DataFields[8],
                    bdsDataObject.DataFields[9],
                    bdsDataObject.DataFields[10],
                    bdsDataObject.DataFields[13],
                    bdsDataObject.DataFields[14],
                    bdsDataObject.DataFields[15],
                    bdsDataObject.DataFields[16],
                    ShiftTime.RawValue);
                if ((runtimeFieldToAdd.DataIsValid == true) && (objRIOdata.RuntimeData.DataFields.ContainsKey(runtimeFieldToAdd.ID) == false))
                {
                    objRIOdata.RuntimeData.DataFields.Add(runtimeFieldToAdd.ID, runtimeFieldToAdd);
                }

                // Keeps a reference to the corrected gear times, because runtimeFieldToAdd is
                // reassigned below. Rows 0 to 5 are ANS, 1, 2, 3, 4, R.
                RuntimeField correctedTimeSlicesToChange = runtimeFieldToAdd;

                // Counter 4 is the total output revolutions, read again for the mileage further
                // down.
                KeyFigure MileageTotal = GetNumberOfRevolutions(bdsDataObject.DataFields[4]);
                objRIOdata.Keydata.E200KeyData.TotalRevolutionsAtGearBoxOutput = MileageTotal;

                // Drive time is total minus standstill, from counters 1 and 2.
                KeyFigure drivetime = GetDriveTime_100ms(bdsDataObject.DataFields[1], bdsDataObject.DataFields[2]);
                objRIOdata.Keydata.E200KeyData.DrivingTime = drivetime;
                // The 1st-gear chain needs valid corrected gear times. Without them zeros are
                // passed, which leaves each link of the chain at 0 and invalid.
                if (runtimeFieldToAdd.DataIsValid == true)
                {
                    // Rows 2 to 5 of the corrected times (gears 2, 3, 4 and R) are subtracted,
                    // together with standstill, from total time to leave the time driven in 1st
                    // gear.
                    KeyFigure drivetime1gear = GetDriveTime1Gear_x100ms(bdsDataObject.DataFields[1], bdsDataObject.DataFields[2], correctedTimeSlicesToChange.Values[2, 0], correctedTimeSlicesToChange.Values[3, 0], correctedTimeSlicesToChange.Values[4, 0], correctedTimeSlicesToChange.Values[5, 0]);
                    objRIOdata.Keydata.E200KeyData.TimeSlice1GearDriving = drivetime1gear;
                }
                else
                {
                    KeyFigure drivetime1gear = GetDriveTime1Gear_x100ms(bdsDataObject.DataFields[1], bdsDataObject.DataFields[2], 0, 0, 0, 0);
                    objRIOdata.Keydata.E200KeyData.TimeSlice1GearDriving = drivetime1gear;
                }

                if (runtimeFieldToAdd.DataIsValid == true)
                {
                    // Row 1 is the corrected 1st-gear time; whatever part of it was not driving
                    // counts as 1st-gear standstill. Must follow the line above, since it reads
                    // the figure just stored.
                    KeyFigure standstill1gear = GetStandstillTime1Gear_x100ms(objRIOdata.Keydata.E200KeyData.TimeSlice1GearDriving, correctedTimeSlicesToChange.Values[1, 0]);
                    objRIOdata.Keydata.E200KeyData.TimeSlice1GearStandstill = standstill1gear;
                }
                else
                {
                    KeyFigure standstill1gear = GetStandstillTime1Gear_x100ms(objRIOdata.Keydata.E200KeyData.TimeSlice1GearDriving, 0);
                    objRIOdata.Keydata.E200KeyData.TimeSlice1GearStandstill = standstill1gear;
                }

                if (runtimeFieldToAdd.DataIsValid == true)
                {
                    // Adds the corrected ANS time (row 0) to the 1st-gear standstill to give the
                    // L0 standstill time.
                    KeyFigure standstill_l0 = GetL0StandStill_x100ms(objRIOdata.Keydata.E200KeyData.TimeSlice1GearStandstill, correctedTimeSlicesToChange.Values[0, 0]);
                    objRIOdata.Keydata.E200KeyData.TimeSliceL0standstill = standstill_l0;
                }
                else
                {
                    KeyFigure standstill_l0 = GetL0StandStill_x100ms(objRIOdata.Keydata.E200KeyData.TimeSlice1GearStandstill, 0);
                    objRIOdata.Keydata.E200KeyData.TimeSliceL0standstill = standstill_l0;
                }

                if (runtimeFieldToAdd.DataIsValid == true)
                {
                    // Counter 17 is pedal position L0, the same value as row 0 of field 1028. The
                    // part of it not spent at standstill is taken as L0 rolling.
                    KeyFigure rolling = GetL0Rolling_x100ms(objRIOdata.Keydata.E200KeyData.TimeSliceL0standstill, bdsDataObject.DataFields[17].Value);
                    objRIOdata.Keydata.E200KeyData.TimeSliceL0rolling = rolling;
                }
                else
                {
                    KeyFigure rolling = GetL0Rolling_x100ms(objRIOdata.Keydata.E200KeyData.TimeSliceL0standstill, 0);
                    objRIOdata.Keydata.E200KeyData.TimeSliceL0rolling = rolling;
                }

                // Counters 26 to 31, in the order N, R, 1, 2, 3, D.
                runtimeFieldToAdd = this.GetE200RuntimeField_TimeSlicesInGearRangeSelector(
                    bdsDataObject.DataFields[26],
                    bdsDataObject.DataFields[27],
                    bdsDataObject.DataFields[28],
                    bdsDataObject.DataFields[29],
                    bdsDataObject.DataFields[30],
                    bdsDataObject.DataFields[31]);
                if ((runtimeFieldToAdd.DataIsValid == true) && (objRIOdata.RuntimeData.DataFields.ContainsKey(runtimeFieldToAdd.ID) == false))
                {
                    objRIOdata.RuntimeData.DataFields.Add(runtimeFieldToAdd.ID, runtimeFieldToAdd);
                }

                // Counters 17 to 25: pedal positions L0 to L7 and the error class.
                runtimeFieldToAdd = this.GetE200RuntimeField_TimeSlicesInAcceleratorPedalPosition(
                    bdsDataObject.DataFields[17],
                    bdsDataObject.DataFields[18],
                    bdsDataObject.DataFields[19],
                    bdsDataObject.DataFields[20],
                    bdsDataObject.DataFields[21],
                    bdsDataObject.DataFields[22],
                    bdsDataObject.DataFields[23],
                    bdsDataObject.DataFields[24],
                    bdsDataObject.DataFields[25]);
                if ((runtimeFieldToAdd.DataIsValid == true) && (objRIOdata.RuntimeData.DataFields.ContainsKey(runtimeFieldToAdd.ID) == false))
                {
                    objRIOdata.RuntimeData.DataFields.Add(runtimeFieldToAdd.ID, runtimeFieldToAdd);
                }

                // Counters 32 to 44: oil-temperature classes T0 and T50 to T150, then the error
                // class.
                runtimeFieldToAdd = this.GetE200RuntimeField_TimeSlicesInOilTemperature(
                    bdsDataObject.DataFields[32],
                    bdsDataObject.DataFields[33],
                    bdsDataObject.DataFields[34],
                    bdsDataObject.DataFields[35],
                    bdsDataObject.DataFields[36],
                    bdsDataObject.DataFields[37],
                    bdsDataObject.DataFields[38],
                    bdsDataObject.DataFields[39],
                    bdsDataObject.DataFields[40],
                    bdsDataObject.DataFields[41],
                    bdsDataObject.DataFields[42],
                    bdsDataObject.DataFields[43],
                    bdsDataObject.DataFields[44]);
                if ((runtimeFieldToAdd.DataIsValid == true) && (objRIOdata.RuntimeData.DataFields.ContainsKey(runtimeFieldToAdd.ID) == false))
                {
                    objRIOdata.RuntimeData.DataFields.Add(runtimeFieldToAdd.ID, runtimeFieldToAdd);
                }

                // The oil field just built is used even if an entry with ID 1029 already existed
                // and this one was not added. An invalid oil field yields an invalid average.
                RuntimeField oilTemps = runtimeFieldToAdd;
                KeyFigure averageOilTemp = GetAverageOelTemp(oilTemps, TotalTime);
                // The average reads TotalTime computed at the start, so it depends on counter 1 as
                // well.
                objRIOdata.Keydata.E200KeyData.AverageTemperatureTransOil = averageOilTemp;

                // Counters 53 to 58. Rows 1 to 4 of the result (AK1 to AK4) are summed later for
                // brakings per kilometre.
                runtimeFieldToAdd = this.GetE200RuntimeField_NumberOfRetarderBrakings(
                    bdsDataObject.DataFields[53],
                    bdsDataObject.DataFields[54],
                    bdsDataObject.DataFields[55],
                    bdsDataObject.DataFields[56],
                    bdsDataObject.DataFields[57],
                    bdsDataObject.DataFields[58]);
                if ((runtimeFieldToAdd.DataIsValid == true) && (objRIOdata.RuntimeData.DataFields.ContainsKey(runtimeFieldToAdd.ID) == false))
                {
                    objRIOdata.RuntimeData.DataFields.Add(runtimeFieldToAdd.ID, runtimeFieldToAdd);
                }

                // Kept for GetBrakingsPerKilometer, because runtimeFieldToAdd is reassigned next.
                RuntimeField retarterBrakings = runtimeFieldToAdd;

                // Counters 59 to 62: output revolutions per gear.
                runtimeFieldToAdd = this.GetE200RuntimeField_NumberOfOutputRevolutions(
                    bdsDataObject.DataFields[59],
                    bdsDataObject.DataFields[60],
                    bdsDataObject.DataFields[61],
                    bdsDataObject.DataFields[62]);
                if ((runtimeFieldToAdd.DataIsValid == true) && (objRIOdata.RuntimeData.DataFields.ContainsKey(runtimeFieldToAdd.ID) == false))
                {
                    objRIOdata.RuntimeData.DataFields.Add(runtimeFieldToAdd.ID, runtimeFieldToAdd);
                }

                // Counters 63 to 67, stored as field 1032.
                runtimeFieldToAdd = this.GetE200RuntimeField_FrequencyOfSpeedsDuringBraking(
                    bdsDataObject.DataFields[63],
                    bdsDataObject.DataFields[64],
                    bdsDataObject.DataFields[65],
                    bdsDataObject.DataFields[66],
                    bdsDataObject.DataFields[67]);
                if ((runtimeFieldToAdd.DataIsValid == true) && (objRIOdata.RuntimeData.DataFields.ContainsKey(runtimeFieldToAdd.ID) == false))
                {
                    objRIOdata.RuntimeData.DataFields.Add(runtimeFieldToAdd.ID, runtimeFieldToAdd);
                }

                // Mileage needs both header values above zero. When zeros were passed because the
                // header figures were unavailable, mileage and every figure derived from it stay
                // invalid.
                KeyFigure mileage = GetTotalMileage(bdsDataObject.DataFields[4], iAxle, iRdyn);
                objRIOdata.Keydata.E200KeyData.TotalMileage = mileage;

                // Each shift counter becomes its own key figure, and these figures feed the
                // per-kilometre rates below.
                KeyFigure gearShifts_ANS1 = GetANSShifts(bdsDataObject.DataFields[13]);
                objRIOdata.Keydata.E200KeyData.NumOfGearShiftsANS_1 = gearShifts_ANS1;

                KeyFigure gearShifts_12 = Get1_2Shifts(bdsDataObject.DataFields[14]);
                objRIOdata.Keydata.E200KeyData.NumOfGearShifts1_2 = gearShifts_12;

                KeyFigure gearShifts_23 = Get2_3Shifts(bdsDataObject.DataFields[15]);
                objRIOdata.Keydata.E200KeyData.NumOfGearShifts2_3 = gearShifts_23;

                KeyFigure gearShifts_34 = Get3_4Shifts(bdsDataObject.DataFields[16]);
                objRIOdata.Keydata.E200KeyData.NumOfGearShifts3_4 = gearShifts_34;

                // Total gear shifts are twice the sum of counters 13 to 16.
                KeyFigure gearShifts = GetNumberOfShifts(bdsDataObject.DataFields[13], bdsDataObject.DataFields[14], bdsDataObject.DataFields[15], bdsDataObject.DataFields[16]);
                objRIOdata.Keydata.E200KeyData.NumOfGearShifts = gearShifts;

                // Average speed over the corrected gear times, so it needs both a valid mileage
                // and valid corrected times.
                KeyFigure averageSpeed = GetAverageSpeed(mileage, correctedTimeSlicesToChange);
                objRIOdata.Keydata.E200KeyData.AverageSpeed = averageSpeed;

                // Average speed over total time, standstill included.
                KeyFigure averageSpeed_totalTime = GetAverageSpeed_TotalTime(mileage, TotalTime);
                objRIOdata.Keydata.E200KeyData.AverageSpeed_WithStops = averageSpeed_totalTime;

                // Average speed over operating time, the range-selector positions other than N.
                KeyFigure averageSpeed_operationalTime = GetAverageSpeed_OperationalTime(mileage, OperationalTime);
                objRIOdata.Keydata.E200KeyData.AverageSpeed_WithoutNeutral = averageSpeed_operationalTime;

                // Average speed over drive time, standstill excluded.
                KeyFigure averageSpeed_time_v1 = GetAverageSpeed_Time_V1(mileage, drivetime);
                objRIOdata.Keydata.E200KeyData.AverageSpeed_WithoutStops = averageSpeed_time_v1;

                // Stops per kilometre are counted from ANS-to-1 shifts.
                KeyFigure stopsPerKilometerANS = GetStopsPerKilometer(mileage, gearShifts_ANS1);
                objRIOdata.Keydata.E200KeyData.NumOfANSStopsPerKm = stopsPerKilometerANS;

                // All four shift figures must be valid, along with mileage.
                KeyFigure shiftsPerKilometer = GetShiftsPerKilometer(mileage, gearShifts_ANS1, gearShifts_12, gearShifts_23, gearShifts_34);
                objRIOdata.Keydata.E200KeyData.NumOfShiftingsPerKm = shiftsPerKilometer;

                // Uses the braking field kept above.
                KeyFigure brakingsPerKilometer = GetBrakingsPerKilometer(mileage, retarterBrakings);
                objRIOdata.Keydata.E200KeyData.NumOfBrakingsPerKm = brakingsPerKilometer;

                // Seconds per stop compare the corrected ANS time with the ANS-to-1 shift count.
                KeyFigure secsperStop = GetSecsPerStop(correctedTimeSlicesToChange, bdsDataObject.DataFields[13]);
                objRIOdata.Keydata.E200KeyData.SecsPerANSStop = secsperStop;

                // All three flags are set once collection has run, however many individual figures
                // came out valid; each figure's own DataIsValid still has to be checked.
                objRIOdata.RuntimeData.DataIsValid = true;
                objRIOdata.Keydata.E200KeyData.DataIsValid = true;
                objRIOdata.Keydata.DataIsValid = true;
            }
            return objRIOdata;
        }

        /// <summary>
        /// Opens an ECU source by name. The null alternative name makes OpenECUFile use the
        /// one-argument ECUfileManager constructor.
        /// </summary>
        public RIOobject GetDataFromFile(string Filename)
        {
            return OpenECUFile(Filename, null);
        }

        /// <summary>
        /// The two int parameters select the BDS route and supply axle and tyre values for the
        /// mileage. Zero for either leaves mileage and all per-kilometre figures invalid.
        /// </summary>
        public RIOobject GetDataFromFile(string Filename, int iAxle, int iRdyn)
        {
            return OpenBDSfile(Filename, iAxle, iRdyn, null);
        }

        /// <summary>
        /// Content together with its original file name goes to the two-argument ECUfileManager
        /// constructor.
        /// </summary>
        public RIOobject GetData(string Content, string OrginalFilename)
        {
            return OpenECUFile(Content, OrginalFilename);
        }

        /// <summary>
        /// BDS content with axle and tyre values and the original name; the name selects the
        /// two-argument BDSfileManager constructor.
        /// </summary>
        public RIOobject GetData(string Content, int iAxle, int iRdyn, string OrginalFilename)
        {
            return OpenBDSfile(Content, iAxle, iRdyn, OrginalFilename);
        }

        /// <summary>
        /// Builds a RIOobject holding the change between two reports. A negative result marks a
        /// value invalid, so NewObject must be the later reading. Runtime fields and E300 key
        /// figures are subtracted, identification data is marked invalid, and the E200 figures are
        /// recomputed from the subtracted counters with NewObject's axle and tyre values. Any
        /// exception, including a runtime field ID missing from either report, shows a message box
        /// and returns an empty RIOobject.
        /// </summary>
        public RIOobject CalculateDifferences(RIOobject OldObject, RIOobject NewObject)
        {
            try
            {
                RIOobject differenceObject = new RIOobject();
                // The difference belongs to no file, so path and file name carry the not-available
                // marker and the time stamp is the moment of calculation.
                differenceObject.Path = VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable;
                differenceObject.Filename = VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable;
                differenceObject.DateTime = System.DateTime.Now;

                // A project type is kept only when both reports share it; any mix, or a type not
                // listed here, gives NONE.
                if ((OldObject.ProjectTyp == VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWA_3) && (NewObject.ProjectTyp == VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWA_3))
                {
                    differenceObject.ProjectTyp = VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWA_3;
                }
                else if ((OldObject.ProjectTyp == VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWA_3_E2) && (NewObject.ProjectTyp == VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWA_3_E2))
                {
                    differenceObject.ProjectTyp = VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWA_3_E2;
                }
                else if ((OldObject.ProjectTyp == VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWA_5) && (NewObject.ProjectTyp == VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWA_5))
                {
                    differenceObject.ProjectTyp = VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWA_5;
                }
                else if ((OldObject.ProjectTyp == VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWA_5H) && (NewObject.ProjectTyp == VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWA_5H))
                {
                    differenceObject.ProjectTyp = VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWA_5H;
                }
                else if ((OldObject.ProjectTyp == VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWAhybrid) && (NewObject.ProjectTyp == VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWAhybrid))
                {
                    differenceObject.ProjectTyp = VALLAREX.DiagnosticLayer.Defines.ProjectTyp.DIWAhybrid;
                }
                else if ((OldObject.ProjectTyp == VALLAREX.DiagnosticLayer.Defines.ProjectTyp.VIAB) && (NewObject.ProjectTyp == VALLAREX.DiagnosticLayer.Defines.ProjectTyp.VIAB))
                {
                    differenceObject.ProjectTyp = VALLAREX.DiagnosticLayer.Defines.ProjectTyp.VIAB;
                }
                else
                {
                    differenceObject.ProjectTyp = VALLAREX.DiagnosticLayer.Defines.ProjectTyp.NONE;
                }

                // The file type follows the same rule: both BDS, both ECU, or Unknown.
                if ((OldObject.TypeOfFile == FileTyp.BDSFile) && (NewObject.TypeOfFile == FileTyp.BDSFile))
                {
                    differenceObject.TypeOfFile = FileTyp.BDSFile;
                }
                else if ((OldObject.TypeOfFile == FileTyp.ECUFile) && (NewObject.TypeOfFile == FileTyp.ECUFile))
                {
                    differenceObject.TypeOfFile = FileTyp.ECUFile;
                }
                else
                {
                    differenceObject.TypeOfFile = FileTyp.Unknown;
                }


                // Identification data will not be calculating
                differenceObject.IdentificationData.DataIsValid = false;

                // Calculate runtime data differences
                differenceObject.RuntimeData = this.GetRuntimeDataDifferences(OldObject, NewObject).RuntimeData;

                // Calculate E300 key data differences
                differenceObject.Keydata.E300KeyData = this.GetE300KeyDataDifferences(OldObject, NewObject).Keydata.E300KeyData;
                // Keydata is flagged valid here only through the E300 part; the E200 collection
                // that follows can also set it.
                if (differenceObject.Keydata.E300KeyData.DataIsValid == true)
                {
                    differenceObject.Keydata.DataIsValid = true;
                }

                // Calculate E200 key data differnces
                differenceObject = this.CollectE200RuntimeData(differenceObject.RuntimeData.OrginalE200RuntimeDataFields, differenceObject, NewObject.Keydata.E200KeyData.HeaderParameterAxisCorrectionValue.RawValue, NewObject.Keydata.E200KeyData.HeaderParameterDynamicTireRadius.RawValue);
                // Reached after CollectE200RuntimeData has run on the subtracted E200 counters.
                // Derived fields 1025 to 1032 that the runtime subtraction already produced are
                // kept, because the collector only adds IDs that are missing. DataIsValid is set
                // regardless of which parts hold valid values.
                differenceObject.DataIsValid = true;

                return differenceObject;
            }
            catch (Exception ex)
            {
                // The message box shows the message and the stack trace. The caller only receives
                // an empty RIOobject, with all flags at their defaults.
                MessageBox.Show(ex.Message.ToString() + ex.StackTrace.ToString());
                return new RIOobject();
            }
        }

        /// <summary>
        /// Returns a new RIOobject with its identification data flagged invalid; neither argument
        /// is read.
        /// </summary>
        RIOobject GetIdentificationDataDifferences(RIOobject OldObject, RIOobject NewObject)
        {
            // Identification data will not be calculating
            RIOobject objRIOdata = new RIOobject();
            objRIOdata.IdentificationData.DataIsValid = false;
            return objRIOdata;
        }

        /// <summary>
        /// Subtracts old runtime fields from new ones cell by cell for every ID present and valid
        /// in both, then separately subtracts the raw E200 counters. A derived field with any
        /// negative cell is dropped entirely. A negative E200 counter difference is still stored,
        /// but flagged invalid. RuntimeData.DataIsValid ends true only if at least one derived
        /// field was kept.
        /// </summary>
        RIOobject GetRuntimeDataDifferences(RIOobject OldObject, RIOobject NewObject)
        {
            RIOobject objRIOdata = new RIOobject();

            // Becomes true once any subtracted field is added; it decides RuntimeData.DataIsValid
            // at the end.
            bool tempBool = false;

            if (OldObject.RuntimeData.DataIsValid == true && NewObject.RuntimeData.DataIsValid == true)
            {
                // Time slices in geras correction data field and E200 values
                foreach (int key in NewObject.RuntimeData.DataFields.Keys)
                {
                    // The loop follows the new report's keys, so fields found only in the old
                    // report are ignored.
                    RuntimeField newRuntimeField = NewObject.RuntimeData.DataFields[key];

                    // Fields that are invalid in the new report, or absent from the old one, are
                    // skipped.
                    if ((newRuntimeField.DataIsValid == true) && (OldObject.RuntimeData.DataFields.Keys.Contains<int>(key) == true))
                    {
                        RuntimeField oldRuntimeField = OldObject.RuntimeData.DataFields[key];

                        if (oldRuntimeField.DataIsValid == true)
                        {
                            RuntimeField diffRuntimeField = new RuntimeField();
                            diffRuntimeField.FieldName = newRuntimeField.FieldName;
                            diffRuntimeField.Group = newRuntimeField.Group;
                            diffRuntimeField.GroupName = newRuntimeField.GroupName;
                            diffRuntimeField.ID = newRuntimeField.ID;
                            diffRuntimeField.xNum = newRuntimeField.xNum;
                            diffRuntimeField.yNum = newRuntimeField.yNum;
                            diffRuntimeField.zTypes = newRuntimeField.zTypes;
                            // Dimensions come from the new field. The old field must have at least
                            // the same dimensions, or the indexing below throws
                            // IndexOutOfRangeException, which CalculateDifferences catches.
                            diffRuntimeField.Values = new int[newRuntimeField.Values.GetLength(0), newRuntimeField.Values.GetLength(1)];
                            diffRuntimeField.DataIsValid = true;

                            for (int i = 0; i < newRuntimeField.Values.GetLength(0); i++)
                            {
                                for (int j = 0; j < newRuntimeField.Values.GetLength(1); j++)
                                {
                                    // Example: new 5200 minus old 5000 gives 200; new 4900 gives
                                    // -100, and the whole field is then dropped.
                                    diffRuntimeField.Values[i, j] = newRuntimeField.Values[i, j] - oldRuntimeField.Values[i, j];

                                    if (diffRuntimeField.Values[i, j] < 0)
                                    {
                                        diffRuntimeField.DataIsValid = false;
                                    }
                                }
                            }
                            // Only fields with no negative cell are added; Add cannot collide here
                            // because each key occurs once in the source dictionary.
                            if (diffRuntimeField.DataIsValid == true)
                            {
                                objRIOdata.RuntimeData.DataFields.Add(diffRuntimeField.ID, diffRuntimeField);
                                tempBool = true;
                            }
                        }
                    }
                }

                // E200 original
                if (OldObject.RuntimeData.DataIsValid == true && NewObject.RuntimeData.DataIsValid == true &&
                    OldObject.RuntimeData.OrginalE200RuntimeDataFields.DataIsValid == true && NewObject.RuntimeData.OrginalE200RuntimeDataFields.DataIsValid == true)
                {
                    // A new container receives the counter differences. Keys missing from the old
                    // report, or invalid in either report, get no entry.
                    objRIOdata.RuntimeData.OrginalE200RuntimeDataFields = new KWP_DIWA3_E200_BDSRuntimeDataField();

                    foreach (int key in NewObject.RuntimeData.OrginalE200RuntimeDataFields.DataFields.Keys)
                    {
                        E200_RuntimeField newE200Field = NewObject.RuntimeData.OrginalE200RuntimeDataFields.DataFields[key];

                        if (newE200Field.DataIsValid == true && OldObject.RuntimeData.OrginalE200RuntimeDataFields.DataFields.Keys.Contains<int>(key) == true)
                        {
                            E200_RuntimeField oldE200Field = OldObject.RuntimeData.OrginalE200RuntimeDataFields.DataFields[key];

                            if (oldE200Field.DataIsValid == true)
                            {
                                E200_RuntimeField diffE200Field = new E200_RuntimeField();
                                diffE200Field.CumulationTyp = newE200Field.CumulationTyp;
                                diffE200Field.Identifier = newE200Field.Identifier;
                                diffE200Field.Name = newE200Field.Name;
                                diffE200Field.Position = newE200Field.Position;
                                diffE200Field.Typ = newE200Field.Typ;
                                diffE200Field.Visible = newE200Field.Visible;
                                // Example: 120 minus 100 gives 20 and stays valid; 90 minus 100
                                // gives -10, which is stored but flagged invalid, and the E200
                                // getters then treat it as unavailable.
                                diffE200Field.Value = newE200Field.Value - oldE200Field.Value;
                                if (diffE200Field.Value < 0)
                                {
                                    diffE200Field.DataIsValid = false;
                                }
                                else
                                {
                                    diffE200Field.DataIsValid = true;
                                }
                                objRIOdata.RuntimeData.OrginalE200RuntimeDataFields.DataFields[key] = diffE200Field;
                            }
                        }
                    }
                    // Flagged valid once both inputs were valid, even if single counters inside
                    // were flagged invalid.
                    objRIOdata.RuntimeData.OrginalE200RuntimeDataFields.DataIsValid = true;
                }
                // Depends only on derived runtime fields, not on the E200 counter differences.
                objRIOdata.RuntimeData.DataIsValid = tempBool;
            }
            else
            {
                objRIOdata.RuntimeData.DataIsValid = false;
            }
            return objRIOdata;
        }

        /// <summary>
        /// Computes E300 key figures for the interval between two reports. Counts and totals are
        /// plain differences. Rates and ratios are turned back into counts by multiplying each
        /// report's rate by its own base (mileage, drive time, total time, braking or cruise time),
        /// subtracting, and dividing by the base difference. Temperature averages come from
        /// histogram differences in runtime fields 64 and 65, and the braking and cruise bases come
        /// from field 7.
        /// </summary>
        RIOobject GetE300KeyDataDifferences(RIOobject OldObject, RIOobject NewObject)
        {
            RIOobject objRIOdata = new RIOobject();

            // Runtime data is required as well as key data, because fields 7, 64 and 65 are read
            // without further checks; a missing ID throws KeyNotFoundException from the
            // dictionary.
            if (OldObject.RuntimeData.DataIsValid == true && NewObject.RuntimeData.DataIsValid == true &&
               OldObject.Keydata.DataIsValid == true && NewObject.Keydata.DataIsValid == true &&
               OldObject.Keydata.E300KeyData.DataIsValid == true && NewObject.Keydata.E300KeyData.DataIsValid == true)
            {
                double value = 0;
                double newTotalTime_raw = NewObject.Keydata.E300KeyData.TotalTime.RawValue;
                double newTotalMileage_raw = NewObject.Keydata.E300KeyData.TotalMileage.RawValue;
                // Drive time is rebuilt as total time times the raw drive-to-standstill ratio. It
                // is the base for the drive-time ratios, the shift rate and the speed without
                // stops.
                double newDriveTime_raw = NewObject.Keydata.E300KeyData.TotalTime.RawValue * NewObject.Keydata.E300KeyData.RatioDriveToStandstillTime.RawValue;
                double newBrakingForce_raw = 0;
                double newCruise_raw = 0;
                
                double oldTotalTime_raw = OldObject.Keydata.E300KeyData.TotalTime.RawValue;
                double oldTotalMileage_raw = OldObject.Keydata.E300KeyData.TotalMileage.RawValue;
                double oldDriveTime_raw = OldObject.Keydata.E300KeyData.TotalTime.RawValue * OldObject.Keydata.E300KeyData.RatioDriveToStandstillTime.RawValue;
                double oldBrakingForce_raw = 0;
                double oldCruise_raw = 0;

                // The reports' own dictionaries, only read here.
                Dictionary<int, RuntimeField> newTempRuntimeFields = NewObject.RuntimeData.DataFields;
                Dictionary<int, RuntimeField> oldTempRuntimeFields = OldObject.RuntimeData.DataFields;

                // Braking base: rows 7 to 11 of field 7, summed for each report.
                newBrakingForce_raw = newBrakingForce_raw + newTempRuntimeFields[7].Values[7, 0];//L0_Rolling
                newBrakingForce_raw = newBrakingForce_raw + newTempRuntimeFields[7].Values[8, 0];//CruiseControl1
                newBrakingForce_raw = newBrakingForce_raw + newTempRuntimeFields[7].Values[9, 0];//CruiseControlFlow
                newBrakingForce_raw = newBrakingForce_raw + newTempRuntimeFields[7].Values[10, 0];//CruiseControl2
                newBrakingForce_raw = newBrakingForce_raw + newTempRuntimeFields[7].Values[11, 0];//CruiseControl3

                oldBrakingForce_raw = oldBrakingForce_raw + oldTempRuntimeFields[7].Values[7, 0];//L0_Rolling
                oldBrakingForce_raw = oldBrakingForce_raw + oldTempRuntimeFields[7].Values[8, 0];//CruiseControl1
                oldBrakingForce_raw = oldBrakingForce_raw + oldTempRuntimeFields[7].Values[9, 0];//CruiseControlFlow
                oldBrakingForce_raw = oldBrakingForce_raw + oldTempRuntimeFields[7].Values[10, 0];//CruiseControl2
                oldBrakingForce_raw = oldBrakingForce_raw + oldTempRuntimeFields[7].Values[11, 0];//CruiseControl3

                // Cruise base: rows 0 to 11 of field 7, which includes the braking rows.
                newCruise_raw = newCruise_raw + newTempRuntimeFields[7].Values[0, 0];//L0
                newCruise_raw = newCruise_raw + newTempRuntimeFields[7].Values[1, 0];//L1
                newCruise_raw = newCruise_raw + newTempRuntimeFields[7].Values[2, 0];//L2
                newCruise_raw = newCruise_raw + newTempRuntimeFields[7].Values[3, 0];//L3
                newCruise_raw = newCruise_raw + newTempRuntimeFields[7].Values[4, 0];//L4
                newCruise_raw = newCruise_raw + newTempRuntimeFields[7].Values[5, 0];//L5
                newCruise_raw = newCruise_raw + newTempRuntimeFields[7].Values[6, 0];//L6
                newCruise_raw = newCruise_raw + newTempRuntimeFields[7].Values[7, 0];//L0_Rolling
                newCruise_raw = newCruise_raw + newTempRuntimeFields[7].Values[8, 0];//CruiseControl1
                newCruise_raw = newCruise_raw + newTempRuntimeFields[7].Values[9, 0];//CruiseControlFlow
                newCruise_raw = newCruise_raw + newTempRuntimeFields[7].Values[10, 0];//CruiseControl2
                newCruise_raw = newCruise_raw + newTempRuntimeFields[7].Values[11, 0];//CruiseControl3

                oldCruise_raw = oldCruise_raw + oldTempRuntimeFields[7].Values[0, 0];//L0
                oldCruise_raw = oldCruise_raw + oldTempRuntimeFields[7].Values[1, 0];//L1
                oldCruise_raw = oldCruise_raw + oldTempRuntimeFields[7].Values[2, 0];//L2
                oldCruise_raw = oldCruise_raw + oldTempRuntimeFields[7].Values[3, 0];//L3
                oldCruise_raw = oldCruise_raw + oldTempRuntimeFields[7].Values[4, 0];//L4
                oldCruise_raw = oldCruise_raw + oldTempRuntimeFields[7].Values[5, 0];//L5
                oldCruise_raw = oldCruise_raw + oldTempRuntimeFields[7].Values[6, 0];//L6
                oldCruise_raw = oldCruise_raw + oldTempRuntimeFields[7].Values[7, 0];//L0_Rolling
                oldCruise_raw = oldCruise_raw + oldTempRuntimeFields[7].Values[8, 0];//CruiseControl1
                oldCruise_raw = oldCruise_raw + oldTempRuntimeFields[7].Values[9, 0];//CruiseControlFlow
                oldCruise_raw = oldCruise_raw + oldTempRuntimeFields[7].Values[10, 0];//CruiseControl2
                oldCruise_raw = oldCruise_raw + oldTempRuntimeFields[7].Values[11, 0];//CruiseControl3


                // Total time
                value = newTotalTime_raw - oldTotalTime_raw;
                // Each result goes through CalculateDIWA5DifferenceKennzahl, which takes unit,
                // type, ID and correction factor from the default figure of the fresh objRIOdata
                // and turns a negative value into an invalid 0.
                objRIOdata.Keydata.E300KeyData.TotalTime = this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.TotalTime, value);

                // Total MILEAGE
                value = newTotalMileage_raw - oldTotalMileage_raw;
                // Mileage is a plain difference and also serves as the base for the per-kilometre
                // rates below.
                objRIOdata.Keydata.E300KeyData.TotalMileage=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.TotalMileage,value);

                // Mileage 1st Gear
                value = NewObject.Keydata.E300KeyData.Mileage1Gear.RawValue - OldObject.Keydata.E300KeyData.Mileage1Gear.RawValue;
                // Per-gear mileage is subtracted directly.
                objRIOdata.Keydata.E300KeyData.Mileage1Gear = CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.Mileage1Gear, value);

                // Mileage 2nd Gear
                value = NewObject.Keydata.E300KeyData.Mileage2Gear.RawValue - OldObject.Keydata.E300KeyData.Mileage2Gear.RawValue;
                objRIOdata.Keydata.E300KeyData.Mileage2Gear = CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.Mileage2Gear, value);

                // Mileage 3rd Gear
                value = NewObject.Keydata.E300KeyData.Mileage3Gear.RawValue - OldObject.Keydata.E300KeyData.Mileage3Gear.RawValue;
                objRIOdata.Keydata.E300KeyData.Mileage3Gear = CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.Mileage3Gear, value);

                // Mileage 4th Gear
                value = NewObject.Keydata.E300KeyData.Mileage4Gear.RawValue - OldObject.Keydata.E300KeyData.Mileage4Gear.RawValue;
                objRIOdata.Keydata.E300KeyData.Mileage4Gear = CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.Mileage4Gear, value);

                // Stops per Km
                value = ((NewObject.Keydata.E300KeyData.NumOfStopsPerKm.RawValue * newTotalMileage_raw) - (OldObject.Keydata.E300KeyData.NumOfStopsPerKm.RawValue * oldTotalMileage_raw)) / (newTotalMileage_raw - oldTotalMileage_raw);
                // Rates times mileage give counts: new 2.0 at 1000 and old 3.0 at 500 give (2000 -
                // 1500) / 500 = 1.0 for the interval. Equal mileages divide by zero in double
                // arithmetic, which yields infinity or NaN instead of throwing.
                objRIOdata.Keydata.E300KeyData.NumOfStopsPerKm = CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.NumOfStopsPerKm, value);

                // Brakings per Km
                value = ((NewObject.Keydata.E300KeyData.NumOfBrakingsPerKm.RawValue * newTotalMileage_raw) - (OldObject.Keydata.E300KeyData.NumOfBrakingsPerKm.RawValue * oldTotalMileage_raw)) / (newTotalMileage_raw - oldTotalMileage_raw);
                // Same count rebuild, with braking rate times mileage.
                objRIOdata.Keydata.E300KeyData.NumOfBrakingsPerKm = this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.NumOfBrakingsPerKm, value);

                // Shiftings per Km
                value = ((NewObject.Keydata.E300KeyData.NumOfShiftingsPerKm.RawValue * newTotalMileage_raw) - (OldObject.Keydata.E300KeyData.NumOfShiftingsPerKm.RawValue * oldTotalMileage_raw)) / (newTotalMileage_raw - oldTotalMileage_raw);
                // Same count rebuild for shifts per kilometre.
                objRIOdata.Keydata.E300KeyData.NumOfShiftingsPerKm=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.NumOfShiftingsPerKm,value);

                // Ratio Drive to Standstill time
                value = (newDriveTime_raw - oldDriveTime_raw) / (newTotalTime_raw - oldTotalTime_raw);
                // Drive-time difference over total-time difference.
                objRIOdata.Keydata.E300KeyData.RatioDriveToStandstillTime=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.RatioDriveToStandstillTime,value);

                // Ratio Load time to driving time
                value = ((NewObject.Keydata.E300KeyData.RatioLoadTimeToDriveTime.RawValue * newDriveTime_raw) - (OldObject.Keydata.E300KeyData.RatioLoadTimeToDriveTime.RawValue * oldDriveTime_raw)) / (newDriveTime_raw - oldDriveTime_raw);
                // Load ratio times drive time gives load time; the difference is divided by the
                // drive-time difference.
                objRIOdata.Keydata.E300KeyData.RatioLoadTimeToDriveTime=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.RatioLoadTimeToDriveTime,value);

                // Ratio Brake time to driving time
                value = ((NewObject.Keydata.E300KeyData.RatioBrakeTimeToDriveTime.RawValue * newDriveTime_raw) - (OldObject.Keydata.E300KeyData.RatioBrakeTimeToDriveTime.RawValue * oldDriveTime_raw)) / (newDriveTime_raw - oldDriveTime_raw);
                // Same rebuild with the brake ratio.
                objRIOdata.Keydata.E300KeyData.RatioBrakeTimeToDriveTime = CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.RatioBrakeTimeToDriveTime, value);

                // Ratio Cruise time to driving time
                value = ((NewObject.Keydata.E300KeyData.RatioCruiseTimeToDriveTime.RawValue * newDriveTime_raw) - (OldObject.Keydata.E300KeyData.RatioCruiseTimeToDriveTime.RawValue * oldDriveTime_raw)) / (newDriveTime_raw - oldDriveTime_raw);
                // Same rebuild with the cruise ratio.
                objRIOdata.Keydata.E300KeyData.RatioCruiseTimeToDriveTime=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.RatioCruiseTimeToDriveTime,value);

                // Average speed with stops
                value = ((newTotalMileage_raw - oldTotalMileage_raw) / ((newTotalTime_raw - oldTotalTime_raw) / (100 * 3600)));
                // Mileage difference over time difference scaled by 100 × 3600 = 360000. For
                // example, 50 over a time difference of 720000 gives 50 / 2 = 25.
                objRIOdata.Keydata.E300KeyData.AverageSpeedWithStops = this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.AverageSpeedWithStops,value);

                // Average speed without stops
                value = ((newTotalMileage_raw - oldTotalMileage_raw) / ((newDriveTime_raw - oldDriveTime_raw) / 360000000.0));
                // Drive time is total time times a ratio, so the divisor here is 360000000.0
                // instead of 360000. A mileage of 50 over a drive-time difference of 720000000
                // gives 25.
                objRIOdata.Keydata.E300KeyData.AverageSpeedWithoutStops = this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.AverageSpeedWithoutStops,value);

                // Reused first for the transmission-oil histogram in field 64 and then for the
                // retarder-oil histogram in field 65.
                Double newTimeNumerator = 0;
                Double newTimeDenominator = 0;

                // Average trans oil temp
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[1, 0]-oldTempRuntimeFields[64].Values[1, 0])*2.5);
                // Each class difference is weighted by its own factor: 2.5 for row 1, rising by 5
                // per row up to 187.5 for row 38. Row 0 is left out of both numerator and
                // denominator.
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[2, 0]-oldTempRuntimeFields[64].Values[2, 0])*7.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[3, 0]-oldTempRuntimeFields[64].Values[3, 0])*12.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[4, 0]-oldTempRuntimeFields[64].Values[4, 0])*17.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[5, 0]-oldTempRuntimeFields[64].Values[5, 0])*22.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[6, 0]-oldTempRuntimeFields[64].Values[6, 0])*27.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[7, 0]-oldTempRuntimeFields[64].Values[7, 0])*32.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[8, 0]-oldTempRuntimeFields[64].Values[8, 0])*37.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[9, 0]-oldTempRuntimeFields[64].Values[9, 0])*42.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[10, 0]-oldTempRuntimeFields[64].Values[10, 0])*47.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[11, 0]-oldTempRuntimeFields[64].Values[11, 0])*52.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[12, 0]-oldTempRuntimeFields[64].Values[12, 0])*57.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[13, 0]-oldTempRuntimeFields[64].Values[13, 0])*62.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[14, 0]-oldTempRuntimeFields[64].Values[14, 0])*67.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[15, 0]-oldTempRuntimeFields[64].Values[15, 0])*72.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[16, 0]-oldTempRuntimeFields[64].Values[16, 0])*77.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[17, 0]-oldTempRuntimeFields[64].Values[17, 0])*82.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[18, 0]-oldTempRuntimeFields[64].Values[18, 0])*87.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[19, 0]-oldTempRuntimeFields[64].Values[19, 0])*92.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[20, 0]-oldTempRuntimeFields[64].Values[20, 0])*97.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[21, 0]-oldTempRuntimeFields[64].Values[21, 0])*102.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[22, 0]-oldTempRuntimeFields[64].Values[22, 0])*107.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[23, 0]-oldTempRuntimeFields[64].Values[23, 0])*112.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[24, 0]-oldTempRuntimeFields[64].Values[24, 0])*117.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[25, 0]-oldTempRuntimeFields[64].Values[25, 0])*122.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[26, 0]-oldTempRuntimeFields[64].Values[26, 0])*127.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[27, 0]-oldTempRuntimeFields[64].Values[27, 0])*132.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[28, 0]-oldTempRuntimeFields[64].Values[28, 0])*137.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[29, 0]-oldTempRuntimeFields[64].Values[29, 0])*142.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[30, 0]-oldTempRuntimeFields[64].Values[30, 0])*147.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[31, 0]-oldTempRuntimeFields[64].Values[31, 0])*152.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[32, 0]-oldTempRuntimeFields[64].Values[32, 0])*157.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[33, 0]-oldTempRuntimeFields[64].Values[33, 0])*162.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[34, 0]-oldTempRuntimeFields[64].Values[34, 0])*167.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[35, 0]-oldTempRuntimeFields[64].Values[35, 0])*172.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[36, 0]-oldTempRuntimeFields[64].Values[36, 0])*177.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[37, 0]-oldTempRuntimeFields[64].Values[37, 0])*182.5);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[64].Values[38, 0]-oldTempRuntimeFields[64].Values[38, 0])*187.5);

                // The denominator is the summed difference of the same rows 1 to 38.
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[1, 0]-oldTempRuntimeFields[64].Values[1, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[2, 0]-oldTempRuntimeFields[64].Values[2, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[3, 0]-oldTempRuntimeFields[64].Values[3, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[4, 0]-oldTempRuntimeFields[64].Values[4, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[5, 0]-oldTempRuntimeFields[64].Values[5, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[6, 0]-oldTempRuntimeFields[64].Values[6, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[7, 0]-oldTempRuntimeFields[64].Values[7, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[8, 0]-oldTempRuntimeFields[64].Values[8, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[9, 0]-oldTempRuntimeFields[64].Values[9, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[10, 0]-oldTempRuntimeFields[64].Values[10, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[11, 0]-oldTempRuntimeFields[64].Values[11, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[12, 0]-oldTempRuntimeFields[64].Values[12, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[13, 0]-oldTempRuntimeFields[64].Values[13, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[14, 0]-oldTempRuntimeFields[64].Values[14, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[15, 0]-oldTempRuntimeFields[64].Values[15, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[16, 0]-oldTempRuntimeFields[64].Values[16, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[17, 0]-oldTempRuntimeFields[64].Values[17, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[18, 0]-oldTempRuntimeFields[64].Values[18, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[19, 0]-oldTempRuntimeFields[64].Values[19, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[20, 0]-oldTempRuntimeFields[64].Values[20, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[21, 0]-oldTempRuntimeFields[64].Values[21, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[22, 0]-oldTempRuntimeFields[64].Values[22, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[23, 0]-oldTempRuntimeFields[64].Values[23, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[24, 0]-oldTempRuntimeFields[64].Values[24, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[25, 0]-oldTempRuntimeFields[64].Values[25, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[26, 0]-oldTempRuntimeFields[64].Values[26, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[27, 0]-oldTempRuntimeFields[64].Values[27, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[28, 0]-oldTempRuntimeFields[64].Values[28, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[29, 0]-oldTempRuntimeFields[64].Values[29, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[30, 0]-oldTempRuntimeFields[64].Values[30, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[31, 0]-oldTempRuntimeFields[64].Values[31, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[32, 0]-oldTempRuntimeFields[64].Values[32, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[33, 0]-oldTempRuntimeFields[64].Values[33, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[34, 0]-oldTempRuntimeFields[64].Values[34, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[35, 0]-oldTempRuntimeFields[64].Values[35, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[36, 0]-oldTempRuntimeFields[64].Values[36, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[37, 0]-oldTempRuntimeFields[64].Values[37, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[64].Values[38, 0]-oldTempRuntimeFields[64].Values[38, 0]);

                // Ten times the weighted sum over the summed counts. If only row 3 grew, by 40,
                // the result is 40 × 12.5 × 10 / 40 = 125. If no row grew, the result is 0 / 0,
                // which is NaN.
                value = (newTimeNumerator * 10) / newTimeDenominator;
                objRIOdata.Keydata.E300KeyData.AverageTemperatureTransOil = this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.AverageTemperatureTransOil,value);

                // Average retarder oil temp
                newTimeNumerator = 0;
                // Reset before the retarder histogram, which uses rows 1 to 18 with weights 85 to
                // 255 in steps of 10.
                newTimeDenominator = 0;

                // Row 0 of field 65 is again excluded.
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[1, 0]-oldTempRuntimeFields[65].Values[1, 0])*85);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[2, 0]-oldTempRuntimeFields[65].Values[2, 0])*95);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[3, 0]-oldTempRuntimeFields[65].Values[3, 0])*105);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[4, 0]-oldTempRuntimeFields[65].Values[4, 0])*115);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[5, 0]-oldTempRuntimeFields[65].Values[5, 0])*125);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[6, 0]-oldTempRuntimeFields[65].Values[6, 0])*135);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[7, 0]-oldTempRuntimeFields[65].Values[7, 0])*145);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[8, 0]-oldTempRuntimeFields[65].Values[8, 0])*155);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[9, 0]-oldTempRuntimeFields[65].Values[9, 0])*165);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[10, 0]-oldTempRuntimeFields[65].Values[10, 0])*175);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[11, 0]-oldTempRuntimeFields[65].Values[11, 0])*185);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[12, 0]-oldTempRuntimeFields[65].Values[12, 0])*195);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[13, 0]-oldTempRuntimeFields[65].Values[13, 0])*205);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[14, 0]-oldTempRuntimeFields[65].Values[14, 0])*215);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[15, 0]-oldTempRuntimeFields[65].Values[15, 0])*225);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[16, 0]-oldTempRuntimeFields[65].Values[16, 0])*235);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[17, 0]-oldTempRuntimeFields[65].Values[17, 0])*245);
                newTimeNumerator = newTimeNumerator + ((newTempRuntimeFields[65].Values[18, 0]-oldTempRuntimeFields[65].Values[18, 0])*255);

                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[1, 0]-oldTempRuntimeFields[65].Values[1, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[2, 0]-oldTempRuntimeFields[65].Values[2, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[3, 0]-oldTempRuntimeFields[65].Values[3, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[4, 0]-oldTempRuntimeFields[65].Values[4, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[5, 0]-oldTempRuntimeFields[65].Values[5, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[6, 0]-oldTempRuntimeFields[65].Values[6, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[7, 0]-oldTempRuntimeFields[65].Values[7, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[8, 0]-oldTempRuntimeFields[65].Values[8, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[9, 0]-oldTempRuntimeFields[65].Values[9, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[10, 0]-oldTempRuntimeFields[65].Values[10, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[11, 0]-oldTempRuntimeFields[65].Values[11, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[12, 0]-oldTempRuntimeFields[65].Values[12, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[13, 0]-oldTempRuntimeFields[65].Values[13, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[14, 0]-oldTempRuntimeFields[65].Values[14, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[15, 0]-oldTempRuntimeFields[65].Values[15, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[16, 0]-oldTempRuntimeFields[65].Values[16, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[17, 0]-oldTempRuntimeFields[65].Values[17, 0]);
                newTimeDenominator = newTimeDenominator + (newTempRuntimeFields[65].Values[18, 0]-oldTempRuntimeFields[65].Values[18, 0]);

                // Same formula; if only row 1 grew, the result is 85 × 10 = 850.
                value = (newTimeNumerator * 10) / newTimeDenominator;
                objRIOdata.Keydata.E300KeyData.AverageTemperatureRetOil=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.AverageTemperatureRetOil,value);

                // Calculate total gear shifts
                value = NewObject.Keydata.E300KeyData.NumOfGearShifts.RawValue - OldObject.Keydata.E300KeyData.NumOfGearShifts.RawValue;
                // Shift counts are plain differences.
                objRIOdata.Keydata.E300KeyData.NumOfGearShifts=CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.NumOfGearShifts,value);

                // Calculate Gear shifts between 1st and 2nd gear
                value = NewObject.Keydata.E300KeyData.NumOfGearShifts1_2.RawValue - OldObject.Keydata.E300KeyData.NumOfGearShifts1_2.RawValue;
                objRIOdata.Keydata.E300KeyData.NumOfGearShifts1_2=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.NumOfGearShifts1_2,value);

                // Calculate Gear Shifts between 2nd and 3rd gear
                value = NewObject.Keydata.E300KeyData.NumOfGearShifts2_3.RawValue - OldObject.Keydata.E300KeyData.NumOfGearShifts2_3.RawValue;
                objRIOdata.Keydata.E300KeyData.NumOfGearShifts2_3=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.NumOfGearShifts2_3,value);

                // Calculate Gear Shifts between 3rd and 4th gear
                value = NewObject.Keydata.E300KeyData.NumOfGearShifts3_4.RawValue - OldObject.Keydata.E300KeyData.NumOfGearShifts3_4.RawValue;
                objRIOdata.Keydata.E300KeyData.NumOfGearShifts3_4=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.NumOfGearShifts3_4,value);

                // Calculate Gear Shifts per Hour
                value = ((NewObject.Keydata.E300KeyData.NumOfGearShiftsPerHour.RawValue * newDriveTime_raw) - (OldObject.Keydata.E300KeyData.NumOfGearShiftsPerHour.RawValue * oldDriveTime_raw)) / (newDriveTime_raw - oldDriveTime_raw);
                // Shifts per hour times drive time gives a shift count; the difference is divided
                // by the drive-time difference.
                objRIOdata.Keydata.E300KeyData.NumOfGearShiftsPerHour=CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.NumOfGearShiftsPerHour,value);

                // Calculate Part of retarder braking within driving time
                value = ((NewObject.Keydata.E300KeyData.PartOfRetarderBraking.RawValue * newBrakingForce_raw) - (OldObject.Keydata.E300KeyData.PartOfRetarderBraking.RawValue * oldBrakingForce_raw)) / (newBrakingForce_raw - oldBrakingForce_raw);
                // The retarder part uses the braking base from field 7, rows 7 to 11.
                objRIOdata.Keydata.E300KeyData.PartOfRetarderBraking=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.PartOfRetarderBraking,value);

                // Calculate Part of 1st gear within driving time
                value = ((NewObject.Keydata.E300KeyData.PartOfDriveTime1Gear.RawValue * newTotalTime_raw) - (OldObject.Keydata.E300KeyData.PartOfDriveTime1Gear.RawValue * oldTotalTime_raw)) / (newTotalTime_raw - oldTotalTime_raw);
                // Gear time parts use total time as their base.
                objRIOdata.Keydata.E300KeyData.PartOfDriveTime1Gear=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.PartOfDriveTime1Gear,value);

                // Calculate Part of 2nd gear within driving time
                value = ((NewObject.Keydata.E300KeyData.PartOfDriveTime2Gear.RawValue * newTotalTime_raw) - (OldObject.Keydata.E300KeyData.PartOfDriveTime2Gear.RawValue * oldTotalTime_raw)) / (newTotalTime_raw - oldTotalTime_raw);
                objRIOdata.Keydata.E300KeyData.PartOfDriveTime2Gear=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.PartOfDriveTime2Gear,value);

                // Calculate Part of 3rd gear within driving time
                value = ((NewObject.Keydata.E300KeyData.PartOfDriveTime3Gear.RawValue * newTotalTime_raw) - (OldObject.Keydata.E300KeyData.PartOfDriveTime3Gear.RawValue * oldTotalTime_raw)) / (newTotalTime_raw - oldTotalTime_raw);
                objRIOdata.Keydata.E300KeyData.PartOfDriveTime3Gear=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.PartOfDriveTime3Gear,value);

                // Calculate Part of 4th gear within driving time
                value = ((NewObject.Keydata.E300KeyData.PartOfDriveTime4Gear.RawValue * newTotalTime_raw) - (OldObject.Keydata.E300KeyData.PartOfDriveTime4Gear.RawValue * oldTotalTime_raw)) / (newTotalTime_raw - oldTotalTime_raw);
                objRIOdata.Keydata.E300KeyData.PartOfDriveTime4Gear=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.PartOfDriveTime4Gear,value);

                // Average speed
                value = ((NewObject.Keydata.E300KeyData.AverageSpeedForwardEngaged.RawValue * newCruise_raw) - (OldObject.Keydata.E300KeyData.AverageSpeedForwardEngaged.RawValue * oldCruise_raw)) / (newCruise_raw - oldCruise_raw);
                // Speed with forward gear engaged uses the cruise base from field 7, rows 0 to 11.
                objRIOdata.Keydata.E300KeyData.AverageSpeedForwardEngaged=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.AverageSpeedForwardEngaged,value);

                // Blocked brake point
                value = NewObject.Keydata.E300KeyData.BlockedBrakePoint.RawValue - OldObject.Keydata.E300KeyData.BlockedBrakePoint.RawValue;
                // Accumulating counters are subtracted directly.
                objRIOdata.Keydata.E300KeyData.BlockedBrakePoint=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.BlockedBrakePoint,value);

                // Total fuel consumption
                value = NewObject.Keydata.E300KeyData.TotalFuelConsumption.RawValue - OldObject.Keydata.E300KeyData.TotalFuelConsumption.RawValue;
                objRIOdata.Keydata.E300KeyData.TotalFuelConsumption=this.CalculateDIWA5DifferenceKennzahl(objRIOdata.Keydata.E300KeyData.TotalFuelConsumption,value);

                // Both flags are set once every figure has been computed, whether or not each
                // single figure came out valid.
                objRIOdata.Keydata.E300KeyData.DataIsValid = true;
                objRIOdata.Keydata.DataIsValid = true;
            }

            return objRIOdata;
        }
        /// <summary>
        /// Wraps a difference value in a new KeyFigure, copying unit, type, ID and correction
        /// factor from the template. It then derives the scaled and formatted value from the type,
        /// and the unit label from the unit. Negative values become 0 and the figure is flagged
        /// invalid. Any exception returns an empty KeyFigure.
        /// </summary>
        KeyFigure CalculateDIWA5DifferenceKennzahl(KeyFigure keyFigure, double KeyFigureRawData)
        {
            try
            {
                // Unit labels for both unit systems; the label is chosen from the template's unit
                // further down.
                String formatedDegree_SI = "°C";
                String formatedDegree_US = "°F";
                String formatedMileage_SI = "km";
                String formatedMileage_US = "mi";
                String formatedPercentage = "%";
                String formatedSpeed_SI = "km/h";
                String formatedSpeed_US = "mph";
                String formatedLitre_SI = "l";
                String formatedLitre_US = "US-Quart";
                String formatedTime = "h";

                // Fixed at SI, so every label below takes its SI form.
                Units unit = Units.SI;
                KeyFigure diffKeyFigure = new KeyFigure();
                // Carries the computed value unchanged into RawValue; scaling happens in the type
                // switch below.
                diffKeyFigure.RawValue = KeyFigureRawData;
                diffKeyFigure.Unit = keyFigure.Unit;
                diffKeyFigure.Typ = keyFigure.Typ;
                diffKeyFigure.ID = keyFigure.ID;
                diffKeyFigure.CorrectionFactor = keyFigure.CorrectionFactor;

                #region SI..US Transition
                if (unit == Units.US)
                {
                    double errorValue = -999999;
                    switch (diffKeyFigure.Unit)
                    {
                        case KeyFigureUnit.Mileage:
                            diffKeyFigure.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.MileageSI2US(diffKeyFigure.RawValue, errorValue);
                            if (diffKeyFigure.RawValue == errorValue)
                            {
                                return new KeyFigure();
                            }
                            break;
                        case KeyFigureUnit.Speed:
                            diffKeyFigure.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.SpeedSI2US(diffKeyFigure.RawValue, errorValue);
                            if (diffKeyFigure.RawValue == errorValue)
                            {
                                return new KeyFigure();
                            }
                            break;
                        case KeyFigureUnit.Litre:
                            diffKeyFigure.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.LitreSI2US(diffKeyFigure.RawValue, errorValue);
                            if (diffKeyFigure.RawValue == errorValue)
                            {
                                return new KeyFigure();
                            }
                            break;
                        case KeyFigureUnit.Temperature:
                            diffKeyFigure.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.TemperatureSI2US(diffKeyFigure.RawValue, errorValue);
                            if (diffKeyFigure.RawValue == errorValue)
                            {
                                return new KeyFigure();
                            }
                            break;
                    }
                }
                #endregion

                #region Difference Kennzahl

                // A negative difference, such as a counter lower in the new report, is reported as
                // 0 and invalid.
                Boolean valueIsValid = true;
                if ((diffKeyFigure.RawValue < 0) || (diffKeyFigure == null))
                {
                    diffKeyFigure.RawValue = 0;
                    valueIsValid = false;
                }
                switch (diffKeyFigure.Typ)
                {
                    // DeziDot holds tenths: raw 253 becomes 25.3, formatted with one decimal.
                    case KeyFigureType.DeziDot:
                        diffKeyFigure.ScaledValue = (diffKeyFigure.RawValue/10);
                        diffKeyFigure.FormatedValue = diffKeyFigure.ScaledValue.ToString("N1");
                        break;

                    // Numeric rounds to a whole number. Math.Round uses banker's rounding by
                    // default, so 2.5 becomes 2 and 3.5 becomes 4.
                    case KeyFigureType.Numeric:
                        diffKeyFigure.ScaledValue = (int)Math.Round(diffKeyFigure.RawValue);
                        diffKeyFigure.FormatedValue = diffKeyFigure.ScaledValue.ToString("N0");
                        break;

                    // Time slices are truncated to int and formatted by Converter.GetTimeString.
                    case KeyFigureType.TimeSlices:
                        diffKeyFigure.ScaledValue = (int)diffKeyFigure.RawValue;
                        diffKeyFigure.FormatedValue = Converter.GetTimeString((int)diffKeyFigure.ScaledValue);
                        break;
                }
                // The label follows the template's unit: Empty gives no label, Percentage gives %
                // and Time gives h.
                switch (keyFigure.Unit)
                {
                    case KeyFigureUnit.Empty:
                        diffKeyFigure.FormatedUnit = "";
                        break;

                    case KeyFigureUnit.Mileage:
                        if (unit == Units.US) diffKeyFigure.FormatedUnit = formatedMileage_US;
                        else diffKeyFigure.FormatedUnit = formatedMileage_SI;
                        break;

                    case KeyFigureUnit.Speed:
                        if (unit == Units.US) diffKeyFigure.FormatedUnit = formatedSpeed_US;
                        else diffKeyFigure.FormatedUnit = formatedSpeed_SI;
                        break;

                    case KeyFigureUnit.Litre:
                        if (unit == Units.US) diffKeyFigure.FormatedUnit = formatedLitre_US;
                        else diffKeyFigure.FormatedUnit = formatedLitre_SI;
                        break;

                    case KeyFigureUnit.Percentage:
                        diffKeyFigure.FormatedUnit = formatedPercentage;
                        break;

                    case KeyFigureUnit.Temperature:
                        if (unit == Units.US) diffKeyFigure.FormatedUnit = formatedDegree_US;
                        else diffKeyFigure.FormatedUnit = formatedDegree_SI;
                        break;

                    case KeyFigureUnit.Time:
                        diffKeyFigure.FormatedUnit = formatedTime;
                        break;
                }

                // Valid unless the value was negative.
                diffKeyFigure.DataIsValid = valueIsValid;

                return diffKeyFigure;
                #endregion
            }
            catch
            {
                return new KeyFigure();
            }
        }

        /// <summary>
        /// Parses an ECU source and dispatches on the exact runtime type of the parsed object.
        /// Because GetType is compared for equality, a subclass of one of the three types falls
        /// through to the empty result. A null AlternativeFilename selects the one-argument manager
        /// constructor; otherwise the string is passed together with the alternative name. Null
        /// data, an unknown type or any exception all yield a new RIOobject.
        /// </summary>
        private RIOobject OpenECUFile(String FilenameOrContent, String AlternativeFilename)
        {
            try
            {
                if (AlternativeFilename == null)
                {
                    objECUFileManger = new VALLAREX.DiagnosticLayer.ECUFile.ECUfileManager(FilenameOrContent);

                }
                else
                {
                    objECUFileManger = new VALLAREX.DiagnosticLayer.ECUFile.ECUfileManager(FilenameOrContent, AlternativeFilename);
                }
                Object objCircuit = objECUFileManger.GetECUData();

                // A null result from the manager gives an empty report.
                if (objCircuit != null)
                {
                    // DIWA5 path.
                    if (objCircuit.GetType() == typeof(KWP_DIWA5_ECUFile))
                    {
                        KWP_DIWA5_ECUFile ecuFileDataObject = (KWP_DIWA5_ECUFile)objCircuit;
                        return GetDIWA5Data(ecuFileDataObject);
                    }
                    else if (objCircuit.GetType() == typeof(KWP_DIWA5H_ECUFile))
                    {
                        KWP_DIWA5H_ECUFile ecuFileDataObject = (KWP_DIWA5H_ECUFile)objCircuit;
                        return GetDIWA5HData(ecuFileDataObject);
                    }
                    else if (objCircuit.GetType() == typeof(KWP_DIWA3_E310_ECUFile))
                    {
                        KWP_DIWA3_E310_ECUFile ecuFileDataObject = (KWP_DIWA3_E310_ECUFile)objCircuit;
                        return GetDIWA3E310Data(ecuFileDataObject);
                    }
                    else
                    {
                        return new RIOobject();
                    }
                }
                else
                {
                    return new RIOobject();
                }
            }
            catch
            {
                // Any exception from parsing or report building, such as a repeated runtime ID,
                // ends here with an empty report.
                return new RIOobject();
            }
        }

        /// <summary>
        /// Parses a BDS source and hands it, together with the axle and tyre values, to GETBDSData.
        /// Any exception returns an empty RIOobject. The int values widen to double on the way to
        /// the E200 collector.
        /// </summary>
        private RIOobject OpenBDSfile(String FilenameOrContent, int iaxle, int irdyn, String AlternativeFilename)
        {
            try
            {
                if (AlternativeFilename == null)
                {
                    objBDSFileManager = new VALLAREX.DiagnosticLayer.BDSFile.BDSfileManager(FilenameOrContent);
                    KWP_DIWA3_E200_BDSFile objCircuit = objBDSFileManager.GetBDSData();
                    return this.GETBDSData(objCircuit, iaxle, irdyn);
                }
                else
                {
                    objBDSFileManager = new VALLAREX.DiagnosticLayer.BDSFile.BDSfileManager(FilenameOrContent, AlternativeFilename);
                    KWP_DIWA3_E200_BDSFile objCircuit = objBDSFileManager.GetBDSData();
                    return this.GETBDSData(objCircuit, iaxle, irdyn);
                }
            }
            catch
            {
                return new RIOobject();
            }
        }

        /// <summary>
        /// Fills the header of a BDS report and runs the E200 collection. The time stamp is the
        /// processing time, whereas the ECU path uses the file's own time.
        /// </summary>
        RIOobject GETBDSData(KWP_DIWA3_E200_BDSFile bdsFileData, int iaxle, int irdyn)
        {
            RIOobject objRIOdata = new RIOobject();
            objRIOdata.TypeOfFile = FileTyp.BDSFile;

            objRIOdata.DataIsValid = bdsFileData.DataIsValid;
            objRIOdata.DateTime = DateTime.Now;
            objRIOdata.Filename = bdsFileData.BasicFilename;
            objRIOdata.Path = bdsFileData.BasicPath;
            objRIOdata.ProjectTyp = bdsFileData.ProjectTyp;
            // No E300 key figures are read on this path, so the axle and tyre values come only
            // from the caller.
            objRIOdata = this.GetRIARuntimeData(bdsFileData, objRIOdata, iaxle, irdyn);
            objRIOdata.DataIsValid = true;
            return objRIOdata;
        }

        /// <summary>
        /// Builds the report for a DIWA5 file in a fixed order: identification, runtime fields,
        /// E300 key figures, then E200 collection. The key figures must come before the E200 step,
        /// because their header figures supply the axle and tyre values for the mileage.
        /// </summary>
        RIOobject GetDIWA5Data(KWP_DIWA5_ECUFile ecuFileDataObject)
        {
            RIOobject objRIOdata = new RIOobject();
           
            objRIOdata.TypeOfFile=FileTyp.ECUFile;
            objRIOdata.DataIsValid = ecuFileDataObject.DataIsValid;
            // The report time is the file's own time, not the processing time.
            objRIOdata.DateTime = ecuFileDataObject.DateTime;
            objRIOdata.Filename = ecuFileDataObject.BasicFilename;
            objRIOdata.Path = ecuFileDataObject.BasicPath;
            objRIOdata.ProjectTyp = ecuFileDataObject.ProjectTyp;

            objRIOdata = GetDIWA5IdentificationData(ecuFileDataObject, objRIOdata);
            // Runtime fields are added before the E200 step, so their IDs take precedence over
            // derived E200 fields with the same ID.
            objRIOdata = GetDIWA5RuntimeData(ecuFileDataObject, objRIOdata);
            objRIOdata = GetDIWA5KeyData(ecuFileDataObject, objRIOdata);

            // The header values are used only when key data and both header figures are valid.
            // Otherwise zeros are passed, which leaves mileage and all per-kilometre figures
            // invalid.
            if ((objRIOdata.Keydata.DataIsValid == true && 
                objRIOdata.Keydata.E300KeyData.HeaderParameterAxisCorrectionValue.DataIsValid == true &&
                objRIOdata.Keydata.E300KeyData.HeaderParameterDynamicTireRadius.DataIsValid == true))
            {
                objRIOdata = this.GetRIARuntimeData(ecuFileDataObject, objRIOdata, objRIOdata.Keydata.E300KeyData.HeaderParameterAxisCorrectionValue.RawValue, objRIOdata.Keydata.E300KeyData.HeaderParameterDynamicTireRadius.RawValue);
            }
            else
            {
                objRIOdata = this.GetRIARuntimeData(ecuFileDataObject, objRIOdata, 0, 0);
            }
            return objRIOdata;
        }

        /// <summary>
        /// Same order and rules as GetDIWA5Data, for a DIWA5H file.
        /// </summary>
        RIOobject GetDIWA5HData(KWP_DIWA5H_ECUFile ecuFileDataObject)
        {
            RIOobject objRIOdata = new RIOobject();
           
            objRIOdata.TypeOfFile=FileTyp.ECUFile;
            objRIOdata.DataIsValid = ecuFileDataObject.DataIsValid;
            objRIOdata.DateTime = ecuFileDataObject.DateTime;
            objRIOdata.Filename = ecuFileDataObject.BasicFilename;
            objRIOdata.Path = ecuFileDataObject.BasicPath;
            objRIOdata.ProjectTyp = ecuFileDataObject.ProjectTyp;

            objRIOdata = GetDIWA5HIdentificationData(ecuFileDataObject, objRIOdata);
            objRIOdata = GetDIWA5HRuntimeData(ecuFileDataObject, objRIOdata);
            objRIOdata = GetDIWA5HKeyData(ecuFileDataObject, objRIOdata);


            // The header values reach the E200 step only when the key data and both header figures
            // are valid.
            if ((objRIOdata.Keydata.DataIsValid == true && 
                objRIOdata.Keydata.E300KeyData.HeaderParameterAxisCorrectionValue.DataIsValid == true &&
                objRIOdata.Keydata.E300KeyData.HeaderParameterDynamicTireRadius.DataIsValid == true))
            {
                objRIOdata = this.GetRIARuntimeData(ecuFileDataObject, objRIOdata, objRIOdata.Keydata.E300KeyData.HeaderParameterAxisCorrectionValue.RawValue, objRIOdata.Keydata.E300KeyData.HeaderParameterDynamicTireRadius.RawValue);
            }
            else
            {
                objRIOdata = this.GetRIARuntimeData(ecuFileDataObject, objRIOdata, 0, 0);
            }
            return objRIOdata;
        }

        /// <summary>
        /// Same order and rules as GetDIWA5Data, for a DIWA3 E310 file.
        /// </summary>
        RIOobject GetDIWA3E310Data(KWP_DIWA3_E310_ECUFile ecuFileDataObject)
        {
            RIOobject objRIOdata = new RIOobject();
           
            objRIOdata.TypeOfFile=FileTyp.ECUFile;
            objRIOdata.DataIsValid = ecuFileDataObject.DataIsValid;
            objRIOdata.DateTime = ecuFileDataObject.DateTime;
            objRIOdata.Filename = ecuFileDataObject.BasicFilename;
            objRIOdata.Path = ecuFileDataObject.BasicPath;
            objRIOdata.ProjectTyp = ecuFileDataObject.ProjectTyp;

            objRIOdata = GetDIWA3E310IdentificationData(ecuFileDataObject, objRIOdata);
            objRIOdata = GetDIWA3E310RuntimeData(ecuFileDataObject, objRIOdata);
            objRIOdata = GetDIWA3E310KeyData(ecuFileDataObject, objRIOdata);


            // Zeros are passed unless the key data and both header figures are valid.
            if ((objRIOdata.Keydata.DataIsValid == true && 
                objRIOdata.Keydata.E300KeyData.HeaderParameterAxisCorrectionValue.DataIsValid == true &&
                objRIOdata.Keydata.E300KeyData.HeaderParameterDynamicTireRadius.DataIsValid == true))
            {
                objRIOdata = this.GetRIARuntimeData(ecuFileDataObject, objRIOdata, objRIOdata.Keydata.E300KeyData.HeaderParameterAxisCorrectionValue.RawValue, objRIOdata.Keydata.E300KeyData.HeaderParameterDynamicTireRadius.RawValue);
            }
            else
            {
                objRIOdata = this.GetRIARuntimeData(ecuFileDataObject, objRIOdata, 0, 0);
            }
            return objRIOdata;
        }

        /// <summary>
        /// Converts each ECU runtime field through RuntimeDataManager.RuntimeUpdateForReport into a
        /// RuntimeField and adds the fields that come back valid. Event maps to Events, and every
        /// other type maps to Times. Dictionary.Add throws on a repeated ID, which ends the open in
        /// OpenECUFile's catch.
        /// </summary>
        RIOobject GetDIWA5RuntimeData(KWP_DIWA5_ECUFile ecuFileDataObject, RIOobject objRIOdata)
        {
            if (ecuFileDataObject.RuntimeData.DataIsValid == true)
            {
                // GetRuntimeData with Rioupdate method
                VALLAREX.DiagnosticLayer.RuntimeData.RuntimeDataManager objRuntimeDataManager = new VALLAREX.DiagnosticLayer.RuntimeData.RuntimeDataManager();

                foreach (VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataField ecuField in ecuFileDataObject.RuntimeData.DataFields.Values)
                {
                    // Update fields for report
                    VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataField reportField = objRuntimeDataManager.RuntimeUpdateForReport(ecuField);
                    // Invalid report fields are skipped, but the runtime data is still flagged
                    // valid afterwards.
                    if (reportField.DataIsValid == true)
                    {
                        WELSATRO.SubClasses.RuntimeField newField = new WELSATRO.SubClasses.RuntimeField();
                        newField.DataIsValid = reportField.DataIsValid;
                        newField.FieldName = reportField.FieldName;
                        newField.Group = reportField.Group;
                        newField.GroupName = reportField.GroupName;
                        newField.ID = reportField.ID;
                        newField.Values = reportField.Values;
                        newField.xNum = reportField.xNum;
                        newField.yNum = reportField.yNum;
                        // Only Event maps to Events; every other type becomes Times.
                        if (reportField.zTypes == VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataType.Event)
                        {
                            newField.zTypes = VALLAREX.WELSATRO.SubClasses.CumulationTyp.Events;
                        }
                        else
                        {
                            newField.zTypes = VALLAREX.WELSATRO.SubClasses.CumulationTyp.Times;
                        }
                        objRIOdata.RuntimeData.DataFields.Add(reportField.ID, newField);
                    }
                }
                objRIOdata.RuntimeData.DataIsValid = true;
            }
            else
            {
                objRIOdata.RuntimeData.DataIsValid = false;
            }
            return objRIOdata;
        }

        /// <summary>
        /// Same conversion as GetDIWA5RuntimeData, for a DIWA5H file.
        /// </summary>
        RIOobject GetDIWA5HRuntimeData(KWP_DIWA5H_ECUFile ecuFileDataObject, RIOobject objRIOdata)
        {
            if (ecuFileDataObject.RuntimeData.DataIsValid == true)
            {
                // GetRuntimeData with Rioupdate method
                VALLAREX.DiagnosticLayer.RuntimeData.RuntimeDataManager objRuntimeDataManager = new VALLAREX.DiagnosticLayer.RuntimeData.RuntimeDataManager();

                foreach (VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataField ecuField in ecuFileDataObject.RuntimeData.DataFields.Values)
                {
                    // Update fields for report
                    VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataField reportField = objRuntimeDataManager.RuntimeUpdateForReport(ecuField);
                    // Fields that RuntimeUpdateForReport marks invalid are left out.
                    if (reportField.DataIsValid == true)
                    {
                        WELSATRO.SubClasses.RuntimeField newField = new WELSATRO.SubClasses.RuntimeField();
                        newField.DataIsValid = reportField.DataIsValid;
                        newField.FieldName = reportField.FieldName;
                        newField.Group = reportField.Group;
                        newField.GroupName = reportField.GroupName;
                        newField.ID = reportField.ID;
                        newField.Values = reportField.Values;
                        newField.xNum = reportField.xNum;
                        newField.yNum = reportField.yNum;
                        if (reportField.zTypes == VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataType.Event)
                        {
                            newField.zTypes = VALLAREX.WELSATRO.SubClasses.CumulationTyp.Events;
                        }
                        else
                        {
                            newField.zTypes = VALLAREX.WELSATRO.SubClasses.CumulationTyp.Times;
                        }
                        // Throws on a repeated ID, like the DIWA5 variant.
                        objRIOdata.RuntimeData.DataFields.Add(reportField.ID, newField);
                    }
                }
                objRIOdata.RuntimeData.DataIsValid = true;
            }
            else
            {
                objRIOdata.RuntimeData.DataIsValid = false;
            }
            return objRIOdata;
        }

        /// <summary>
        /// Same conversion as GetDIWA5RuntimeData, for a DIWA3 E310 file.
        /// </summary>
        RIOobject GetDIWA3E310RuntimeData(KWP_DIWA3_E310_ECUFile ecuFileDataObject, RIOobject objRIOdata)
        {
            if (ecuFileDataObject.RuntimeData.DataIsValid == true)
            {
                // GetRuntimeData with Rioupdate method
                VALLAREX.DiagnosticLayer.RuntimeData.RuntimeDataManager objRuntimeDataManager = new VALLAREX.DiagnosticLayer.RuntimeData.RuntimeDataManager();

                foreach (VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataField ecuField in ecuFileDataObject.RuntimeData.DataFields.Values)
                {
                    // Update fields for report
                    VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataField reportField = objRuntimeDataManager.RuntimeUpdateForReport(ecuField);
                    // Invalid report fields are left out.
                    if (reportField.DataIsValid == true)
                    {
                        WELSATRO.SubClasses.RuntimeField newField = new WELSATRO.SubClasses.RuntimeField();
                        newField.DataIsValid = reportField.DataIsValid;
                        newField.FieldName = reportField.FieldName;
                        newField.Group = reportField.Group;
                        newField.GroupName = reportField.GroupName;
                        newField.ID = reportField.ID;
                        newField.Values = reportField.Values;
                        newField.xNum = reportField.xNum;
                        newField.yNum = reportField.yNum;
                        if (reportField.zTypes == VALLAREX.DiagnosticLayer.ECUFile.SubClasses.RuntimeDataType.Event)
                        {
                            newField.zTypes = VALLAREX.WELSATRO.SubClasses.CumulationTyp.Events;
                        }
                        else
                        {
                            newField.zTypes = VALLAREX.WELSATRO.SubClasses.CumulationTyp.Times;
                        }
                        objRIOdata.RuntimeData.DataFields.Add(reportField.ID, newField);
                    }
                }
                objRIOdata.RuntimeData.DataIsValid = true;
            }
            else
            {
                objRIOdata.RuntimeData.DataIsValid = false;
            }
            return objRIOdata;
        }

        /// <summary>
        /// Turns counter 1 into a time key figure. RawValue is the counter times 10 and ScaledValue
        /// is the counter again, so 3600 gives 36000 and 3600. Invalid or negative input leaves 0
        /// with DataIsValid false.
        /// </summary>
        KeyFigure GetTotalTime_100ms(E200_RuntimeField TotalTime)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               11,
               1,
               KeyFigureType.TimeSlices,
               KeyFigureUnit.Time
               );

            double value = 0;

            // An invalid counter skips the block, so RawValue stays 0 and the figure invalid.
            if (TotalTime.DataIsValid == true)
            {
                value = (double) TotalTime.Value;
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }
            keyFigure.RawValue = value * E200valueScaling;
            keyFigure.ScaledValue = (int)(keyFigure.RawValue / 10);
            keyFigure.FormatedUnit = "h";
            // The formatted text is built from RawValue, not ScaledValue.
            keyFigure.FormatedValue = Converter.GetTimeString((int)keyFigure.RawValue);
            
            return keyFigure;
        }

        /// <summary>
        /// Sums five range-selector counters in the order D, R, 1, 2, 3, and all five must be
        /// valid. For example, 1000 + 200 + 300 + 400 + 100 = 2000 gives RawValue 20000 and
        /// ScaledValue 2000.
        /// </summary>
        KeyFigure GetOperatingTime_100ms(E200_RuntimeField Taste_D, E200_RuntimeField Taste_R, E200_RuntimeField Taste_1, E200_RuntimeField Taste_2, E200_RuntimeField Taste_3)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               54,
               1,
               KeyFigureType.TimeSlices,
               KeyFigureUnit.Time
               );

            double value = 0;

            if (Taste_D.DataIsValid == true &&
                Taste_1.DataIsValid == true &&
                Taste_2.DataIsValid == true &&
                Taste_3.DataIsValid == true &&
                Taste_R.DataIsValid == true)
            {
                value = ((double)Taste_D.Value) + ((double)Taste_1.Value) + ((double)Taste_2.Value) + ((double)Taste_3.Value) + ((double)Taste_R.Value);
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }
            keyFigure.RawValue = value * E200valueScaling;
            keyFigure.ScaledValue = (int)(keyFigure.RawValue / 10);
            keyFigure.FormatedUnit = "h";
            keyFigure.FormatedValue = Converter.GetTimeString((int)keyFigure.RawValue);
            return keyFigure;
        }

        /// <summary>
        /// Estimates the time per shift as the operating time not covered by gear times, split over
        /// twice the number of shifts. OperatingTime_100ms is the operating RawValue, so dividing
        /// it by 10 returns counter units. Example: operating counters 10000, gear sum 9000, shift
        /// sum 50 give (10000 - 9000) / 100 = 10, RawValue 100 and ScaledValue 10.0.
        /// </summary>
        KeyFigure GetShiftTime_100ms(E200_RuntimeField Verweildauer_ANS, E200_RuntimeField Verweildauer_1Gang, E200_RuntimeField Verweildauer_2Gang, E200_RuntimeField Verweildauer_3Gang, E200_RuntimeField Verweildauer_4Gang, E200_RuntimeField Verweildauer_Rgang, E200_RuntimeField ANS_1Gang, E200_RuntimeField Schaltungen_1_2, E200_RuntimeField Schaltungen_2_3, E200_RuntimeField Schaltungen_3_4, double OperatingTime_100ms)
        {
            KeyFigure keyFigure = new KeyFigure(0,
               "",
               "",
               56,
               1,
               KeyFigureType.TimeSlices,
               KeyFigureUnit.Time
               );

            double value = 0;
            double neutralTimeAdd = 0;
            double denominator = 0;

            if (Verweildauer_ANS.DataIsValid == true &&
                Verweildauer_1Gang.DataIsValid == true &&
                Verweildauer_2Gang.DataIsValid == true &&
                Verweildauer_3Gang.DataIsValid == true &&
                Verweildauer_4Gang.DataIsValid == true &&
                Verweildauer_Rgang.DataIsValid == true &&
                ANS_1Gang.DataIsValid == true &&
                Schaltungen_1_2.DataIsValid == true &&
                Schaltungen_2_3.DataIsValid == true &&
                Schaltungen_3_4.DataIsValid == true)
            {
                neutralTimeAdd = ((double) Verweildauer_ANS.Value) + ((double) Verweildauer_1Gang.Value) + ((double) Verweildauer_2Gang.Value) + ((double) Verweildauer_3Gang.Value) + ((double) Verweildauer_4Gang.Value) + ((double) Verweildauer_Rgang.Value);
                denominator = ((double)ANS_1Gang.Value) + ((double)Schaltungen_1_2.Value) + ((double)Schaltungen_2_3.Value) + ((double)Schaltungen_3_4.Value);

                // No shifts, or a negative gear sum, gives 0 instead of a division.
                if (denominator <= 0 || neutralTimeAdd < 0)
                {
                    value = 0;
                }
                else
                {
                    value = ((OperatingTime_100ms / 10.0) - neutralTimeAdd) / (2.0 * denominator);
                }

                // Gear time above operating time gives a negative estimate, which is clamped to 0
                // and left invalid.
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }
            keyFigure.FormatedUnit = "sec";
            keyFigure.RawValue = value * E200valueScaling;
            // Rounded to one decimal and labelled sec.
            keyFigure.ScaledValue = Math.Round(keyFigure.RawValue / 10, 1);
            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();
            
            return keyFigure;
        }

        /// <summary>
        /// Standstill counter as a time figure: RawValue is the counter times 10, ScaledValue is
        /// the counter. Negative or invalid input gives an invalid 0.
        /// </summary>
        KeyFigure GetStandStillTime_100ms(E200_RuntimeField standStill)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               47,
               1,
               KeyFigureType.TimeSlices,
               KeyFigureUnit.Time
               );

            double value = 0;

            if (standStill.DataIsValid == true)
            {
                value = (double) standStill.Value;
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }

            keyFigure.RawValue = value * E200valueScaling;
            keyFigure.ScaledValue = (int)(keyFigure.RawValue / 10);
            keyFigure.FormatedUnit = "h";
            keyFigure.FormatedValue = Converter.GetTimeString((int)keyFigure.RawValue);
            return keyFigure;
        }

        /// <summary>
        /// Revolutions are kept unscaled, unlike the time figures; RawValue and ScaledValue both
        /// hold the counter.
        /// </summary>
        KeyFigure GetNumberOfRevolutions(E200_RuntimeField numberOfRevolutions)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               48,
               1,
               KeyFigureType.TimeSlices,
               KeyFigureUnit.Empty
               );

            double value = 0;

            if (numberOfRevolutions.DataIsValid == true)
            {
                value = (double) numberOfRevolutions.Value;
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }

            keyFigure.RawValue = value;
            keyFigure.ScaledValue = (int)keyFigure.RawValue;
            keyFigure.FormatedUnit = "";
            keyFigure.FormatedValue = keyFigure.RawValue.ToString();
            
            return keyFigure;
        }

        /// <summary>
        /// Total minus standstill: 5000 - 1200 = 3800 gives RawValue 38000. Standstill above total
        /// gives an invalid 0.
        /// </summary>
        KeyFigure GetDriveTime_100ms(E200_RuntimeField TotalTime, E200_RuntimeField StandStillTime)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               46,
               1,
               KeyFigureType.TimeSlices,
               KeyFigureUnit.Time
               );
            double value = 0;

            if (TotalTime.DataIsValid == true && StandStillTime.DataIsValid == true)
            {
                value = ((double) TotalTime.Value) - ((double) StandStillTime.Value);
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }
            keyFigure.RawValue = value * E200valueScaling;
            keyFigure.ScaledValue = (int)(keyFigure.RawValue / 10);
            keyFigure.FormatedUnit = "h";
            keyFigure.FormatedValue = Converter.GetTimeString((int)keyFigure.RawValue);
            
            return keyFigure;
        }


        /// <summary>
        /// Time driven in 1st gear: total minus standstill minus the corrected times of gears 2, 3,
        /// 4 and R. The gear times arrive scaled by 10 and are divided back. Example: total 5000,
        /// standstill 1200, gear times 10000, 8000, 6000, 1000 give 5000 - (1200 + 1000 + 800 + 600
        /// + 100) = 1300, RawValue 13000.
        /// </summary>
        KeyFigure GetDriveTime1Gear_x100ms(E200_RuntimeField TotalTime, E200_RuntimeField StandStillTime, double Time2Gear1, double Time3Gear1, double Time4Gear1, double TimeRGear1)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               50,
               1,
               KeyFigureType.TimeSlices,
               KeyFigureUnit.Time
               );
            double value = 0;

            if (TotalTime.DataIsValid == true && StandStillTime.DataIsValid == true)
            {
                // If none of the four gear times is above zero, including the zeros passed when
                // corrected times are invalid, the figure stays an invalid 0.
                if ((Time2Gear1 > 0) || (Time3Gear1 > 0) || (Time4Gear1 > 0) || (TimeRGear1 > 0))
                {
                    value = ((double)TotalTime.Value - ((double)StandStillTime.Value + (Time2Gear1 / E200valueScaling) + (Time3Gear1 / E200valueScaling) + (Time4Gear1 / E200valueScaling) + (TimeRGear1 / E200valueScaling)));
                    if (value < 0)
                    {
                        value = 0;
                    }
                    else
                    {
                        keyFigure.DataIsValid = true;
                    }
                }
            }
            keyFigure.RawValue = value * E200valueScaling;
            keyFigure.ScaledValue = (int)(keyFigure.RawValue / 10.0);
            keyFigure.FormatedUnit = "h";
            keyFigure.FormatedValue = Converter.GetTimeString((int)keyFigure.RawValue);

            return keyFigure;
        }

        /// <summary>
        /// Corrected 1st-gear time minus 1st-gear driving time, both in scaled units, divided by 10
        /// and multiplied back. Example: 20000 - 13000 = 7000 gives 700 and then RawValue 7000. A
        /// driving time above the gear time clamps to an invalid 0.
        /// </summary>
        KeyFigure GetStandstillTime1Gear_x100ms(KeyFigure DriveTime1Gear, double Time1Gear1)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               51,
               1,
               KeyFigureType.TimeSlices,
               KeyFigureUnit.Time
               );

            double value = 0;
            // Needs a valid driving figure and a positive gear time.
            if (DriveTime1Gear.DataIsValid == true && Time1Gear1 > 0)
            {
                value = (Time1Gear1 - (DriveTime1Gear.RawValue))/E200valueScaling;
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }

            keyFigure.RawValue = value * E200valueScaling;
            keyFigure.ScaledValue = (int)(keyFigure.RawValue / 10.0);
            keyFigure.FormatedUnit = "h";
            keyFigure.FormatedValue = Converter.GetTimeString((int)keyFigure.RawValue);
            return keyFigure;
        }
        /// <summary>
        /// Corrected ANS time plus 1st-gear standstill, both scaled: 54000 + 7000 = 61000. Needs a
        /// valid standstill figure and a positive ANS time.
        /// </summary>
        KeyFigure GetL0StandStill_x100ms(KeyFigure StandstillTime1Gear, double TimeANSGear1)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               52,
               1,
               KeyFigureType.TimeSlices,
               KeyFigureUnit.Time
               );

            double value = 0;
            if (StandstillTime1Gear.DataIsValid == true && TimeANSGear1 > 0)
            {
                value = (TimeANSGear1 + StandstillTime1Gear.RawValue)/E200valueScaling;
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }

            keyFigure.RawValue = value * E200valueScaling;
            keyFigure.ScaledValue = Math.Round(keyFigure.RawValue / 10, 1);
            keyFigure.FormatedUnit = "h";

            keyFigure.FormatedValue = Converter.GetTimeString((int)keyFigure.RawValue);

            return keyFigure;
        }
        /// <summary>
        /// The L0 counter times 10, minus L0 standstill. Example: L0 7000 gives 70000 - 61000 =
        /// 9000. Standstill above the L0 time clamps to an invalid 0.
        /// </summary>
        KeyFigure GetL0Rolling_x100ms(KeyFigure L0StandStill, double L0)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               53,
               1,
               KeyFigureType.TimeSlices,
               KeyFigureUnit.Time
               );

            double value = 0;
            if (L0StandStill.DataIsValid == true && L0 > 0)
            {
                value = ((L0*10 - (L0StandStill.RawValue)))/E200valueScaling;
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }

            keyFigure.RawValue = value * E200valueScaling;
            keyFigure.ScaledValue = Math.Round(keyFigure.RawValue / 10, 1);
            keyFigure.FormatedUnit = "h";

            keyFigure.FormatedValue = Converter.GetTimeString((int)keyFigure.RawValue);
            
            return keyFigure;
        }

        /// <summary>
        /// Weighted mean of oil rows 0 to 11 over total time; the divisor is total time, not the
        /// sum of the rows. Rows are stored times 10 and divided by TotalTime.RawValue / 10, so
        /// each weight times 10 acts as the class value. If all time lies in row 4, the result is
        /// 8.5 × 10 = 85.
        /// </summary>
        KeyFigure GetAverageOelTemp(RuntimeField OelTemps, KeyFigure TotalTime)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               28,
               1,
               KeyFigureType.DeziDot,
               KeyFigureUnit.Temperature
               );

            double value = 0;
            // A zero total time leaves an invalid 0 instead of dividing by zero.
            if (OelTemps.DataIsValid == true && TotalTime.DataIsValid == true && TotalTime.RawValue > 0)
            {
                value = (
                    (((double)OelTemps.Values[0, 0])*2.5) + 
                    (((double)OelTemps.Values[1, 0])*5.5) + 
                    (((double)OelTemps.Values[2, 0])*6.5) + 
                    (((double)OelTemps.Values[3, 0])*7.5) + 
                    (((double)OelTemps.Values[4, 0])*8.5) + 
                    (((double)OelTemps.Values[5, 0])*9.5) + 
                    (((double)OelTemps.Values[6, 0])*10.5) + 
                    (((double)OelTemps.Values[7, 0])*11.5) + 
                    (((double)OelTemps.Values[8, 0])*12.5) + 
                    (((double)OelTemps.Values[9, 0])*13.5) + 
                    (((double)OelTemps.Values[10, 0])*14.5) + 
                    (((double)OelTemps.Values[11, 0])*15.5))/(TotalTime.RawValue/10);
                keyFigure.DataIsValid = true;
            }

            keyFigure.RawValue = value;
            keyFigure.ScaledValue = Math.Round(keyFigure.RawValue,1);
            keyFigure.FormatedUnit = "°C";

            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString("N1");
            return keyFigure;
        }

        /// <summary>
        /// 2π times revolutions times tyre over axle. For example, 1,000,000 revolutions with tyre
        /// 500 and axle 5 give about 628,318,531. ScaledValue divides that by 1000 and truncates to
        /// 628318, labelled km. Both parameters must be above zero.
        /// </summary>
        KeyFigure GetTotalMileage(E200_RuntimeField TotalRevolutions, double iAxle, double iTyre)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               12,
               1,
               KeyFigureType.Numeric,
               KeyFigureUnit.Mileage
               );

            double value = 0;

            if (TotalRevolutions.DataIsValid == true && iAxle > 0 && iTyre >0)
            {
                value = (2.0*Math.PI*((double) TotalRevolutions.Value)*(iTyre/iAxle));
                keyFigure.DataIsValid = true;
            }

            keyFigure.RawValue = value;
            keyFigure.ScaledValue = (int)(keyFigure.RawValue/1000.0);
            keyFigure.FormatedUnit = "km";

            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString("N1");
            return keyFigure;
        }

        /// <summary>
        /// ANS-to-1 shift counter as an unscaled count; negative or invalid input gives an invalid
        /// 0.
        /// </summary>
        KeyFigure GetANSShifts(E200_RuntimeField ansShifts)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               55,
               1,
               KeyFigureType.TimeSlices,
               KeyFigureUnit.Empty
               );

            double value = 0;

            if (ansShifts.DataIsValid == true)
            {
                value = (double) ansShifts.Value;
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }

            keyFigure.RawValue = value;
            keyFigure.ScaledValue = (int)keyFigure.RawValue;
            keyFigure.FormatedUnit = "";

            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();
            
            return keyFigure;
        }

        /// <summary>
        /// 1-to-2 shift counter as an unscaled count.
        /// </summary>
        KeyFigure Get1_2Shifts(E200_RuntimeField Shifts1_2)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               31,
               1,
               KeyFigureType.Numeric,
               KeyFigureUnit.Empty
               );

            double value = 0;

            if (Shifts1_2.DataIsValid == true)
            {
                value = (double) Shifts1_2.Value;
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }

            keyFigure.RawValue = value;
            keyFigure.ScaledValue = (int)keyFigure.RawValue;
            keyFigure.FormatedUnit = "";

            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();
            
            return keyFigure;
        }
        /// <summary>
        /// 2-to-3 shift counter as an unscaled count.
        /// </summary>
        KeyFigure Get2_3Shifts(E200_RuntimeField Shifts2_3)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               32,
               1,
               KeyFigureType.Numeric,
               KeyFigureUnit.Empty
               );

            double value = 0;

            if (Shifts2_3.DataIsValid == true)
            {
                value = (double) Shifts2_3.Value;
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }
            keyFigure.RawValue = value;
            keyFigure.ScaledValue = (int)keyFigure.RawValue;
            keyFigure.FormatedUnit = "";
            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();

            return keyFigure;
        }

        /// <summary>
        /// 3-to-4 shift counter as an unscaled count.
        /// </summary>
        KeyFigure Get3_4Shifts(E200_RuntimeField Shifts3_4)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               33,
               1,
               KeyFigureType.Numeric,
               KeyFigureUnit.Empty
               );

            double value = 0;

            if (Shifts3_4.DataIsValid == true)
            {
                value = (double) Shifts3_4.Value;
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }

            keyFigure.RawValue = value;
            keyFigure.ScaledValue = (int)keyFigure.RawValue;
            keyFigure.FormatedUnit = "";
            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();
            
            return keyFigure;
        }

        /// <summary>
        /// Doubles the summed shift counters, per the inline note: 40 + 100 + 80 + 60 = 280 gives
        /// 560. All four must be valid.
        /// </summary>
        KeyFigure GetNumberOfShifts(E200_RuntimeField Shifts_ANS, E200_RuntimeField Shifts1_2, E200_RuntimeField Shifts2_3, E200_RuntimeField Shifts3_4)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               30,
               1,
               KeyFigureType.Numeric,
               KeyFigureUnit.Empty
               );

            double value = 0;

            if (Shifts_ANS.DataIsValid == true &&
                Shifts1_2.DataIsValid == true &&
                Shifts2_3.DataIsValid == true &&
                Shifts3_4.DataIsValid == true)
            {
                value = ((double) Shifts_ANS.Value) + ((double) Shifts1_2.Value) + ((double) Shifts2_3.Value) + ((double) Shifts3_4.Value);
                value *= 2; // for double gears
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }

            keyFigure.RawValue = value;
            keyFigure.ScaledValue = (int) keyFigure.RawValue;
            keyFigure.FormatedUnit = "";

            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();
            return keyFigure;
        }

        /// <summary>
        /// Mileage in km (ScaledValue) times 360000, over the sum of the six corrected gear rows.
        /// RawValue keeps that quotient and ScaledValue a tenth of it. Example: 100 km over 360000
        /// gives 100, ScaledValue 10.0. A zero row sum leaves an invalid 0.
        /// </summary>
        KeyFigure GetAverageSpeed(KeyFigure TotalMileage, RuntimeField TimeInGears)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               45,
               1,
               KeyFigureType.DeziDot,
                KeyFigureUnit.Speed
               );

            double value = 0;

            if (TotalMileage.DataIsValid == true && TimeInGears.DataIsValid == true)
            {
                double denominator = ((double) TimeInGears.Values[0, 0])
                    + ((double) TimeInGears.Values[1, 0])
                    + ((double) TimeInGears.Values[2, 0])
                    + ((double) TimeInGears.Values[3, 0])
                    + ((double) TimeInGears.Values[4, 0])
                    + ((double) TimeInGears.Values[5, 0]);

                if (denominator > 0)
                {
                    value = (((double) TotalMileage.ScaledValue) * 360000) / denominator;
                    if (value < 0)
                    {
                        value = 0;
                    }
                    else
                    {
                        keyFigure.DataIsValid = true;
                    }
                }
            }
            keyFigure.RawValue = value;
            keyFigure.ScaledValue = Math.Round(keyFigure.RawValue/10, 1);
            keyFigure.FormatedUnit = "";
            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();
            return keyFigure;
        }

        /// <summary>
        /// Divides by TotalTime.ScaledValue, then stores a tenth of the quotient as RawValue and a
        /// hundredth as ScaledValue. Example: 100 km over 36000 gives 1000, RawValue 100,
        /// ScaledValue 10.0.
        /// </summary>
        KeyFigure GetAverageSpeed_TotalTime(KeyFigure TotalMileage, KeyFigure TotalTime)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               26,
               1,
               KeyFigureType.DeziDot,
                KeyFigureUnit.Speed
               );

            double value = 0;

            if (TotalMileage.DataIsValid == true && TotalTime.DataIsValid == true && TotalTime.ScaledValue > 0)
            {
                value = (((double) TotalMileage.ScaledValue) * 360000) / ((double) TotalTime.ScaledValue);
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }

            keyFigure.RawValue = value/10;
            keyFigure.ScaledValue = Math.Round(keyFigure.RawValue/10, 1);

            keyFigure.FormatedUnit = "";

            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();
            return keyFigure;
        }

        /// <summary>
        /// Same formula over OperationalTime.ScaledValue: 100 km over 36000 gives RawValue 100 and
        /// ScaledValue 10.0.
        /// </summary>
        KeyFigure GetAverageSpeed_OperationalTime(KeyFigure TotalMileage, KeyFigure OperationalTime)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               27,
               1,
               KeyFigureType.DeziDot,
               KeyFigureUnit.Speed
               );

            double value = 0;

            if (TotalMileage.DataIsValid == true && OperationalTime.DataIsValid == true && OperationalTime.ScaledValue > 0)
            {
                value = (((double) TotalMileage.ScaledValue) * 360000) / ((double) OperationalTime.ScaledValue);
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }

            keyFigure.RawValue = value/10;
            keyFigure.ScaledValue = Math.Round(keyFigure.RawValue / 10, 1);
            keyFigure.FormatedUnit = "";

            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();
            return keyFigure;
        }

        /// <summary>
        /// Same formula over DriveTime.ScaledValue; drive time excludes standstill, so this figure
        /// is at least the with-stops value for the same mileage.
        /// </summary>
        KeyFigure GetAverageSpeed_Time_V1(KeyFigure TotalMileage, KeyFigure DriveTime)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               44,
               1.25,
               KeyFigureType.DeziDot,
               KeyFigureUnit.Speed
               );

            double value = 0;

            if (TotalMileage.DataIsValid == true && DriveTime.DataIsValid == true && DriveTime.ScaledValue > 0)
            {
                value = (((double) TotalMileage.ScaledValue) * 360000) / ((double) DriveTime.ScaledValue);
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
            }

            keyFigure.RawValue = value / 10;
            keyFigure.ScaledValue = Math.Round(keyFigure.RawValue / 10, 1);
            keyFigure.FormatedUnit = "";

            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();
            return keyFigure;
        }

        /// <summary>
        /// Shift count per kilometre. Example: 500 over 250 km gives 2.0 and RawValue 20. Results
        /// of 100000 or more are capped at 99999.9.
        /// </summary>
        KeyFigure GetStopsPerKilometer(KeyFigure TotalMileage, KeyFigure Shifts)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               19,
               0.8,
               KeyFigureType.DeziDot,
               KeyFigureUnit.Empty
               );

            double value = 0;

            if (TotalMileage.DataIsValid == true && Shifts.DataIsValid == true && TotalMileage.ScaledValue > 0 && TotalMileage.ScaledValue > 0)
            {
                value = ((double) Shifts.ScaledValue)/((double) TotalMileage.ScaledValue);
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
                if (Math.Abs(value) < 100000)
                {
                    value = Math.Round(value, 1);
                }
                else
                {
                    value = 99999.9;
                }
            }

            keyFigure.RawValue = value * 10;
            keyFigure.ScaledValue = Math.Round(value, 1);
            keyFigure.FormatedUnit = "";
            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();
            
            return keyFigure;
        }

        /// <summary>
        /// Corrected ANS time times 10, over the ANS-to-1 count. Both operands are int, so the
        /// quotient is truncated before it becomes a double. Example: 6000 × 10 / 20 = 3000,
        /// divided by 10 to 300; RawValue 300, ScaledValue 30.0 sec.
        /// </summary>
        KeyFigure GetSecsPerStop(RuntimeField VerweildauerANS, E200_RuntimeField ANS_1Gang)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               57,
               1,
               KeyFigureType.TimeSlices,
                KeyFigureUnit.Time
               );

            double value = 0;

            if (VerweildauerANS.DataIsValid == true && ANS_1Gang.DataIsValid == true && ANS_1Gang.Value > 0)
            {
                value = (VerweildauerANS.Values[0, 0] * 10) / ANS_1Gang.Value;
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
                if (Math.Abs(value) < 100000)
                {
                    value = Math.Round(value, 1);
                    value = value / 10;
                    
                }
                else
                {
                    value = 99999.9;
                }
            }

            keyFigure.RawValue = value;
            keyFigure.ScaledValue = Math.Round(keyFigure.RawValue / 10, 1);
            keyFigure.FormatedUnit = "sec";
            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();
            return keyFigure;
        }

        /// <summary>
        /// Twice the four summed shift counts per kilometre. Example: 100 + 200 + 150 + 50 = 500,
        /// doubled to 1000, over 250 km gives 4.0 and RawValue 40.
        /// </summary>
        KeyFigure GetShiftsPerKilometer(KeyFigure TotalMileage, KeyFigure Shifts_ANS, KeyFigure Shifts_1_2, KeyFigure Shifts_2_3, KeyFigure Shifts_3_4)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               21,
               0.8,
               KeyFigureType.DeziDot,
                KeyFigureUnit.Empty
               );

            double value = 0;

            if (TotalMileage.DataIsValid == true &&
                Shifts_ANS.DataIsValid == true &&
                Shifts_1_2.DataIsValid == true &&
                Shifts_2_3.DataIsValid == true &&
                Shifts_3_4.DataIsValid == true && TotalMileage.ScaledValue > 0)
            {
                double numerator = ((double) Shifts_ANS.ScaledValue)
                    + ((double) Shifts_1_2.ScaledValue)
                    + ((double) Shifts_2_3.ScaledValue)
                    + ((double) Shifts_3_4.ScaledValue);
                value = (numerator * 2) / ((double) TotalMileage.ScaledValue);

                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
                if (Math.Abs(value) < 100000)
                {
                    value = Math.Round(value, 1);
                }
                else
                {
                    value = 99999.9;
                }
            }

            keyFigure.RawValue = value * 10;
            keyFigure.ScaledValue = Math.Round(value, 1);
            keyFigure.FormatedUnit = "";
            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();
            return keyFigure;
        }

        /// <summary>
        /// Rows 1 to 4 of the braking field (AK1 to AK4) per kilometre; rows 0 and 5 are not
        /// counted. Example: 300 over 150 km gives 2.0 and RawValue 20.
        /// </summary>
        KeyFigure GetBrakingsPerKilometer(KeyFigure TotalMileage, RuntimeField Brakings)
        {
            KeyFigure keyFigure = new KeyFigure(
               0,
               "",
               "",
               20,
               0.8,
               KeyFigureType.DeziDot,
                KeyFigureUnit.Empty
               );

            double value = 0;

            if (TotalMileage.DataIsValid == true && Brakings.DataIsValid == true && TotalMileage.ScaledValue > 0)
            {
                double numerator = ((double) Brakings.Values[1, 0])
                                   + ((double) Brakings.Values[2, 0])
                                   + ((double) Brakings.Values[3, 0])
                                   + ((double) Brakings.Values[4, 0]);
                value = numerator / ((double) TotalMileage.ScaledValue);
                if (value < 0)
                {
                    value = 0;
                }
                else
                {
                    keyFigure.DataIsValid = true;
                }
                if (Math.Abs(value) < 100000)
                {
                    value = Math.Round(value, 1);
                }
                else
                {
                    value = 99999.9;
                }
            }

            keyFigure.RawValue = value * 10;
            keyFigure.ScaledValue = Math.Round(value, 1);
            keyFigure.FormatedUnit = "";
            keyFigure.FormatedValue = keyFigure.ScaledValue.ToString();
            return keyFigure;
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Service-data strings filled by TransformServiceDataSetToInternalVariables and read by
        /// the identification builders. They start empty and hold Constants.strNotAvailable or
        /// decoded values after the first transform.
        /// </summary>
        String strSDVehicleManufacturer = "";
        String strSDVehicleTypeDesignation = "";
        String strSDVehicleModel = "";
        String strSDVehicleChassisNumber = "";
        String strSDVehicleVIN = "";
        String strSDVehicleBusNumber = "";
        String strSDVehicleCommissioningDate = "";
        String strSDVehicleCurbWeigth = "";
        String strSDVehicleMaximumSpeed = "";
        String strSDVehicleApplication = "";
        String strSDVehicleTopography = "";
        String strSDVehicleTyreType = "";
        String strSDVehicleAxleRatio = "";
        String strSDEngineManufacturer = "";
        String strSDEngineTypeDesignation = "";
        String strSDEngineMaxTorque = "";
        String strSDEnginePower = "";
        String strSDEngineNominalSpeed = "";
        String strSDEngineCubicCapacity = "";
        String strSDEngineCylinderNumber = "";
        String strSDEngineExhaustStandard = "";
        String strSDTransmissionSerialNumber = "";
        String strSDTransmissionType = "";
        String strSDTransmissionModel = "";
        String strSDTransmissionTypeText = "";
        String strSDTransmissionVersion = "";
        String strSDTransmissionOilManufacturerNormal = "";
        String strSDTransmissionOiltypeNormal = "";
        String strSDTransmissionOilManufacturerLong = "";
        String strSDTransmissionOilTypLong = "";
        String strSDCustomer = "";
        String strSDCustomerCountry = "";
        String strSDCustomerTown = "";
        String strSDCustomerContact = "";
        String strSDCustomerPhone = "";
        String strSDCustomerMail = "";
        String strSDCustomerBusNumber = "";
        String strSDCustomerDepot = "";
        String strSDCustomerRegistrationNumber = "";
        String strSDCustomerWarrantyCode = "";
        String strSDServiceProvider = "";
        String strSDServiceEditor = "";
        String strSDServicePhone = "";
        String strSDServiceMail = "";
        String strSDServiceInstallECU = "";
        String strSDServiceInstallPlug = "";
        String strSDServiceComment = "";
        String strSDServiceGPRSNr = "";

        /// <summary>
        /// Factor between E200 counters and stored time values. Several methods use a literal 10 in
        /// the same role (for example ScaledValue = RawValue / 10), so changing this value alone
        /// would make them disagree.
        /// </summary>
        int E200valueScaling = 10;

        int E200Group = 20;
        String E200GroupName = "E200";
        int ID_TimeSlicesInGears = 1025;
        int ID_TimeSlicesInGearsCorrected = 1026;
        int ID_TimeSlicesInGearRangeSelector = 1027;
        int ID_TimeSlicesInAcceleratorPedalPosition = 1028;
        int ID_TimeSlicesInOilTemperatureClass = 1029;
        int ID_NumberOfBrakings = 1030;
        int ID_NumberOfOutputRevolutions = 1031;
        int ID_NumberOfRetarderBrakings = 1032;
        #endregion
    }
}
