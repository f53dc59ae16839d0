/*
 * Turns raw runtime counters from an ECU readout into scaled, formatted key figures, and builds
 * the difference between two readouts. The whole-file overloads first run GetDIWA5KeyFigures on
 * the first E300 record. They then pass its axis correction and tire radius header values into
 * GetDIWA3KeyFigures for the E200 field list, so the E300 pass must come first. Every figure then
 * goes through a shared scaling step: US conversion when the settings ask for it, scaling by
 * figure type, and a unit label. GetDifferenceKeyFigures subtracts an earlier result from a later
 * one and reweights rates by their base quantities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.ECUFile;

namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    /// <summary>
    /// Holds no readout state between calls; only the settings object and the unit last read from
    /// it persist. The public entry points catch all exceptions. GetDifferenceKeyFigures returns
    /// null in that case; the others return an empty DIWAKeyFigues.
    /// </summary>
    public class KeyFigureManager
    {
        /// <summary>
        /// Created once in the constructor. Its AllSettings.ApplicationSets.Unit is read again on
        /// every scaling call, so a unit change in the settings takes effect on the next computed
        /// figure without building a new manager.
        /// </summary>
        private VALLAREX.BasisApplicationLayer.Settings.Settings ApplicationSettings;

        /// <summary>
        /// Overwritten at the start of each scaling method from ApplicationSettings. The conversion
        /// step and the unit-label switch later in the same method both read it, so a figure's
        /// label always matches the conversion chosen in that call.
        /// </summary>
        private VALLAREX.BasisApplicationLayer.Units ActualUnit;

        /// <summary>
        /// Unit labels written to FormatedUnit. Each SI/US pair is chosen by ActualUnit; the
        /// percentage and time labels are the same in both modes.
        /// </summary>
        String Unit_TempSI = "°C";
        String Unit_TempUS = "°F";

        /// <summary>
        /// Mileage labels. In US mode the value has already gone through MileageSI2US before this
        /// label is attached.
        /// </summary>
        String Unit_KilometerSI = "km";
        String Unit_KilometerUS = "mi";

        /// <summary>
        /// Percentage label, used whatever the unit setting; no value conversion goes with it.
        /// </summary>
        String Unit_Prozent = "%";

        /// <summary>
        /// Speed labels, paired with SpeedSI2US in US mode.
        /// </summary>
        String Unit_KilometerPerHourSI = "km/h";
        String Unit_KilometerPerHourUS = "mph";

        /// <summary>
        /// Volume labels, paired with LitreSI2US in US mode.
        /// </summary>
        String Unit_LiterSI = "l";
        String Unit_LiterUS = "US-Quart";

        /// <summary>
        /// Time label; like the percentage label, it does not depend on the unit setting.
        /// </summary>
        String Unit_Time = "h";

        /// <summary>
        /// Only the settings object is built here; no ECU data is read until one of the
        /// GetDIWAKeyFigures overloads is called.
        /// </summary>
        public KeyFigureManager()
        {
            // Einstellungen auslesen
            ApplicationSettings = new VALLAREX.BasisApplicationLayer.Settings.Settings();
        }

        /// <summary>
        /// Computes both record sets from a KWP_DIWA5H_ECUFile: E300 figures from
        /// RuntimeData.DataFields[0] and E200 figures from RuntimeData.E200RuntimeData. The result
        /// is the E300 result with its E200keyData replaced, so the top-level DataIsValid reflects
        /// the E300 pass only. When RuntimeData is not valid, the returned object has DataIsValid
        /// false and default figures.
        /// </summary>
        public DIWAKeyFigues GetDIWAKeyFigures(KWP_DIWA5H_ECUFile dataObject)
        {
            // Any exception, such as a missing DataFields entry, ends in a fresh DIWAKeyFigues
            // rather than a partly filled one.
            try
            {
                DIWAKeyFigues ReturnValues = new DIWAKeyFigues();
                DIWAKeyFigues ReturnDIWA5Values = new DIWAKeyFigues();
                // Starts as an empty result. When the E200 data is invalid, its default
                // E200keyData is what gets copied into the answer.
                DIWAKeyFigues ReturnDIWA3Values = new DIWAKeyFigues();

                if (dataObject.RuntimeData.DataIsValid == true)
                {
                    //Calculate DIWA 5 Values
                    ReturnDIWA5Values = this.GetDIWA5KeyFigures(dataObject.RuntimeData.DataFields[0]);

                    //Calculate DIWA 3 Values
                    if (dataObject.RuntimeData.E200RuntimeData.DataIsValid)
                    {
                        // The E300 header's raw axis correction and dynamic tire radius are passed
                        // on because the E200 mileage formulas need them. If the E300 pass gave an
                        // empty result, these are the defaults of a new DIWAKeyFigues.
                        // GetDIWA3KeyFigures returns an empty result when they equal
                        // i32NotAvailable or i32Error.
                        ReturnDIWA3Values = this.GetDIWA3KeyFigures(dataObject.RuntimeData.E200RuntimeData, ReturnDIWA5Values.E300keyData.HeaderParameterAxisCorrectionValue.RawValue, ReturnDIWA5Values.E300keyData.HeaderParameterDynamicTireRadius.RawValue);
                    }

                    ReturnValues = ReturnDIWA5Values;
                    // Only E200keyData is taken from the E200 result. Its DataIsValid and
                    // E300keyData are dropped, so the E300 pass decides the top-level flags.
                    ReturnValues.E200keyData = ReturnDIWA3Values.E200keyData;
                }
                else
                {
                    // Cleared explicitly so callers can tell an invalid readout from one that
                    // decoded into default values.
                    ReturnValues.DataIsValid = false;
                }

                // In the valid path this is the E300 result carrying the merged E200 block.
                return ReturnValues;
            }
            catch
            {
                return new DIWAKeyFigues();
            }
        }

        /// <summary>
        /// The same two-pass computation for a KWP_DIWA5_ECUFile: E300 first, then E200 using the
        /// E300 header values, with the E200 block merged into the E300 result. A change to the
        /// merge or validity rules has to be made in all three file overloads to keep them
        /// consistent.
        /// </summary>
        public DIWAKeyFigues GetDIWAKeyFigures(KWP_DIWA5_ECUFile dataObject)
        {
            try
            {
                // Three working objects as in the other overloads; only ReturnValues leaves the
                // method.
                DIWAKeyFigues ReturnValues = new DIWAKeyFigues();
                DIWAKeyFigues ReturnDIWA5Values = new DIWAKeyFigues();
                DIWAKeyFigues ReturnDIWA3Values = new DIWAKeyFigues();

                // Only the top-level RuntimeData flag is checked here. Inside GetDIWA5KeyFigures,
                // the first DataFields entry is checked again for ID 0 and validity, and an empty
                // result comes back if either fails.
                if (dataObject.RuntimeData.DataIsValid == true)
                {
                    //Calculate DIWA 5 Values
                    ReturnDIWA5Values = this.GetDIWA5KeyFigures(dataObject.RuntimeData.DataFields[0]);

                    //Calculate DIWA 3 Values
                    if (dataObject.RuntimeData.E200RuntimeData.DataIsValid)
                    {
                        // Runs only after the E300 pass because it reads the header raw values
                        // from ReturnDIWA5Values.
                        ReturnDIWA3Values = this.GetDIWA3KeyFigures(dataObject.RuntimeData.E200RuntimeData, ReturnDIWA5Values.E300keyData.HeaderParameterAxisCorrectionValue.RawValue, ReturnDIWA5Values.E300keyData.HeaderParameterDynamicTireRadius.RawValue);
                    }

                    ReturnValues = ReturnDIWA5Values;
                    ReturnValues.E200keyData = ReturnDIWA3Values.E200keyData;
                }
                else
                {
                    // The result otherwise stays default; no figures are filled.
                    ReturnValues.DataIsValid = false;
                }

                return ReturnValues;
            }
            catch
            {
                return new DIWAKeyFigues();
            }
        }

        /// <summary>
        /// A third copy of the two-pass computation, for a KWP_DIWA3_E310_ECUFile. It also reads
        /// DataFields[0] for the E300 figures and E200RuntimeData for the E200 figures, so this
        /// file object must expose the same RuntimeData shape as the other two file types.
        /// </summary>
        public DIWAKeyFigues GetDIWAKeyFigures(KWP_DIWA3_E310_ECUFile dataObject)
        {
            try
            {
                DIWAKeyFigues ReturnValues = new DIWAKeyFigues();
                DIWAKeyFigues ReturnDIWA5Values = new DIWAKeyFigues();
                DIWAKeyFigues ReturnDIWA3Values = new DIWAKeyFigues();

                if (dataObject.RuntimeData.DataIsValid == true)
                {
                    //Calculate DIWA 5 Values
                    ReturnDIWA5Values = this.GetDIWA5KeyFigures(dataObject.RuntimeData.DataFields[0]);

                    //Calculate DIWA 3 Values
                    if (dataObject.RuntimeData.E200RuntimeData.DataIsValid)
                    {
                        // Example of the chain: a header axis correction raw value of 1000 and a
                        // tire radius of 500 reach GetDIWA3KeyFigures unchanged. There they appear
                        // as E200 header parameters and also in every mileage formula.
                        ReturnDIWA3Values = this.GetDIWA3KeyFigures(dataObject.RuntimeData.E200RuntimeData, ReturnDIWA5Values.E300keyData.HeaderParameterAxisCorrectionValue.RawValue, ReturnDIWA5Values.E300keyData.HeaderParameterDynamicTireRadius.RawValue);
                    }

                    ReturnValues = ReturnDIWA5Values;
                    ReturnValues.E200keyData = ReturnDIWA3Values.E200keyData;
                }
                else
                {
                    // No partial decode is tried when the top-level flag is false, even if
                    // E200RuntimeData alone is marked valid.
                    ReturnValues.DataIsValid = false;
                }

                return ReturnValues;
            }
            catch
            {
                // Exceptions from either pass are not reported; the caller sees only an empty
                // result.
                return new DIWAKeyFigues();
            }
        }

        /// <summary>
        /// Decodes one runtime record without the E200 pass. ProjectTyp.DIWA_5, DIWA_5H and DIWA_3
        /// all use the E300 decoder. Any other value, such as DIWA_3_E2, leaves the empty
        /// DIWAKeyFigues created beforehand, with its default flags.
        /// </summary>
        public DIWAKeyFigues GetDIWAKeyFigures(RuntimeDataField KeyFigureRawData, ProjectTyp Typ)
        {
            try
            {
                DIWAKeyFigues ReturnValues = new DIWAKeyFigues();

                switch (Typ)
                {
                    case ProjectTyp.DIWA_5:
                        // The record must be the one with ID 0; otherwise GetDIWA5KeyFigures
                        // returns an empty result.
                        ReturnValues = this.GetDIWA5KeyFigures(KeyFigureRawData);
                        break;

                    case ProjectTyp.DIWA_5H:
                        ReturnValues = this.GetDIWA5KeyFigures(KeyFigureRawData);
                        break;

                    case ProjectTyp.DIWA_3:
                        // DIWA_3 also goes through GetDIWA5KeyFigures here, so its record needs ID
                        // 0 and the same Values layout, or an empty result comes back.
                        ReturnValues = this.GetDIWA5KeyFigures(KeyFigureRawData);
                        break;
                }

                return ReturnValues;
            }
            catch
            {
                return new DIWAKeyFigues();
            }
        }

        /// <summary>
        /// Computes only E200 figures, and only for ProjectTyp.DIWA_3_E2; every other project type
        /// returns an empty DIWAKeyFigues. The caller supplies the axis correction and dynamic tire
        /// radius, which the whole-file overloads otherwise take from the E300 header.
        /// </summary>
        public DIWAKeyFigues GetDIWAKeyFigures(KWP_DIWA3_E200_EcuRuntimeDataField KeyFigureRawData, ProjectTyp Typ, int AxisCorrectionValue, int DynamicTireRadius)
        {
            try
            {
                DIWAKeyFigues ReturnValues = new DIWAKeyFigues();

                switch (Typ)
                {
                    case ProjectTyp.DIWA_3_E2:
                        // The axis and radius values bypass the E300 header here. An empty result
                        // comes back if the caller passes i32NotAvailable or i32Error for either.
                        ReturnValues = this.GetDIWA3KeyFigures(KeyFigureRawData, AxisCorrectionValue, DynamicTireRadius);
                        break;
                }

                return ReturnValues;
            }
            catch
            {
                return new DIWAKeyFigues();
            }
        }

        /// <summary>
        /// Decodes one E300 runtime record. The header items are read first, and the version header
        /// then gives RuntimeVersion, which every figure is read and scaled with. An empty result
        /// comes back if the record or the version header is invalid. On success, E300keyData and
        /// the top-level flag are valid and E200keyData is marked invalid.
        /// </summary>
        private DIWAKeyFigues GetDIWA5KeyFigures(RuntimeDataField KeyFigureRawData)
        {
            DIWAKeyFigues ReturnValue = new DIWAKeyFigues();
            // Stays 0 only until the version header is read. Any path that skips that read returns
            // early, so figures never see this initial value.
            Int32 RuntimeVersion = 0;

            // Any record other than ID 0 is rejected, so passing a different record of the readout
            // gives an empty result.
            if ((KeyFigureRawData.ID != 0) || (KeyFigureRawData.DataIsValid == false))
            {
                // Returned without reading any header, so all flags and figures are the defaults
                // of a new DIWAKeyFigues.
                return new DIWAKeyFigues();
            }

            // Each header item is looked up in the record by the ID its default instance carries
            // in a new DIWAKeyFigues. The item passed in supplies only that ID, plus the fallback
            // returned on an exception.
            ReturnValue.E300keyData.HeaderParameterVersionTyp = this.CalculateDIWA5KennzahlHeader(ReturnValue.E300keyData.HeaderParameterVersionTyp, KeyFigureRawData);
            ReturnValue.E300keyData.HeaderParameterStartAddress = this.CalculateDIWA5KennzahlHeader(ReturnValue.E300keyData.HeaderParameterStartAddress, KeyFigureRawData);
            ReturnValue.E300keyData.HeaderParameterAxisCorrectionValue = this.CalculateDIWA5KennzahlHeader(ReturnValue.E300keyData.HeaderParameterAxisCorrectionValue, KeyFigureRawData);
            ReturnValue.E300keyData.HeaderParameterDynamicTireRadius = this.CalculateDIWA5KennzahlHeader(ReturnValue.E300keyData.HeaderParameterDynamicTireRadius, KeyFigureRawData);
            ReturnValue.E300keyData.HeaderParameterCorrectionGearTransmissionRatio = this.CalculateDIWA5KennzahlHeader(ReturnValue.E300keyData.HeaderParameterCorrectionGearTransmissionRatio, KeyFigureRawData);
            ReturnValue.E300keyData.HeaderParameterTimeSlicesOfNoCumulation = this.CalculateDIWA5KennzahlHeader(ReturnValue.E300keyData.HeaderParameterTimeSlicesOfNoCumulation, KeyFigureRawData);
            ReturnValue.E300keyData.HeaderParameterReasonsForNoCumulation = this.CalculateDIWA5KennzahlHeader(ReturnValue.E300keyData.HeaderParameterReasonsForNoCumulation, KeyFigureRawData);
            ReturnValue.E300keyData.HeaderParameterTimeSlicesOfConsistence = this.CalculateDIWA5KennzahlHeader(ReturnValue.E300keyData.HeaderParameterTimeSlicesOfConsistence, KeyFigureRawData);
            ReturnValue.E300keyData.HeaderParameterReasonsForNoConsistence = this.CalculateDIWA5KennzahlHeader(ReturnValue.E300keyData.HeaderParameterReasonsForNoConsistence, KeyFigureRawData);
            ReturnValue.E300keyData.HeaderParameterNumOfOperationCycles = this.CalculateDIWA5KennzahlHeader(ReturnValue.E300keyData.HeaderParameterNumOfOperationCycles, KeyFigureRawData);
            ReturnValue.E300keyData.HeaderParameterNumOfOperationCyclesHidden = this.CalculateDIWA5KennzahlHeader(ReturnValue.E300keyData.HeaderParameterNumOfOperationCyclesHidden, KeyFigureRawData);

            // Without a valid version header, the figure rules below cannot be chosen, so the
            // whole decode stops and returns an empty result.
            if (ReturnValue.E300keyData.HeaderParameterVersionTyp.DataIsValid == true)
            {
                // If the version item is decoded by header case 0, raw 458745 gives 458745 / 65535
                // = 7. The correction factor and temperature check in CalculateDIWA5Kennzahl are
                // then skipped for this record.
                RuntimeVersion = ReturnValue.E300keyData.HeaderParameterVersionTyp.ScaledValue;
            }
            else
            {
                // Header items already decoded into ReturnValue are discarded along with it.
                return new DIWAKeyFigues();
            }

            // Each figure is read from Values at its own ID, corrected when RuntimeVersion is
            // below 7, converted for US units and scaled by type. The order of these calls does
            // not matter because none reads another's result.
            ReturnValue.E300keyData.AverageSpeedForwardEngaged = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.AverageSpeedForwardEngaged, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.AverageSpeedWithoutStops = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.AverageSpeedWithoutStops, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.AverageSpeedWithStops = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.AverageSpeedWithStops, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.AverageSpeedSORT = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.AverageSpeedSORT, KeyFigureRawData, RuntimeVersion);

            // Temperature figures get the extra version check in CalculateDIWA5Kennzahl: with
            // RuntimeVersion below 7, a corrected raw value under 800 is returned invalid and
            // unformatted.
            ReturnValue.E300keyData.AverageTemperatureRetOil = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.AverageTemperatureRetOil, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.AverageTemperatureTransOil = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.AverageTemperatureTransOil, KeyFigureRawData, RuntimeVersion);

            ReturnValue.E300keyData.BlockedBrakePoint = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.BlockedBrakePoint, KeyFigureRawData, RuntimeVersion);

            // Mileage figures go through MileageSI2US in US mode before scaling, so their RawValue
            // is stored in the display unit.
            ReturnValue.E300keyData.Mileage1Gear = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.Mileage1Gear, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.Mileage2Gear = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.Mileage2Gear, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.Mileage3Gear = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.Mileage3Gear, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.Mileage4Gear = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.Mileage4Gear, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.Mileage5Gear = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.Mileage5Gear, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.Mileage6Gear = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.Mileage6Gear, KeyFigureRawData, RuntimeVersion);

            // Per-km rates are read straight from the record like every other figure.
            // GetDifferenceKeyFigures later multiplies them by TotalMileage to get counts back.
            ReturnValue.E300keyData.NumOfBrakingsPerKm = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.NumOfBrakingsPerKm, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.NumOfGearShifts = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.NumOfGearShifts, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.NumOfGearShifts1_2 = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.NumOfGearShifts1_2, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.NumOfGearShifts2_3 = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.NumOfGearShifts2_3, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.NumOfGearShifts3_4 = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.NumOfGearShifts3_4, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.NumOfGearShifts4_5 = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.NumOfGearShifts4_5, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.NumOfGearShifts5_6 = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.NumOfGearShifts5_6, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.NumOfGearShiftsPerHour = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.NumOfGearShiftsPerHour, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.NumOfShiftingsPerKm = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.NumOfShiftingsPerKm, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.NumOfStopsPerKm = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.NumOfStopsPerKm, KeyFigureRawData, RuntimeVersion);

            // Gear shares and the retarder share are read directly. In the difference they are
            // weighted by TotalTime and by the braking sum of record 7, in that order.
            ReturnValue.E300keyData.PartOfDriveTime1Gear = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.PartOfDriveTime1Gear, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.PartOfDriveTime2Gear = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.PartOfDriveTime2Gear, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.PartOfDriveTime3Gear = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.PartOfDriveTime3Gear, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.PartOfDriveTime4Gear = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.PartOfDriveTime4Gear, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.PartOfDriveTime5Gear = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.PartOfDriveTime5Gear, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.PartOfDriveTime6Gear = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.PartOfDriveTime6Gear, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.PartOfRetarderBraking = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.PartOfRetarderBraking, KeyFigureRawData, RuntimeVersion);

            // Ratio figures are later weighted by driving time in GetDifferenceKeyFigures. That
            // driving time is itself TotalTime times RatioDriveToStandstillTime.
            ReturnValue.E300keyData.RatioBrakeTimeToDriveTime = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.RatioBrakeTimeToDriveTime, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.RatioCruiseTimeToDriveTime = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.RatioCruiseTimeToDriveTime, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.RatioDriveToStandstillTime = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.RatioDriveToStandstillTime, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.RatioLoadTimeToDriveTime = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.RatioLoadTimeToDriveTime, KeyFigureRawData, RuntimeVersion);

            ReturnValue.E300keyData.RetOilAgingIndex = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.RetOilAgingIndex, KeyFigureRawData, RuntimeVersion);

            // The TotalTime and TotalMileage raw values become the weights and denominators of
            // most period values in GetDifferenceKeyFigures.
            ReturnValue.E300keyData.TotalFuelConsumption = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.TotalFuelConsumption, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.TotalMileage = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.TotalMileage, KeyFigureRawData, RuntimeVersion);
            ReturnValue.E300keyData.TotalTime = this.CalculateDIWA5Kennzahl(ReturnValue.E300keyData.TotalTime, KeyFigureRawData, RuntimeVersion);

            // Kept with the figures; it records whether the correction factor and temperature
            // check for versions below 7 were applied.
            ReturnValue.E300keyData.RuntimeVersion = RuntimeVersion;

            // The E300 decoder never fills E200keyData; the whole-file overloads replace it
            // afterwards with the E200 result.
            ReturnValue.E200keyData.DataIsValid = false;
            ReturnValue.E300keyData.DataIsValid = true;
            ReturnValue.DataIsValid = true;

            return ReturnValue;
        }

        /// <summary>
        /// Decodes one header item from column 0 of the row chosen by keyFigureItem.ID. A new item
        /// is built, so only RawValue, ScaledValue, FormatedValue and DataIsValid are set, and any
        /// other property keeps its default. On an exception, such as an ID outside the Values
        /// table, the item passed in is returned unchanged.
        /// </summary>
        private KeyFigureHeaderItem CalculateDIWA5KennzahlHeader(KeyFigureHeaderItem keyFigureItem, RuntimeDataField KeyFigureRawData)
        {
            try
            {
                KeyFigureHeaderItem ReturnValue = new KeyFigureHeaderItem();

                switch (keyFigureItem.ID)
                {
                    case 0:
                        {
                            // Integer division by 65535 drops any fraction: raw 65534 gives 0 and
                            // raw 65535 gives 1.
                            ReturnValue.RawValue = KeyFigureRawData.Values[keyFigureItem.ID, 0];
                            ReturnValue.ScaledValue = (ReturnValue.RawValue / 65535);
                            // The string is built from the same truncated quotient, so it matches
                            // ScaledValue.
                            ReturnValue.FormatedValue = (ReturnValue.RawValue / 65535).ToString();
                            ReturnValue.DataIsValid = true;
                            break;
                        }
                    // Cases 1, 6 and 8 share the hex format; case 2 and the default share N0
                    // formatting.
                    case 1:
                        {
                            ReturnValue.RawValue = KeyFigureRawData.Values[keyFigureItem.ID, 0];
                            ReturnValue.ScaledValue = ReturnValue.RawValue;
                            // X8 pads to eight upper-case hex digits, so 255 becomes 0x000000FF; a
                            // negative value prints its two's-complement bits, so -1 gives
                            // 0xFFFFFFFF.
                            ReturnValue.FormatedValue = "0x" + ReturnValue.ScaledValue.ToString("X8");
                            ReturnValue.DataIsValid = true;
                            break;
                        }
                    case 2:
                        {
                            ReturnValue.RawValue = KeyFigureRawData.Values[keyFigureItem.ID, 0];
                            ReturnValue.ScaledValue = ReturnValue.RawValue;
                            // N0 shows no decimals and adds the current culture's group
                            // separators; for example 12345 shows as 12,345 under an English
                            // culture.
                            ReturnValue.FormatedValue = ReturnValue.ScaledValue.ToString("N0");
                            ReturnValue.DataIsValid = true;
                            break;
                        }

                    case 3:
                        {
                            Int32 tempValue = KeyFigureRawData.Values[keyFigureItem.ID, 0];

                            // Both bounds are inclusive: 200 and 1000 pass, while 199 or 1001
                            // yield the error markers with DataIsValid false. GetDIWA3KeyFigures
                            // rejects an axis or radius value equal to i32Error, so an
                            // out-of-range item passed there stops the E200 pass.
                            if ((tempValue < 200) || (tempValue > 1000))
                            {
                                // The error constant also goes into RawValue, so code reading
                                // RawValue directly sees i32Error, not the out-of-range reading.
                                ReturnValue.RawValue = BasisApplicationLayer.Defines.Constants.i32Error;
                                ReturnValue.ScaledValue = BasisApplicationLayer.Defines.Constants.i32Error;
                                ReturnValue.FormatedValue = BasisApplicationLayer.Defines.Constants.strError;
                                ReturnValue.DataIsValid = false;
                            }
                            else
                            {
                                // In range, the raw value is kept unchanged as both RawValue and
                                // ScaledValue.
                                ReturnValue.RawValue = tempValue;
                                ReturnValue.ScaledValue = ReturnValue.RawValue;
                                ReturnValue.FormatedValue = ReturnValue.ScaledValue.ToString("N0");
                                ReturnValue.DataIsValid = true;
                            }
                            
                            break;
                        }
                    case 4:
                        {
                            Int32 tempValue = KeyFigureRawData.Values[keyFigureItem.ID, 0];

                            // The same inclusive 200 to 1000 check as case 3.
                            if ((tempValue < 200) || (tempValue > 1000))
                            {
                                ReturnValue.RawValue = BasisApplicationLayer.Defines.Constants.i32Error;
                                ReturnValue.ScaledValue = BasisApplicationLayer.Defines.Constants.i32Error;
                                ReturnValue.FormatedValue = BasisApplicationLayer.Defines.Constants.strError;
                                ReturnValue.DataIsValid = false;
                            }
                            else
                            {
                                ReturnValue.RawValue = tempValue;
                                ReturnValue.ScaledValue = ReturnValue.RawValue;
                                ReturnValue.FormatedValue = ReturnValue.ScaledValue.ToString("N0");
                                ReturnValue.DataIsValid = true;
                            }
                            
                            break;
                        }
                    case 5:
                        {
                            ReturnValue.RawValue = KeyFigureRawData.Values[keyFigureItem.ID, 0];
                            ReturnValue.ScaledValue = ReturnValue.RawValue;
                            // GetTimeString formats the raw value with no factor applied first, as
                            // in case 7.
                            ReturnValue.FormatedValue = VALLAREX.BasisApplicationLayer.Converter.Converter.GetTimeString(ReturnValue.ScaledValue);
                            ReturnValue.DataIsValid = true;
                            break;
                        }
                    case 6:
                        {
                            ReturnValue.RawValue = KeyFigureRawData.Values[keyFigureItem.ID, 0];
                            ReturnValue.ScaledValue = ReturnValue.RawValue;
                            // Shown in hex like cases 1 and 8.
                            ReturnValue.FormatedValue = "0x" + ReturnValue.ScaledValue.ToString("X8");
                            ReturnValue.DataIsValid = true;
                            break;
                        }
                    case 7:
                        {
                            ReturnValue.RawValue = KeyFigureRawData.Values[keyFigureItem.ID, 0];
                            ReturnValue.ScaledValue = ReturnValue.RawValue;
                            ReturnValue.FormatedValue = VALLAREX.BasisApplicationLayer.Converter.Converter.GetTimeString(ReturnValue.ScaledValue);
                            ReturnValue.DataIsValid = true;
                            break;
                        }
                    case 8:
                        {
                            ReturnValue.RawValue = KeyFigureRawData.Values[keyFigureItem.ID, 0];
                            ReturnValue.ScaledValue = ReturnValue.RawValue;
                            ReturnValue.FormatedValue = "0x" + ReturnValue.ScaledValue.ToString("X8");
                            ReturnValue.DataIsValid = true;
                            break;
                        }
                    default:
                        {
                            // IDs without a case of their own fall here. A negative or too large
                            // ID throws on the array access, and the catch returns the input item.
                            ReturnValue.RawValue = KeyFigureRawData.Values[keyFigureItem.ID, 0];
                            ReturnValue.ScaledValue = ReturnValue.RawValue;
                            ReturnValue.FormatedValue = ReturnValue.ScaledValue.ToString("N0");
                            ReturnValue.DataIsValid = true;
                            break;
                        }
                }

                return ReturnValue;
            }
            catch
            {
                // Returning the caller's item keeps its ID and default values, so a failed header
                // read looks like an undecoded one, with whatever DataIsValid the item started
                // with.
                return keyFigureItem;
            }
        }

        /// <summary>
        /// Fills one E300 figure from the record. It reads Values at the figure's ID, applies the
        /// correction and temperature check for versions below 7, converts to US units if
        /// configured, scales by Typ and sets the unit label. It writes into the keyFigure argument
        /// and returns it. On invalid input, a conversion overrun or an exception it returns a new
        /// default KeyFigure instead.
        /// </summary>
        private KeyFigure CalculateDIWA5Kennzahl(KeyFigure keyFigure, RuntimeDataField KeyFigureRawData, Int32 RuntimeVersion)
        {
            try
            {
                // A second guard per figure: an invalid record yields a default KeyFigure even if
                // the caller did not check.
                if (KeyFigureRawData.DataIsValid == false)
                {
                    // The figure passed in is not modified on this path.
                    return new KeyFigure();
                }

                // RawValue is overwritten before any scaling, so values left over in the passed
                // figure do not reach the result.
                keyFigure.RawValue = KeyFigureRawData.Values[keyFigure.ID, 0];


                if (RuntimeVersion < 7)
                {
                    // Example: raw 1200 with CorrectionFactor 0.5 becomes 600. From version 7 on,
                    // the raw reading is used as it is.
                    keyFigure.RawValue = keyFigure.RawValue * keyFigure.CorrectionFactor;

                    // The threshold is checked after the correction factor, so raw 1000 with
                    // factor 0.5 gives 500 and is rejected. The figure comes back with only
                    // RawValue and DataIsValid changed, so no formatted value or unit is set.
                    if ((keyFigure.Unit == KeyFigureUnit.Temperature) && (keyFigure.RawValue < 800))
                    {
                        keyFigure.DataIsValid = false;
                        return keyFigure;
                    }
                }


                // Get Unit from Application Settings
                ActualUnit = ApplicationSettings.AllSettings.ApplicationSets.Unit;
                // Conversion works on RawValue before type scaling, so ScaledValue, FormatedValue
                // and any later use of RawValue are all in US units.
                if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                {
                    // Calculate actual Unit
                    Double OverrunData = -999999;

                    // Units without a case here, such as Percentage, Time or Empty, keep their raw
                    // value in US mode.
                    switch (keyFigure.Unit)
                    {
                        case KeyFigureUnit.Mileage:
                            keyFigure.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.MileageSI2US(keyFigure.RawValue, OverrunData);
                            if (keyFigure.RawValue == OverrunData)
                            {
                                // The default replaces the whole figure, so its Unit, Typ and ID
                                // from the argument are lost as well.
                                return new KeyFigure();
                            }
                            break;

                        case KeyFigureUnit.Speed:
                            keyFigure.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.SpeedSI2US(keyFigure.RawValue, OverrunData);
                            if (keyFigure.RawValue == OverrunData)
                            {
                                return new KeyFigure();
                            }
                            break;

                        case KeyFigureUnit.Litre:
                            keyFigure.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.LitreSI2US(keyFigure.RawValue, OverrunData);
                            if (keyFigure.RawValue == OverrunData)
                            {
                                return new KeyFigure();
                            }
                            break;

                        case KeyFigureUnit.Temperature:
                            keyFigure.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.TemperatureSI2US(keyFigure.RawValue, OverrunData);
                            if (keyFigure.RawValue == OverrunData)
                            {
                                return new KeyFigure();
                            }
                            break;
                    }
                }

                // Example: raw 1234 as DeziDot gives 123.4, shown as 123.4. As Numeric, Math.Round
                // rounds half to even, so 1234.5 gives 1234 and 1235.5 gives 1236. TimeSlices
                // truncates toward zero before formatting. Any other Typ leaves ScaledValue and
                // FormatedValue as they were.
                switch (keyFigure.Typ)
                {
                    case KeyFigureType.DeziDot:
                        keyFigure.ScaledValue = keyFigure.RawValue / 10;
                        keyFigure.FormatedValue = (keyFigure.ScaledValue).ToString("N1");
                        break;
                    case KeyFigureType.Numeric:
                        keyFigure.ScaledValue = (int)Math.Round(keyFigure.RawValue);
                        keyFigure.FormatedValue = (keyFigure.ScaledValue).ToString("N0");
                        break;
                    case KeyFigureType.TimeSlices:
                        keyFigure.ScaledValue = (int)keyFigure.RawValue;
                        keyFigure.FormatedValue = BasisApplicationLayer.Converter.Converter.GetTimeString((int)keyFigure.ScaledValue);
                        break;
                }

                // The label follows ActualUnit as read in this call, which matches the conversion
                // above. A unit without a case keeps its previous FormatedUnit.
                switch (keyFigure.Unit)
                {
                    case KeyFigureUnit.Empty:
                        keyFigure.FormatedUnit = "";
                        break;

                    case KeyFigureUnit.Mileage:
                        if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                        {
                            keyFigure.FormatedUnit = Unit_KilometerUS;
                        }
                        else
                        {
                            keyFigure.FormatedUnit = Unit_KilometerSI;
                        }
                        break;

                    case KeyFigureUnit.Speed:
                        if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                        {
                            keyFigure.FormatedUnit = Unit_KilometerPerHourUS;
                        }
                        else
                        {
                            keyFigure.FormatedUnit = Unit_KilometerPerHourSI;
                        }
                        break;

                    case KeyFigureUnit.Litre:
                        if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                        {
                            keyFigure.FormatedUnit = Unit_LiterUS;
                        }
                        else
                        {
                            keyFigure.FormatedUnit = Unit_LiterSI;
                        }
                        break;

                    case KeyFigureUnit.Percentage:
                        keyFigure.FormatedUnit = Unit_Prozent;
                        break;

                    case KeyFigureUnit.Temperature:
                        if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                        {
                            keyFigure.FormatedUnit = Unit_TempUS;
                        }
                        else
                        {
                            keyFigure.FormatedUnit = Unit_TempSI;
                        }
                        break;

                    case KeyFigureUnit.Time:
                        keyFigure.FormatedUnit = Unit_Time;
                        break;
                }

                // Set last, so a figure is marked valid only when every step before it ran without
                // throwing.
                keyFigure.DataIsValid = true;
                return keyFigure;
            }
            catch
            {
                // Any exception in reading, converting or formatting gives a default KeyFigure,
                // dropping the partly filled argument.
                return new KeyFigure();
            }
        }

        /// <summary>
        /// Computes the E200 figures from the DIWA3 field list. It requires valid data, a valid
        /// field 1, and both header values different from i32NotAvailable and i32Error;
        /// otherwise an empty DIWAKeyFigues is returned. Each derived figure is set only when all
        /// fields it reads are valid. Figures that are skipped keep their defaults.
        /// </summary>
        private DIWAKeyFigues GetDIWA3KeyFigures(KWP_DIWA3_E200_EcuRuntimeDataField KeyFigureRawData, Int32 AxisCorrectionValue, Int32 DynamicTireRadius)
        {
            // Starts empty. Every guard failure returns it as it is, and figures whose fields are
            // invalid keep their defaults inside it.
            DIWAKeyFigues ReturnValue = new DIWAKeyFigues();

            // DataFields[1] is required because TotalTime and every time-based figure below read
            // it.
            if ((KeyFigureRawData.DataIsValid == false) || (AxisCorrectionValue == BasisApplicationLayer.Defines.Constants.i32NotAvailable) || (DynamicTireRadius == BasisApplicationLayer.Defines.Constants.i32NotAvailable) || (AxisCorrectionValue == BasisApplicationLayer.Defines.Constants.i32Error) || (DynamicTireRadius == BasisApplicationLayer.Defines.Constants.i32Error) || (KeyFigureRawData.DataFields[1].DataIsValid == false))
            {
                return ReturnValue;
            }

            //Set Parameters
            ReturnValue.E200keyData.HeaderParameterAxisCorrectionValue.DataIsValid = true;
            // The header values are stored unscaled and without unit conversion, exactly as
            // received.
            ReturnValue.E200keyData.HeaderParameterAxisCorrectionValue.RawValue = AxisCorrectionValue;
            ReturnValue.E200keyData.HeaderParameterAxisCorrectionValue.ScaledValue = AxisCorrectionValue;
            // FormatedValue uses plain ToString without grouping, unlike the N0 formatting of the
            // E300 header items.
            ReturnValue.E200keyData.HeaderParameterAxisCorrectionValue.FormatedValue = AxisCorrectionValue.ToString();

            ReturnValue.E200keyData.HeaderParameterDynamicTireRadius.DataIsValid = true;
            ReturnValue.E200keyData.HeaderParameterDynamicTireRadius.RawValue = DynamicTireRadius;
            ReturnValue.E200keyData.HeaderParameterDynamicTireRadius.ScaledValue = DynamicTireRadius;
            ReturnValue.E200keyData.HeaderParameterDynamicTireRadius.FormatedValue = DynamicTireRadius.ToString();

            //Calculate Key Values
            ReturnValue.E200keyData.TotalTime.RawValue = (double)KeyFigureRawData.DataFields[1].Value * 10;
            // TotalTime is field 1 times 10 before scaling; for example 360 becomes 3600. It is
            // later the divisor of the oil temperature average.
            ReturnValue.E200keyData.TotalTime = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.TotalTime);

            // At 1, the factor leaves each mileage product unchanged; it appears in all five
            // mileage formulas.
            Double DynamicTireRadiusFactorDIWA3 = 1;

            // Field 4 gates the whole mileage-dependent block. Without it, no mileage, per-km
            // rate, gear share or average speed is computed.
            if (KeyFigureRawData.DataFields[4].DataIsValid == true)
            {
                // Example: field 4 = 1000, radius 500 and axis correction 1000 give
                // 2π·1000·500·1/1000 ≈ 3141.59, and the division by 1000 below turns this into ≈
                // 3.14159.
                ReturnValue.E200keyData.TotalMileage.RawValue = (2 * Math.PI) * ((double)KeyFigureRawData.DataFields[4].Value * (double)(DynamicTireRadius) * DynamicTireRadiusFactorDIWA3) / (double)AxisCorrectionValue;
                ReturnValue.E200keyData.TotalMileage.RawValue = ReturnValue.E200keyData.TotalMileage.RawValue / 1000;
                // Saved before scaling because ScaleDIWA3Kennzahl may convert RawValue to US units
                // in place; the average speeds below use this SI value.
                double TotalMileageSI = ReturnValue.E200keyData.TotalMileage.RawValue;
                ReturnValue.E200keyData.TotalMileage = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.TotalMileage);

                // The four gear mileages are computed together, only when all four fields are
                // valid, with the same formula and factors as TotalMileage.
                if ((KeyFigureRawData.DataFields[59].DataIsValid == true) && (KeyFigureRawData.DataFields[60].DataIsValid == true) && (KeyFigureRawData.DataFields[61].DataIsValid == true) && (KeyFigureRawData.DataFields[62].DataIsValid == true))
                {
                    ReturnValue.E200keyData.Mileage1Gear.RawValue = (2 * Math.PI) * ((double)KeyFigureRawData.DataFields[59].Value * (double)(DynamicTireRadius) * DynamicTireRadiusFactorDIWA3) / (double)AxisCorrectionValue;
                    ReturnValue.E200keyData.Mileage1Gear.RawValue = ReturnValue.E200keyData.Mileage1Gear.RawValue / 1000;
                    ReturnValue.E200keyData.Mileage1Gear = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.Mileage1Gear);

                    ReturnValue.E200keyData.Mileage2Gear.RawValue = (2 * Math.PI) * ((double)KeyFigureRawData.DataFields[60].Value * (double)(DynamicTireRadius) * DynamicTireRadiusFactorDIWA3) / (double)AxisCorrectionValue;
                    ReturnValue.E200keyData.Mileage2Gear.RawValue = ReturnValue.E200keyData.Mileage2Gear.RawValue / 1000;
                    ReturnValue.E200keyData.Mileage2Gear = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.Mileage2Gear);

                    ReturnValue.E200keyData.Mileage3Gear.RawValue = (2 * Math.PI) * ((double)KeyFigureRawData.DataFields[61].Value * (double)(DynamicTireRadius) * DynamicTireRadiusFactorDIWA3) / (double)AxisCorrectionValue;
                    ReturnValue.E200keyData.Mileage3Gear.RawValue = ReturnValue.E200keyData.Mileage3Gear.RawValue / 1000;
                    ReturnValue.E200keyData.Mileage3Gear = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.Mileage3Gear);

                    ReturnValue.E200keyData.Mileage4Gear.RawValue = (2 * Math.PI) * ((double)KeyFigureRawData.DataFields[62].Value * (double)(DynamicTireRadius) * DynamicTireRadiusFactorDIWA3) / (double)AxisCorrectionValue;
                    ReturnValue.E200keyData.Mileage4Gear.RawValue = ReturnValue.E200keyData.Mileage4Gear.RawValue / 1000;
                    ReturnValue.E200keyData.Mileage4Gear = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.Mileage4Gear);
                }

                // Each rate below is gated on its own fields, independently of the gear mileages
                // above.
                if (KeyFigureRawData.DataFields[13].DataIsValid == true)
                {
                    // Divides by the TotalMileage raw value as it stands after ScaleDIWA3Kennzahl,
                    // so in US mode the divisor is the converted value. Example: field 13 = 5 and
                    // a mileage of 3.14159 give 50/3.14159 ≈ 15.9.
                    ReturnValue.E200keyData.NumOfStopsPerKm.RawValue = (double)(KeyFigureRawData.DataFields[13].Value * 10) / (double)ReturnValue.E200keyData.TotalMileage.RawValue;
                    ReturnValue.E200keyData.NumOfStopsPerKm = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.NumOfStopsPerKm);
                }

                if ((KeyFigureRawData.DataFields[53].DataIsValid == true) && (KeyFigureRawData.DataFields[54].DataIsValid == true) && (KeyFigureRawData.DataFields[55].DataIsValid == true) && (KeyFigureRawData.DataFields[56].DataIsValid == true) && (KeyFigureRawData.DataFields[57].DataIsValid == true) && (KeyFigureRawData.DataFields[58].DataIsValid == true))
                {
                    // Example: six fields of 1 each sum to 6, and 6·10 over a mileage of 3 gives
                    // 20.
                    double NumOfBrakings = (KeyFigureRawData.DataFields[53].Value + KeyFigureRawData.DataFields[54].Value + KeyFigureRawData.DataFields[55].Value + KeyFigureRawData.DataFields[56].Value + KeyFigureRawData.DataFields[57].Value + KeyFigureRawData.DataFields[58].Value);
                    ReturnValue.E200keyData.NumOfBrakingsPerKm.RawValue = (double)(NumOfBrakings * 10) / (double)ReturnValue.E200keyData.TotalMileage.RawValue;
                    ReturnValue.E200keyData.NumOfBrakingsPerKm = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.NumOfBrakingsPerKm);
                }

                if ((KeyFigureRawData.DataFields[13].DataIsValid == true) && (KeyFigureRawData.DataFields[14].DataIsValid == true) && (KeyFigureRawData.DataFields[15].DataIsValid == true) && (KeyFigureRawData.DataFields[16].DataIsValid == true))
                {
                    // Fields 13 to 16 are summed and the sum doubled before the rate. Counts 1, 2,
                    // 3 and 4 give 10, then 20, and 20·10 over a mileage of 10 gives 20.
                    double NumOfShiftings = (KeyFigureRawData.DataFields[13].Value + KeyFigureRawData.DataFields[14].Value + KeyFigureRawData.DataFields[15].Value + KeyFigureRawData.DataFields[16].Value);
                    NumOfShiftings = NumOfShiftings * 2;
                    ReturnValue.E200keyData.NumOfShiftingsPerKm.RawValue = (double)(NumOfShiftings * 10) / (double)ReturnValue.E200keyData.TotalMileage.RawValue;
                    ReturnValue.E200keyData.NumOfShiftingsPerKm = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.NumOfShiftingsPerKm);
                }

                // Field 1 is already known to be valid from the guard at the top, so only field 2
                // decides here.
                if ((KeyFigureRawData.DataFields[2].DataIsValid == true) && (KeyFigureRawData.DataFields[1].DataIsValid == true))
                {
                    double DriveTime = KeyFigureRawData.DataFields[1].Value - KeyFigureRawData.DataFields[2].Value;
                    double StandstillTime = KeyFigureRawData.DataFields[2].Value;

                    // RawValue and ScaledValue use different bases. Example: field 1 = 1000 and
                    // field 2 = 250 give DriveTime 750, RawValue 750/250·100 = 300, ScaledValue
                    // 750/1000·100 = 75, and FormatedValue 75.0 / 25.0. This figure is set
                    // directly and does not go through ScaleDIWA3Kennzahl.
                    ReturnValue.E200keyData.RatioDriveToStandstillTime.RawValue = (double)DriveTime / (double)KeyFigureRawData.DataFields[2].Value;
                    ReturnValue.E200keyData.RatioDriveToStandstillTime.RawValue = ReturnValue.E200keyData.RatioDriveToStandstillTime.RawValue * 100;
                    ReturnValue.E200keyData.RatioDriveToStandstillTime.FormatedUnit = "%";
                    // Shows the drive and standstill shares of field 1 side by side, each with one
                    // decimal. They add up to 100 because DriveTime is field 1 minus field 2.
                    ReturnValue.E200keyData.RatioDriveToStandstillTime.FormatedValue = (((double)DriveTime / (double)KeyFigureRawData.DataFields[1].Value) * 100).ToString("N1") + " / " + (((double)StandstillTime / (double)KeyFigureRawData.DataFields[1].Value) * 100).ToString("N1");
                    ReturnValue.E200keyData.RatioDriveToStandstillTime.ScaledValue = ((double)DriveTime / (double)KeyFigureRawData.DataFields[1].Value) * 100;
                    ReturnValue.E200keyData.RatioDriveToStandstillTime.DataIsValid = true;

                    // Drive time times 10, like TotalTime, then scaled by the figure's type.
                    ReturnValue.E200keyData.DriveTime_x100ms.RawValue = DriveTime * 10;
                    ReturnValue.E200keyData.DriveTime_x100ms = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.DriveTime_x100ms);
                }

                if ((KeyFigureRawData.DataFields[1].DataIsValid == true) && (KeyFigureRawData.DataFields[2].DataIsValid == true) && (KeyFigureRawData.DataFields[13].DataIsValid == true) && (KeyFigureRawData.DataFields[14].DataIsValid == true) && (KeyFigureRawData.DataFields[15].DataIsValid == true) && (KeyFigureRawData.DataFields[16].DataIsValid == true))
                {
                    // Recomputed inside this block; for the same fields it equals the DriveTime of
                    // the block above.
                    double DriveTime = KeyFigureRawData.DataFields[1].Value - KeyFigureRawData.DataFields[2].Value;
                    double NumOfGearShifts = KeyFigureRawData.DataFields[13].Value + KeyFigureRawData.DataFields[14].Value + KeyFigureRawData.DataFields[15].Value + KeyFigureRawData.DataFields[16].Value;

                    // The total is doubled, while the per-step counts below are the single fields
                    // 14 to 16; field 13 feeds only the total.
                    ReturnValue.E200keyData.NumOfGearShifts.RawValue = NumOfGearShifts * 2;
                    ReturnValue.E200keyData.NumOfGearShifts = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.NumOfGearShifts);


                    ReturnValue.E200keyData.NumOfGearShifts1_2.RawValue = (double)(KeyFigureRawData.DataFields[14].Value);
                    ReturnValue.E200keyData.NumOfGearShifts1_2 = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.NumOfGearShifts1_2);


                    ReturnValue.E200keyData.NumOfGearShifts2_3.RawValue = (double)(KeyFigureRawData.DataFields[15].Value);
                    ReturnValue.E200keyData.NumOfGearShifts2_3 = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.NumOfGearShifts2_3);


                    ReturnValue.E200keyData.NumOfGearShifts3_4.RawValue = (double)(KeyFigureRawData.DataFields[16].Value);
                    ReturnValue.E200keyData.NumOfGearShifts3_4 = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.NumOfGearShifts3_4);


                    // Uses the sum before doubling. Example: 100 shifts over a DriveTime of 7200
                    // give 100/(7200/3600) = 50, then 50·20 = 1000 as RawValue.
                    ReturnValue.E200keyData.NumOfGearShiftsPerHour.RawValue = NumOfGearShifts / (DriveTime / 3600);
                    ReturnValue.E200keyData.NumOfGearShiftsPerHour.RawValue = ReturnValue.E200keyData.NumOfGearShiftsPerHour.RawValue * 20;
                    ReturnValue.E200keyData.NumOfGearShiftsPerHour = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.NumOfGearShiftsPerHour);
                }

                if ((KeyFigureRawData.DataFields[6].DataIsValid == true) && (KeyFigureRawData.DataFields[7].DataIsValid == true) && (KeyFigureRawData.DataFields[8].DataIsValid == true) && (KeyFigureRawData.DataFields[9].DataIsValid == true) && (KeyFigureRawData.DataFields[1].DataIsValid == true) && (KeyFigureRawData.DataFields[2].DataIsValid == true))
                {
                    // The sum behind the gear shares spans fields 5 to 12, while only four shares,
                    // from fields 6 to 9, are produced.
                    double StrokeTimeSum = KeyFigureRawData.DataFields[5].Value + KeyFigureRawData.DataFields[6].Value + KeyFigureRawData.DataFields[7].Value + KeyFigureRawData.DataFields[8].Value + KeyFigureRawData.DataFields[9].Value + KeyFigureRawData.DataFields[10].Value + KeyFigureRawData.DataFields[11].Value + KeyFigureRawData.DataFields[12].Value;

                    // A share in thousandths of the sum: field 6 = 250 with a sum of 1000 gives
                    // 250.
                    ReturnValue.E200keyData.PartOfDriveTime1Gear.RawValue = 1000 * ((double)KeyFigureRawData.DataFields[6].Value / (double)StrokeTimeSum);
                    ReturnValue.E200keyData.PartOfDriveTime1Gear = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.PartOfDriveTime1Gear);

                    ReturnValue.E200keyData.PartOfDriveTime2Gear.RawValue = 1000 * ((double)KeyFigureRawData.DataFields[7].Value / (double)StrokeTimeSum);
                    ReturnValue.E200keyData.PartOfDriveTime2Gear = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.PartOfDriveTime2Gear);

                    ReturnValue.E200keyData.PartOfDriveTime3Gear.RawValue = 1000 * ((double)KeyFigureRawData.DataFields[8].Value / (double)StrokeTimeSum);
                    ReturnValue.E200keyData.PartOfDriveTime3Gear = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.PartOfDriveTime3Gear);

                    ReturnValue.E200keyData.PartOfDriveTime4Gear.RawValue = 1000 * ((double)KeyFigureRawData.DataFields[9].Value / (double)StrokeTimeSum);
                    ReturnValue.E200keyData.PartOfDriveTime4Gear = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.PartOfDriveTime4Gear);
                }

                // Also gated on TotalMileage.DataIsValid, which ScaleDIWA3Kennzahl sets true when
                // scaling succeeds.
                if ((KeyFigureRawData.DataFields[1].DataIsValid == true) && (KeyFigureRawData.DataFields[5].DataIsValid == true) && (KeyFigureRawData.DataFields[6].DataIsValid == true) && (KeyFigureRawData.DataFields[7].DataIsValid == true) && (KeyFigureRawData.DataFields[8].DataIsValid == true) && (KeyFigureRawData.DataFields[9].DataIsValid == true) && (KeyFigureRawData.DataFields[10].DataIsValid == true) && (ReturnValue.E200keyData.TotalMileage.DataIsValid == true))
                {
                    // This sum covers fields 5 to 9, fewer fields than the sum for the gear shares
                    // above, and it feeds only AverageSpeed.
                    double StrokeTimeSum = (double)KeyFigureRawData.DataFields[5].Value + KeyFigureRawData.DataFields[6].Value + KeyFigureRawData.DataFields[7].Value + KeyFigureRawData.DataFields[8].Value + KeyFigureRawData.DataFields[9].Value;
                    double DriveTime = KeyFigureRawData.DataFields[1].Value - KeyFigureRawData.DataFields[2].Value;
                    // DriveTime_Total is field 1 itself, so the speed with stops uses the whole
                    // time, while the speed without stops subtracts field 2.
                    double DriveTime_Total = (double)KeyFigureRawData.DataFields[1].Value;
                    double NumOfGearShifts_DriveTime = KeyFigureRawData.DataFields[6].Value + KeyFigureRawData.DataFields[7].Value + KeyFigureRawData.DataFields[8].Value + KeyFigureRawData.DataFields[9].Value;

                    // Average speeds use TotalMileageSI, so in US mode the unit conversion happens
                    // only once, inside ScaleDIWA3Kennzahl. Example: 3.14159 over a
                    // DriveTime_Total of 1000 gives 3.14159/1000·36000 ≈ 113.1.
                    ReturnValue.E200keyData.AverageSpeedWithStops.RawValue = TotalMileageSI / DriveTime_Total * 36000;
                    ReturnValue.E200keyData.AverageSpeedWithStops = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.AverageSpeedWithStops);

                    ReturnValue.E200keyData.AverageSpeedWithoutStops.RawValue = TotalMileageSI / DriveTime * 36000;
                    ReturnValue.E200keyData.AverageSpeedWithoutStops = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.AverageSpeedWithoutStops);

                    // Divides by the sum of fields 6 to 9 instead of by a time.
                    ReturnValue.E200keyData.AverageSpeedForwardEngaged.RawValue = TotalMileageSI / NumOfGearShifts_DriveTime * 36000;
                    ReturnValue.E200keyData.AverageSpeedForwardEngaged = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.AverageSpeedForwardEngaged);

                    ReturnValue.E200keyData.AverageSpeed.RawValue = TotalMileageSI / StrokeTimeSum * 36000;
                    ReturnValue.E200keyData.AverageSpeed = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.AverageSpeed);
                }
            }

            // Sits outside the mileage block, so the oil temperature is computed even without
            // valid mileage. Its divisor is the TotalTime raw value set near the start.
            if ((KeyFigureRawData.DataFields[32].DataIsValid == true) && (KeyFigureRawData.DataFields[33].DataIsValid == true) && (KeyFigureRawData.DataFields[34].DataIsValid == true) && (KeyFigureRawData.DataFields[35].DataIsValid == true) && (KeyFigureRawData.DataFields[36].DataIsValid == true) && (KeyFigureRawData.DataFields[37].DataIsValid == true) && (KeyFigureRawData.DataFields[38].DataIsValid == true) && (KeyFigureRawData.DataFields[39].DataIsValid == true) && (KeyFigureRawData.DataFields[40].DataIsValid == true) && (KeyFigureRawData.DataFields[41].DataIsValid == true) && (KeyFigureRawData.DataFields[42].DataIsValid == true) && (KeyFigureRawData.DataFields[43].DataIsValid == true) && (KeyFigureRawData.DataFields[44].DataIsValid == true))
            {
                // Each of fields 32 to 43 is multiplied by a fixed weight: 25, then 55 to 155 in
                // steps of 10. The products are summed, divided by TotalTime and then multiplied
                // by 100. Example: field 32 = 10 with all others 0 and TotalTime 1000 gives
                // 250/1000·100 = 25.
                ReturnValue.E200keyData.AverageTemperatureTransOil.RawValue = ((KeyFigureRawData.DataFields[32].Value * 25) +
                 (KeyFigureRawData.DataFields[33].Value * 55) +
                 (KeyFigureRawData.DataFields[34].Value * 65) +
                 (KeyFigureRawData.DataFields[35].Value * 75) +
                 (KeyFigureRawData.DataFields[36].Value * 85) +
                 (KeyFigureRawData.DataFields[37].Value * 95) +
                 (KeyFigureRawData.DataFields[38].Value * 105) +
                 (KeyFigureRawData.DataFields[39].Value * 115) +
                 (KeyFigureRawData.DataFields[40].Value * 125) +
                 (KeyFigureRawData.DataFields[41].Value * 135) +
                 (KeyFigureRawData.DataFields[42].Value * 145) +
                 (KeyFigureRawData.DataFields[43].Value * 155))
                 / ReturnValue.E200keyData.TotalTime.RawValue;

                ReturnValue.E200keyData.AverageTemperatureTransOil.RawValue = ReturnValue.E200keyData.AverageTemperatureTransOil.RawValue * 100;
                ReturnValue.E200keyData.AverageTemperatureTransOil = this.ScaleDIWA3Kennzahl(ReturnValue.E200keyData.AverageTemperatureTransOil);
            }


            // Flags are set no matter how many figures were filled; each figure carries its own
            // DataIsValid.
            ReturnValue.E300keyData.DataIsValid = false;
            // This pass fills only E200keyData, so E300keyData is marked invalid; the whole-file
            // overloads keep only E200keyData from it.
            ReturnValue.E200keyData.DataIsValid = true;
            ReturnValue.DataIsValid = true;

            return ReturnValue;
        }

        /// <summary>
        /// Applies US conversion, type scaling and a unit label to an E200 figure that is already
        /// computed. Unlike CalculateDIWA5Kennzahl, it reads no record, applies no correction
        /// factor and has no version or temperature threshold. It writes into the argument and
        /// returns it, or returns a default KeyFigure on overrun or exception.
        /// </summary>
        private KeyFigure ScaleDIWA3Kennzahl(KeyFigure keyFigure)
        {
            try
            {
                // Get Unit from Application Settings
                ActualUnit = ApplicationSettings.AllSettings.ApplicationSets.Unit;
                // Conversion replaces RawValue, so a caller that needs the SI value must save it
                // before this call, as GetDIWA3KeyFigures does for TotalMileage.
                if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                {
                    // Calculate actual Unit
                    Double OverrunData = -999999;

                    // The same conversion set as in CalculateDIWA5Kennzahl; Percentage, Time and
                    // Empty pass through unchanged.
                    switch (keyFigure.Unit)
                    {
                        case KeyFigureUnit.Mileage:
                            keyFigure.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.MileageSI2US(keyFigure.RawValue, OverrunData);
                            if (keyFigure.RawValue == OverrunData)
                            {
                                // The default replaces the whole figure, so Unit and Typ from the
                                // argument are lost too.
                                return new KeyFigure();
                            }
                            break;

                        case KeyFigureUnit.Speed:
                            keyFigure.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.SpeedSI2US(keyFigure.RawValue, OverrunData);
                            if (keyFigure.RawValue == OverrunData)
                            {
                                return new KeyFigure();
                            }
                            break;

                        case KeyFigureUnit.Litre:
                            keyFigure.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.LitreSI2US(keyFigure.RawValue, OverrunData);
                            if (keyFigure.RawValue == OverrunData)
                            {
                                return new KeyFigure();
                            }
                            break;

                        case KeyFigureUnit.Temperature:
                            keyFigure.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.TemperatureSI2US(keyFigure.RawValue, OverrunData);
                            if (keyFigure.RawValue == OverrunData)
                            {
                                return new KeyFigure();
                            }
                            break;
                    }
                }

                // Any Typ other than these three leaves ScaledValue and FormatedValue as they
                // were.
                switch (keyFigure.Typ)
                {
                    case KeyFigureType.DeziDot:
                        keyFigure.ScaledValue = keyFigure.RawValue / 10;
                        keyFigure.FormatedValue = (keyFigure.ScaledValue).ToString("N1");
                        break;
                    case KeyFigureType.Numeric:
                        keyFigure.ScaledValue = (int)Math.Round(keyFigure.RawValue);
                        keyFigure.FormatedValue = (keyFigure.ScaledValue).ToString("N0");
                        break;
                    case KeyFigureType.TimeSlices:
                        keyFigure.ScaledValue = (int)keyFigure.RawValue;
                        keyFigure.FormatedValue = BasisApplicationLayer.Converter.Converter.GetTimeString((int)keyFigure.ScaledValue);
                        break;
                }

                // Uses the same label rules as the E300 path, so E200 and E300 figures show the
                // same units for the same setting.
                switch (keyFigure.Unit)
                {
                    case KeyFigureUnit.Empty:
                        keyFigure.FormatedUnit = "";
                        break;

                    case KeyFigureUnit.Mileage:
                        if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                        {
                            keyFigure.FormatedUnit = Unit_KilometerUS;
                        }
                        else
                        {
                            keyFigure.FormatedUnit = Unit_KilometerSI;
                        }
                        break;

                    case KeyFigureUnit.Speed:
                        if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                        {
                            keyFigure.FormatedUnit = Unit_KilometerPerHourUS;
                        }
                        else
                        {
                            keyFigure.FormatedUnit = Unit_KilometerPerHourSI;
                        }
                        break;

                    case KeyFigureUnit.Litre:
                        if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                        {
                            keyFigure.FormatedUnit = Unit_LiterUS;
                        }
                        else
                        {
                            keyFigure.FormatedUnit = Unit_LiterSI;
                        }
                        break;

                    case KeyFigureUnit.Percentage:
                        keyFigure.FormatedUnit = Unit_Prozent;
                        break;

                    case KeyFigureUnit.Temperature:
                        if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                        {
                            keyFigure.FormatedUnit = Unit_TempUS;
                        }
                        else
                        {
                            keyFigure.FormatedUnit = Unit_TempSI;
                        }
                        break;

                    case KeyFigureUnit.Time:
                        keyFigure.FormatedUnit = Unit_Time;
                        break;
                }

                // Set only after every step has succeeded; the catch below returns a default
                // KeyFigure instead.
                keyFigure.DataIsValid = true;
                return keyFigure;
            }
            catch
            {
                return new KeyFigure();
            }
        }

        /// <summary>
        /// Builds the key figures for the period between two E300 readouts, where every subtraction
        /// takes B minus A. Counts are plain differences. Rates and shares are recomputed as
        /// weighted differences: (rateB·baseB − rateA·baseA)/(baseB − baseA). The runtime
        /// dictionaries must contain records 7, 64 and 65. Only E300 figures are produced, and any
        /// exception makes the method return null rather than an empty result.
        /// </summary>
        public DIWAKeyFigues GetDifferenceKeyFigures(DIWAKeyFigues KeyDataA, DIWAKeyFigues KeyDataB, Dictionary<Int32, RuntimeDataField> RuntimeDataA, Dictionary<Int32, RuntimeDataField> RuntimeDataB)
        {
            try
            {
                DIWAKeyFigues ReturnValue = new DIWAKeyFigues();

                // Both readouts and both E300 blocks must be valid; otherwise an empty
                // DIWAKeyFigues is returned. E200 data is not read.
                if ((KeyDataA.DataIsValid == true) && (KeyDataB.DataIsValid == true) && (KeyDataB.E300keyData.DataIsValid == true) && (KeyDataA.E300keyData.DataIsValid == true))
                {
                    // Reused for every figure; each assignment replaces it just before the
                    // matching CalculateDIWA5DifferenceKennzahl call.
                    double Result = 0;

                    double TotalTimeB = KeyDataB.E300keyData.TotalTime.RawValue;
                    double TotalMileageB = KeyDataB.E300keyData.TotalMileage.RawValue;
                    // Driving time is TotalTime times the raw drive-to-standstill ratio. It is the
                    // weight for every ratio and per-hour figure below.
                    double DurivingTimeB = KeyDataB.E300keyData.TotalTime.RawValue * KeyDataB.E300keyData.RatioDriveToStandstillTime.RawValue;
                    Double TotalDrehmomentB = 0;
                    Double TotalBremsmomentB = 0;

                    double TotalTimeA = KeyDataA.E300keyData.TotalTime.RawValue;
                    double TotalMileageA = KeyDataA.E300keyData.TotalMileage.RawValue;
                    double DurivingTimeA = KeyDataA.E300keyData.TotalTime.RawValue * KeyDataA.E300keyData.RatioDriveToStandstillTime.RawValue;
                    Double TotalDrehmomentA = 0;
                    Double TotalBremsmomentA = 0;

                    // Entries 7 to 11 of record 7 are summed as the weight for
                    // PartOfRetarderBraking; a missing key 7 throws and ends in the null return.
                    TotalBremsmomentB += RuntimeDataB[7].Values[7, 0];
                    TotalBremsmomentB += RuntimeDataB[7].Values[8, 0];
                    TotalBremsmomentB += RuntimeDataB[7].Values[9, 0];
                    TotalBremsmomentB += RuntimeDataB[7].Values[10, 0];
                    TotalBremsmomentB += RuntimeDataB[7].Values[11, 0];

                    TotalBremsmomentA += RuntimeDataA[7].Values[7, 0];
                    TotalBremsmomentA += RuntimeDataA[7].Values[8, 0];
                    TotalBremsmomentA += RuntimeDataA[7].Values[9, 0];
                    TotalBremsmomentA += RuntimeDataA[7].Values[10, 0];
                    TotalBremsmomentA += RuntimeDataA[7].Values[11, 0];

                    // All twelve entries, 0 to 11, of record 7 are summed as the weight for
                    // AverageSpeedForwardEngaged, so entries 7 to 11 count in both sums.
                    TotalDrehmomentB += RuntimeDataB[7].Values[0, 0];
                    TotalDrehmomentB += RuntimeDataB[7].Values[1, 0];
                    TotalDrehmomentB += RuntimeDataB[7].Values[2, 0];
                    TotalDrehmomentB += RuntimeDataB[7].Values[3, 0];
                    TotalDrehmomentB += RuntimeDataB[7].Values[4, 0];
                    TotalDrehmomentB += RuntimeDataB[7].Values[5, 0];
                    TotalDrehmomentB += RuntimeDataB[7].Values[6, 0];
                    TotalDrehmomentB += RuntimeDataB[7].Values[7, 0];
                    TotalDrehmomentB += RuntimeDataB[7].Values[8, 0];
                    TotalDrehmomentB += RuntimeDataB[7].Values[9, 0];
                    TotalDrehmomentB += RuntimeDataB[7].Values[10, 0];
                    TotalDrehmomentB += RuntimeDataB[7].Values[11, 0];

                    TotalDrehmomentA += RuntimeDataA[7].Values[0, 0];
                    TotalDrehmomentA += RuntimeDataA[7].Values[1, 0];
                    TotalDrehmomentA += RuntimeDataA[7].Values[2, 0];
                    TotalDrehmomentA += RuntimeDataA[7].Values[3, 0];
                    TotalDrehmomentA += RuntimeDataA[7].Values[4, 0];
                    TotalDrehmomentA += RuntimeDataA[7].Values[5, 0];
                    TotalDrehmomentA += RuntimeDataA[7].Values[6, 0];
                    TotalDrehmomentA += RuntimeDataA[7].Values[7, 0];
                    TotalDrehmomentA += RuntimeDataA[7].Values[8, 0];
                    TotalDrehmomentA += RuntimeDataA[7].Values[9, 0];
                    TotalDrehmomentA += RuntimeDataA[7].Values[10, 0];
                    TotalDrehmomentA += RuntimeDataA[7].Values[11, 0];

                    //Calculate DIWA 5
                    Result = TotalTimeB - TotalTimeA;
                    // CalculateDIWA5DifferenceKennzahl turns each difference into a figure. It
                    // takes Unit, Typ, ID and CorrectionFactor from the default figure of the new
                    // result, not from A or B.
                    ReturnValue.E300keyData.TotalTime = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.TotalTime, Result);

                    Result = TotalMileageB - TotalMileageA;
                    ReturnValue.E300keyData.TotalMileage = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.TotalMileage, Result);

                    // Only gears 1 to 4 are differenced; Mileage5Gear and Mileage6Gear stay
                    // default in the result.
                    Result = KeyDataB.E300keyData.Mileage1Gear.RawValue - KeyDataA.E300keyData.Mileage1Gear.RawValue;
                    ReturnValue.E300keyData.Mileage1Gear = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.Mileage1Gear, Result);

                    Result = KeyDataB.E300keyData.Mileage2Gear.RawValue - KeyDataA.E300keyData.Mileage2Gear.RawValue;
                    ReturnValue.E300keyData.Mileage2Gear = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.Mileage2Gear, Result);

                    Result = KeyDataB.E300keyData.Mileage3Gear.RawValue - KeyDataA.E300keyData.Mileage3Gear.RawValue;
                    ReturnValue.E300keyData.Mileage3Gear = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.Mileage3Gear, Result);

                    Result = KeyDataB.E300keyData.Mileage4Gear.RawValue - KeyDataA.E300keyData.Mileage4Gear.RawValue;
                    ReturnValue.E300keyData.Mileage4Gear = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.Mileage4Gear, Result);

                    // Per-km rates are turned back into counts before subtracting. Example: A has
                    // 2 per km over 100 km (200) and B has 3 per km over 300 km (900), so the
                    // period gives 700/200 = 3.5. Equal mileages make the divisor 0, which in
                    // double arithmetic yields infinity or NaN rather than an exception.
                    Result = ((KeyDataB.E300keyData.NumOfStopsPerKm.RawValue * TotalMileageB) - (KeyDataA.E300keyData.NumOfStopsPerKm.RawValue * TotalMileageA)) / (TotalMileageB - TotalMileageA);
                    ReturnValue.E300keyData.NumOfStopsPerKm = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.NumOfStopsPerKm, Result);

                    Result = ((KeyDataB.E300keyData.NumOfBrakingsPerKm.RawValue * TotalMileageB) - (KeyDataA.E300keyData.NumOfBrakingsPerKm.RawValue * TotalMileageA)) / (TotalMileageB - TotalMileageA);
                    ReturnValue.E300keyData.NumOfBrakingsPerKm = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.NumOfBrakingsPerKm, Result);

                    Result = ((KeyDataB.E300keyData.NumOfShiftingsPerKm.RawValue * TotalMileageB) - (KeyDataA.E300keyData.NumOfShiftingsPerKm.RawValue * TotalMileageA)) / (TotalMileageB - TotalMileageA);
                    ReturnValue.E300keyData.NumOfShiftingsPerKm = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.NumOfShiftingsPerKm, Result);

                    // The period ratio is the change in driving time over the change in TotalTime,
                    // using the raw ratio values with no further factor.
                    Result = (DurivingTimeB - DurivingTimeA) / (TotalTimeB - TotalTimeA);
                    ReturnValue.E300keyData.RatioDriveToStandstillTime = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.RatioDriveToStandstillTime, Result);

                    // Load, brake and cruise ratios are weighted by driving time, just as the
                    // per-km rates are weighted by mileage.
                    Result = ((KeyDataB.E300keyData.RatioLoadTimeToDriveTime.RawValue * DurivingTimeB) - ((KeyDataA.E300keyData.RatioLoadTimeToDriveTime.RawValue * DurivingTimeA))) / (DurivingTimeB - DurivingTimeA);
                    ReturnValue.E300keyData.RatioLoadTimeToDriveTime = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.RatioLoadTimeToDriveTime, Result);

                    Result = ((KeyDataB.E300keyData.RatioBrakeTimeToDriveTime.RawValue * DurivingTimeB) - ((KeyDataA.E300keyData.RatioBrakeTimeToDriveTime.RawValue * DurivingTimeA))) / (DurivingTimeB - DurivingTimeA);
                    ReturnValue.E300keyData.RatioBrakeTimeToDriveTime = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.RatioBrakeTimeToDriveTime, Result);

                    Result = ((KeyDataB.E300keyData.RatioCruiseTimeToDriveTime.RawValue * DurivingTimeB) - ((KeyDataA.E300keyData.RatioCruiseTimeToDriveTime.RawValue * DurivingTimeA))) / (DurivingTimeB - DurivingTimeA);
                    ReturnValue.E300keyData.RatioCruiseTimeToDriveTime = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.RatioCruiseTimeToDriveTime, Result);

                    // Example: a mileage difference of 50 over a TotalTime difference of 720000
                    // gives 50/(720000/360000) = 25.
                    Result = (TotalMileageB - TotalMileageA) / ((TotalTimeB - TotalTimeA) / 360000);
                    ReturnValue.E300keyData.AverageSpeedWithStops = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.AverageSpeedWithStops, Result);

                    // The divisor here is 1000 times larger than in the line above and applies to
                    // the driving-time difference, which already includes the raw ratio as a
                    // factor.
                    Result = (TotalMileageB - TotalMileageA) / ((DurivingTimeB - DurivingTimeA) / 360000000);
                    ReturnValue.E300keyData.AverageSpeedWithoutStops = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.AverageSpeedWithoutStops, Result);

                    //Calculate Average Temp of Trans Oil
                    double AverageTempOilTotalGrad = 0;
                    double AverageTempOilTotalZaehlKlasse = 0;

                    // Bins 1 to 38 of record 64 are differenced between B and A and weighted by
                    // 2.5, 7.5 and so on up to 187.5, in steps of 5; bin 0 is not read.
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[1, 0] - RuntimeDataA[64].Values[1, 0]) * 2.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[2, 0] - RuntimeDataA[64].Values[2, 0]) * 7.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[3, 0] - RuntimeDataA[64].Values[3, 0]) * 12.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[4, 0] - RuntimeDataA[64].Values[4, 0]) * 17.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[5, 0] - RuntimeDataA[64].Values[5, 0]) * 22.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[6, 0] - RuntimeDataA[64].Values[6, 0]) * 27.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[7, 0] - RuntimeDataA[64].Values[7, 0]) * 32.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[8, 0] - RuntimeDataA[64].Values[8, 0]) * 37.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[9, 0] - RuntimeDataA[64].Values[9, 0]) * 42.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[10, 0] - RuntimeDataA[64].Values[10, 0]) * 47.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[11, 0] - RuntimeDataA[64].Values[11, 0]) * 52.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[12, 0] - RuntimeDataA[64].Values[12, 0]) * 57.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[13, 0] - RuntimeDataA[64].Values[13, 0]) * 62.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[14, 0] - RuntimeDataA[64].Values[14, 0]) * 67.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[15, 0] - RuntimeDataA[64].Values[15, 0]) * 72.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[16, 0] - RuntimeDataA[64].Values[16, 0]) * 77.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[17, 0] - RuntimeDataA[64].Values[17, 0]) * 82.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[18, 0] - RuntimeDataA[64].Values[18, 0]) * 87.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[19, 0] - RuntimeDataA[64].Values[19, 0]) * 92.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[20, 0] - RuntimeDataA[64].Values[20, 0]) * 97.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[21, 0] - RuntimeDataA[64].Values[21, 0]) * 102.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[22, 0] - RuntimeDataA[64].Values[22, 0]) * 107.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[23, 0] - RuntimeDataA[64].Values[23, 0]) * 112.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[24, 0] - RuntimeDataA[64].Values[24, 0]) * 117.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[25, 0] - RuntimeDataA[64].Values[25, 0]) * 122.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[26, 0] - RuntimeDataA[64].Values[26, 0]) * 127.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[27, 0] - RuntimeDataA[64].Values[27, 0]) * 132.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[28, 0] - RuntimeDataA[64].Values[28, 0]) * 137.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[29, 0] - RuntimeDataA[64].Values[29, 0]) * 142.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[30, 0] - RuntimeDataA[64].Values[30, 0]) * 147.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[31, 0] - RuntimeDataA[64].Values[31, 0]) * 152.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[32, 0] - RuntimeDataA[64].Values[32, 0]) * 157.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[33, 0] - RuntimeDataA[64].Values[33, 0]) * 162.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[34, 0] - RuntimeDataA[64].Values[34, 0]) * 167.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[35, 0] - RuntimeDataA[64].Values[35, 0]) * 172.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[36, 0] - RuntimeDataA[64].Values[36, 0]) * 177.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[37, 0] - RuntimeDataA[64].Values[37, 0]) * 182.5;
                    AverageTempOilTotalGrad += (RuntimeDataB[64].Values[38, 0] - RuntimeDataA[64].Values[38, 0]) * 187.5;

                    // The plain sum of the same bin differences is the divisor of the weighted
                    // mean.
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[1, 0] - RuntimeDataA[64].Values[1, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[2, 0] - RuntimeDataA[64].Values[2, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[3, 0] - RuntimeDataA[64].Values[3, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[4, 0] - RuntimeDataA[64].Values[4, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[5, 0] - RuntimeDataA[64].Values[5, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[6, 0] - RuntimeDataA[64].Values[6, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[7, 0] - RuntimeDataA[64].Values[7, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[8, 0] - RuntimeDataA[64].Values[8, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[9, 0] - RuntimeDataA[64].Values[9, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[10, 0] - RuntimeDataA[64].Values[10, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[11, 0] - RuntimeDataA[64].Values[11, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[12, 0] - RuntimeDataA[64].Values[12, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[13, 0] - RuntimeDataA[64].Values[13, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[14, 0] - RuntimeDataA[64].Values[14, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[15, 0] - RuntimeDataA[64].Values[15, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[16, 0] - RuntimeDataA[64].Values[16, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[17, 0] - RuntimeDataA[64].Values[17, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[18, 0] - RuntimeDataA[64].Values[18, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[19, 0] - RuntimeDataA[64].Values[19, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[20, 0] - RuntimeDataA[64].Values[20, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[21, 0] - RuntimeDataA[64].Values[21, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[22, 0] - RuntimeDataA[64].Values[22, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[23, 0] - RuntimeDataA[64].Values[23, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[24, 0] - RuntimeDataA[64].Values[24, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[25, 0] - RuntimeDataA[64].Values[25, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[26, 0] - RuntimeDataA[64].Values[26, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[27, 0] - RuntimeDataA[64].Values[27, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[28, 0] - RuntimeDataA[64].Values[28, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[29, 0] - RuntimeDataA[64].Values[29, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[30, 0] - RuntimeDataA[64].Values[30, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[31, 0] - RuntimeDataA[64].Values[31, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[32, 0] - RuntimeDataA[64].Values[32, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[33, 0] - RuntimeDataA[64].Values[33, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[34, 0] - RuntimeDataA[64].Values[34, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[35, 0] - RuntimeDataA[64].Values[35, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[36, 0] - RuntimeDataA[64].Values[36, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[37, 0] - RuntimeDataA[64].Values[37, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[64].Values[38, 0] - RuntimeDataA[64].Values[38, 0];

                    // Example: if only bins 5 and 6 grew, by 4 each, the weighted sum is 4·22.5 +
                    // 4·27.5 = 200 over a count of 8, giving 200·10/8 = 250 as RawValue. No growth
                    // in any bin makes this 0/0.
                    Result = (AverageTempOilTotalGrad * 10) / AverageTempOilTotalZaehlKlasse;
                    // If this figure's Unit is Temperature, CalculateDIWA5DifferenceKennzahl
                    // converts it in US mode; figures of other units are not converted there.
                    ReturnValue.E300keyData.AverageTemperatureTransOil = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.AverageTemperatureTransOil, Result);


                    //Calculate Average Temp of Ret Oil
                    AverageTempOilTotalGrad = 0;
                    // Both accumulators are reset because they are reused for the second
                    // histogram.
                    AverageTempOilTotalZaehlKlasse = 0;

                    // Bins 1 to 18 of record 65, weighted 85 to 255 in steps of 10, are combined
                    // into a mean in the same way as record 64.
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[1, 0] - RuntimeDataA[65].Values[1, 0]) * 85;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[2, 0] - RuntimeDataA[65].Values[2, 0]) * 95;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[3, 0] - RuntimeDataA[65].Values[3, 0]) * 105;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[4, 0] - RuntimeDataA[65].Values[4, 0]) * 115;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[5, 0] - RuntimeDataA[65].Values[5, 0]) * 125;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[6, 0] - RuntimeDataA[65].Values[6, 0]) * 135;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[7, 0] - RuntimeDataA[65].Values[7, 0]) * 145;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[8, 0] - RuntimeDataA[65].Values[8, 0]) * 155;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[9, 0] - RuntimeDataA[65].Values[9, 0]) * 165;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[10, 0] - RuntimeDataA[65].Values[10, 0]) * 175;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[11, 0] - RuntimeDataA[65].Values[11, 0]) * 185;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[12, 0] - RuntimeDataA[65].Values[12, 0]) * 195;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[13, 0] - RuntimeDataA[65].Values[13, 0]) * 205;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[14, 0] - RuntimeDataA[65].Values[14, 0]) * 215;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[15, 0] - RuntimeDataA[65].Values[15, 0]) * 225;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[16, 0] - RuntimeDataA[65].Values[16, 0]) * 235;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[17, 0] - RuntimeDataA[65].Values[17, 0]) * 245;
                    AverageTempOilTotalGrad += (RuntimeDataB[65].Values[18, 0] - RuntimeDataA[65].Values[18, 0]) * 255;

                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[1, 0] - RuntimeDataA[65].Values[1, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[2, 0] - RuntimeDataA[65].Values[2, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[3, 0] - RuntimeDataA[65].Values[3, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[4, 0] - RuntimeDataA[65].Values[4, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[5, 0] - RuntimeDataA[65].Values[5, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[6, 0] - RuntimeDataA[65].Values[6, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[7, 0] - RuntimeDataA[65].Values[7, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[8, 0] - RuntimeDataA[65].Values[8, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[9, 0] - RuntimeDataA[65].Values[9, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[10, 0] - RuntimeDataA[65].Values[10, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[11, 0] - RuntimeDataA[65].Values[11, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[12, 0] - RuntimeDataA[65].Values[12, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[13, 0] - RuntimeDataA[65].Values[13, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[14, 0] - RuntimeDataA[65].Values[14, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[15, 0] - RuntimeDataA[65].Values[15, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[16, 0] - RuntimeDataA[65].Values[16, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[17, 0] - RuntimeDataA[65].Values[17, 0];
                    AverageTempOilTotalZaehlKlasse += RuntimeDataB[65].Values[18, 0] - RuntimeDataA[65].Values[18, 0];

                    // Example: growth of 2 in bin 1 and 2 in bin 2 gives (170 + 190)·10/4 = 900.
                    Result = (AverageTempOilTotalGrad * 10) / AverageTempOilTotalZaehlKlasse;
                    ReturnValue.E300keyData.AverageTemperatureRetOil = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.AverageTemperatureRetOil, Result);


                    // Gear shift totals and per-step counts are plain differences with no
                    // weighting; steps 4_5 and 5_6 are not computed and stay default.
                    Result = KeyDataB.E300keyData.NumOfGearShifts.RawValue - KeyDataA.E300keyData.NumOfGearShifts.RawValue;
                    ReturnValue.E300keyData.NumOfGearShifts = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.NumOfGearShifts, Result);

                    Result = KeyDataB.E300keyData.NumOfGearShifts1_2.RawValue - KeyDataA.E300keyData.NumOfGearShifts1_2.RawValue;
                    ReturnValue.E300keyData.NumOfGearShifts1_2 = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.NumOfGearShifts1_2, Result);

                    Result = KeyDataB.E300keyData.NumOfGearShifts2_3.RawValue - KeyDataA.E300keyData.NumOfGearShifts2_3.RawValue;
                    ReturnValue.E300keyData.NumOfGearShifts2_3 = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.NumOfGearShifts2_3, Result);

                    Result = KeyDataB.E300keyData.NumOfGearShifts3_4.RawValue - KeyDataA.E300keyData.NumOfGearShifts3_4.RawValue;
                    ReturnValue.E300keyData.NumOfGearShifts3_4 = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.NumOfGearShifts3_4, Result);

                    // Per-hour values are weighted by driving time, like the ratio figures.
                    Result = ((KeyDataB.E300keyData.NumOfGearShiftsPerHour.RawValue * DurivingTimeB) - (KeyDataA.E300keyData.NumOfGearShiftsPerHour.RawValue * DurivingTimeA)) / (DurivingTimeB - DurivingTimeA);
                    ReturnValue.E300keyData.NumOfGearShiftsPerHour = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.NumOfGearShiftsPerHour, Result);

                    // Weighted by the braking sum of record 7, entries 7 to 11, computed above.
                    Result = ((KeyDataB.E300keyData.PartOfRetarderBraking.RawValue * TotalBremsmomentB) - (KeyDataA.E300keyData.PartOfRetarderBraking.RawValue * TotalBremsmomentA)) / (TotalBremsmomentB - TotalBremsmomentA);
                    ReturnValue.E300keyData.PartOfRetarderBraking = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.PartOfRetarderBraking, Result);

                    // Gear shares are weighted by TotalTime, not by driving time; only gears 1 to
                    // 4 are produced.
                    Result = ((KeyDataB.E300keyData.PartOfDriveTime1Gear.RawValue * TotalTimeB) - (KeyDataA.E300keyData.PartOfDriveTime1Gear.RawValue * TotalTimeA)) / (TotalTimeB - TotalTimeA);
                    ReturnValue.E300keyData.PartOfDriveTime1Gear = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.PartOfDriveTime1Gear, Result);

                    Result = ((KeyDataB.E300keyData.PartOfDriveTime2Gear.RawValue * TotalTimeB) - (KeyDataA.E300keyData.PartOfDriveTime2Gear.RawValue * TotalTimeA)) / (TotalTimeB - TotalTimeA);
                    ReturnValue.E300keyData.PartOfDriveTime2Gear = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.PartOfDriveTime2Gear, Result);

                    Result = ((KeyDataB.E300keyData.PartOfDriveTime3Gear.RawValue * TotalTimeB) - (KeyDataA.E300keyData.PartOfDriveTime3Gear.RawValue * TotalTimeA)) / (TotalTimeB - TotalTimeA);
                    ReturnValue.E300keyData.PartOfDriveTime3Gear = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.PartOfDriveTime3Gear, Result);

                    Result = ((KeyDataB.E300keyData.PartOfDriveTime4Gear.RawValue * TotalTimeB) - (KeyDataA.E300keyData.PartOfDriveTime4Gear.RawValue * TotalTimeA)) / (TotalTimeB - TotalTimeA);
                    ReturnValue.E300keyData.PartOfDriveTime4Gear = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.PartOfDriveTime4Gear, Result);

                    // Weighted by the full twelve-entry sum of record 7.
                    Result = ((KeyDataB.E300keyData.AverageSpeedForwardEngaged.RawValue * TotalDrehmomentB) - (KeyDataA.E300keyData.AverageSpeedForwardEngaged.RawValue * TotalDrehmomentA)) / (TotalDrehmomentB - TotalDrehmomentA);
                    ReturnValue.E300keyData.AverageSpeedForwardEngaged = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.AverageSpeedForwardEngaged, Result);

                    // BlockedBrakePoint and TotalFuelConsumption are plain differences of the
                    // stored raw values.
                    Result = KeyDataB.E300keyData.BlockedBrakePoint.RawValue - KeyDataA.E300keyData.BlockedBrakePoint.RawValue;
                    ReturnValue.E300keyData.BlockedBrakePoint = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.BlockedBrakePoint, Result);

                    Result = KeyDataB.E300keyData.TotalFuelConsumption.RawValue - KeyDataA.E300keyData.TotalFuelConsumption.RawValue;
                    ReturnValue.E300keyData.TotalFuelConsumption = CalculateDIWA5DifferenceKennzahl(ReturnValue.E300keyData.TotalFuelConsumption, Result);

                    // Only the top-level flag is set. E300keyData.DataIsValid keeps whatever a new
                    // DIWAKeyFigues gives it, and figures not computed here, such as
                    // AverageSpeedSORT, keep their defaults.
                    ReturnValue.DataIsValid = true;
                }
                else
                {
                    // Invalid input gives an empty result, not null; null comes back only from the
                    // catch.
                    return new DIWAKeyFigues();
                }

                return ReturnValue;
            }
            catch
            {
                // Callers must handle null here, unlike the other entry points, which return an
                // empty DIWAKeyFigues on failure.
                return null;
            }
        }

        /// <summary>
        /// Wraps one period value in a new KeyFigure, copying Unit, Typ, ID and CorrectionFactor
        /// from the template. CorrectionFactor is copied but not applied. It then converts where
        /// configured, scales by Typ and sets the unit label, like ScaleDIWA3Kennzahl.
        /// </summary>
        private KeyFigure CalculateDIWA5DifferenceKennzahl(KeyFigure keyFigure, Double KeyFigureRawData)
        {
            try
            {
                // A new figure means none of A's or B's formatting or flags carries over.
                KeyFigure ReturnValue = new KeyFigure();
                // The incoming difference becomes RawValue unchanged; any unit conversion below
                // replaces it.
                ReturnValue.RawValue = KeyFigureRawData;
                ReturnValue.Unit = keyFigure.Unit;
                ReturnValue.Typ = keyFigure.Typ;
                ReturnValue.ID = keyFigure.ID;
                ReturnValue.CorrectionFactor = keyFigure.CorrectionFactor;


                // Get Unit from Application Settings
                ActualUnit = ApplicationSettings.AllSettings.ApplicationSets.Unit;
                // Only temperatures are converted here, since they are derived from the runtime
                // records. The other period values come from the stored raw values of both
                // readouts, which are already in the current unit.
                if ((ActualUnit == VALLAREX.BasisApplicationLayer.Units.US) && (ReturnValue.Unit == KeyFigureUnit.Temperature))
                {
                    // Calculate actual Unit
                    Double OverrunData = -999999;

                    switch (ReturnValue.Unit)
                    {
                        case KeyFigureUnit.Mileage:
                            ReturnValue.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.MileageSI2US(ReturnValue.RawValue, OverrunData);
                            if (ReturnValue.RawValue == OverrunData)
                            {
                                return new KeyFigure();
                            }
                            break;

                        case KeyFigureUnit.Speed:
                            ReturnValue.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.SpeedSI2US(ReturnValue.RawValue, OverrunData);
                            if (ReturnValue.RawValue == OverrunData)
                            {
                                return new KeyFigure();
                            }
                            break;

                        case KeyFigureUnit.Litre:
                            ReturnValue.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.LitreSI2US(ReturnValue.RawValue, OverrunData);
                            if (ReturnValue.RawValue == OverrunData)
                            {
                                return new KeyFigure();
                            }
                            break;

                        case KeyFigureUnit.Temperature:
                            ReturnValue.RawValue = VALLAREX.BasisApplicationLayer.Converter.Converter.UnitTransformations.TemperatureSI2US(ReturnValue.RawValue, OverrunData);
                            if (ReturnValue.RawValue == OverrunData)
                            {
                                // On the overrun sentinel the whole figure becomes a default
                                // KeyFigure, so the copied Unit and Typ are lost as well.
                                return new KeyFigure();
                            }
                            break;
                    }
                }

                // Example: a mean of 250 shows as 25.0 if the figure is DeziDot and as 250 if it
                // is Numeric.
                switch (ReturnValue.Typ)
                {
                    case KeyFigureType.DeziDot:
                        ReturnValue.ScaledValue = ReturnValue.RawValue / 10;
                        ReturnValue.FormatedValue = (ReturnValue.ScaledValue).ToString("N1");
                        break;
                    case KeyFigureType.Numeric:
                        // Math.Round rounds half to even, so 250.5 becomes 250 and 251.5 becomes
                        // 252.
                        ReturnValue.ScaledValue = (int)Math.Round(ReturnValue.RawValue);
                        ReturnValue.FormatedValue = (ReturnValue.ScaledValue).ToString("N0");
                        break;
                    case KeyFigureType.TimeSlices:
                        ReturnValue.ScaledValue = (int)ReturnValue.RawValue;
                        ReturnValue.FormatedValue = BasisApplicationLayer.Converter.Converter.GetTimeString((int)ReturnValue.ScaledValue);
                        break;
                }

                // Reads the template's Unit, which equals ReturnValue.Unit as copied above.
                switch (keyFigure.Unit)
                {
                    case KeyFigureUnit.Empty:
                        ReturnValue.FormatedUnit = "";
                        break;

                    case KeyFigureUnit.Mileage:
                        if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                        {
                            ReturnValue.FormatedUnit = Unit_KilometerUS;
                        }
                        else
                        {
                            ReturnValue.FormatedUnit = Unit_KilometerSI;
                        }
                        break;

                    case KeyFigureUnit.Speed:
                        if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                        {
                            ReturnValue.FormatedUnit = Unit_KilometerPerHourUS;
                        }
                        else
                        {
                            ReturnValue.FormatedUnit = Unit_KilometerPerHourSI;
                        }
                        break;

                    case KeyFigureUnit.Litre:
                        if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                        {
                            ReturnValue.FormatedUnit = Unit_LiterUS;
                        }
                        else
                        {
                            ReturnValue.FormatedUnit = Unit_LiterSI;
                        }
                        break;

                    case KeyFigureUnit.Percentage:
                        ReturnValue.FormatedUnit = Unit_Prozent;
                        break;

                    case KeyFigureUnit.Temperature:
                        if (ActualUnit == VALLAREX.BasisApplicationLayer.Units.US)
                        {
                            ReturnValue.FormatedUnit = Unit_TempUS;
                        }
                        else
                        {
                            ReturnValue.FormatedUnit = Unit_TempSI;
                        }
                        break;

                    case KeyFigureUnit.Time:
                        ReturnValue.FormatedUnit = Unit_Time;
                        break;
                }

                // Set once scaling and labelling have finished; on an exception the catch returns
                // a default KeyFigure with the flags its constructor gives.
                ReturnValue.DataIsValid = true;
                return ReturnValue;
            }
            catch
            {
                // Any exception gives a default KeyFigure for that value alone, so the other
                // period values are still computed.
                return new KeyFigure();
            }
        }
    }
}
