/*
 * Turns one ECU file into a DIWAServiceReportData in two passes. First it copies file data and key
 * figures, and it sends each runtime data field, by numeric ID, through
 * RuntimeDataManager.RuntimeUpdateForReport into a report slot. Then a chain of separate try
 * blocks reads those slots back and derives classification values. Each value gets its own number
 * and DataIsValid flag and, when EvaluateState is on, a Warning or OK state measured against its
 * WarningLimit. The slots must be filled before the classifications run, and the SORT result must
 * exist before G4to3, which takes its limit from it.
 */
using System;
using System.Windows.Forms;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.RuntimeData;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;


namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
    /// <summary>
    /// Builds a service report from one transmission control unit file. It holds no state, so one
    /// instance can serve any number of files.
    /// </summary>
    public class ServiceReportManager
    {

        /// <summary>
        /// Nothing is set up here. Each call to GetServiceReportData creates its own
        /// RuntimeDataManager and KeyFigureManager as locals, so no object built during one call is
        /// visible to the next, and separate calls share no field of this class.
        /// </summary>
        public ServiceReportManager()
        {
        }

        /// <summary>
        /// Fills a DIWAServiceReportData from the file's key figures and runtime data fields. Each
        /// classification value is worked out in its own try block. A failure there only marks that
        /// one value invalid and does not stop the rest. Any exception outside those blocks shows a
        /// message box and returns a new report with DataIsValid false, so the method never returns
        /// null.
        /// </summary>
        public DIWAServiceReportData GetServiceReportData(KWP_DIWA5_ECUFile dataObject)
        {
            // A fresh RuntimeDataManager is made for every call. Each field the switch accepts
            // goes through its RuntimeUpdateForReport. The returned field, not the loop variable,
            // is what gets stored in a report slot or in one of the four candidates.
            RuntimeDataManager manager;
            KeyFigureManager KeyFigureManager;
            DIWAKeyFigues DIWAKeyFigues;

            // These four locals collect candidates during the field loop. They are placed into
            // report slots only after the loop, because the choice between them depends on which
            // IDs appear in the file at all, and that is known only once every field has been
            // seen.
            RuntimeDataField TimeSlicesDrivePedalPositionDataFieldField_113 = null;
            RuntimeDataField TimeSlicesDrivePedalPositionDataFieldField_500 = null;

            RuntimeDataField TimeSlicesDrivePedalPositionDataFieldField_80 = null;
            RuntimeDataField TimeSlicesDrivePedalPositionDataFieldField_501 = null;

            // i drives the sum loops of the T100Value and TretValue blocks. Each loop sets it from
            // scratch, so the value one loop leaves behind is never read by the other.
            int i;
            // dSum is used only in the speed profile block, where it is reset to 0 before its
            // loop, so it carries nothing over from earlier code.
            double dSum;
            DIWAServiceReportData iResult;
            // Ri is shared scratch for TsumpMax, TretMax, T100Value and TretValue. Each of those
            // blocks either resets it or overwrites it before reading it, so a value left by one
            // block does not carry into the next. Moving a block or dropping one of the resets
            // would break that.
            double Ri;

            // j is the loop index of the speed profile loops and of the RB90n2 class search. pm is
            // written and read only inside the RB90n2 block.
            int j;
            double pm;
            // ResultReport is assigned on both paths, at the end of the try and inside the catch.
            // That is what lets the single return at the end compile, and it means a caller always
            // gets an object back rather than null.
            DIWAServiceReportData ResultReport;

            // This outer try wraps all of the report building. Exceptions thrown inside the inner
            // try blocks are caught there and do not reach it. What it sees are failures from the
            // key figure lookup, the header and key figure copies, the field loop and the pedal
            // slot choice.
            try
            {
                // The key data, runtime data and classification objects are written to without
                // being created in this method. The code therefore relies on a new
                // DIWAServiceReportData already holding ServiceReportKeyData, ServiceRuntimeData
                // and ServiceClassification, with their sub-objects in place.
                iResult = new DIWAServiceReportData();
                manager = new RuntimeDataManager();
                KeyFigureManager = new KeyFigureManager();
                // The key figures are fetched once. They are read here for the copy into
                // ServiceReportKeyData, and read again straight from E300keyData in the SORT
                // block, so that block does not depend on whether the copy below ran.
                DIWAKeyFigues = KeyFigureManager.GetDIWAKeyFigures(dataObject);

                // The file identity fields are copied before any validity check, so even a report
                // with invalid key data still names its source file and date. Only the outer catch
                // loses them, because it returns a freshly created report in their place.
                iResult.DateTime = dataObject.DateTime;
                iResult.FilenameECUFile = dataObject.BasicFilename;
                iResult.FullFilenameECUFile = dataObject.FullPath;
                iResult.PathECUFile = dataObject.BasicPath;
                iResult.ProjektTyp = dataObject.ProjectTyp;

                // The key figures are copied only when the key data block is valid. Otherwise the
                // key data is just flagged invalid, and the blocks below that test
                // ServiceReportKeyData.DataIsValid skip their work.
                if (DIWAKeyFigues.E300keyData.DataIsValid == true)
                {
                    // The runtime version is taken as the formatted text of the header version
                    // field. The lines after it assign key figure objects, each with its own
                    // RawValue, ScaledValue and DataIsValid, and the blocks further down test
                    // those per-figure flags.
                    iResult.ServiceReportKeyData.RuntimeVersion = DIWAKeyFigues.E300keyData.HeaderParameterVersionTyp.FormatedValue;
                    iResult.ServiceReportKeyData.AverageSpeedWithoutStops = DIWAKeyFigues.E300keyData.AverageSpeedWithoutStops;
                    iResult.ServiceReportKeyData.AverageSpeedWithStops = DIWAKeyFigues.E300keyData.AverageSpeedWithStops;
                    iResult.ServiceReportKeyData.AverageSpeedSORT = DIWAKeyFigues.E300keyData.AverageSpeedSORT;
                    iResult.ServiceReportKeyData.AverageTemperatureRetOil = DIWAKeyFigues.E300keyData.AverageTemperatureRetOil;
                    iResult.ServiceReportKeyData.AverageTemperatureTrmsOil = DIWAKeyFigues.E300keyData.AverageTemperatureTransOil;
                    iResult.ServiceReportKeyData.Festbremspunkt = DIWAKeyFigues.E300keyData.BlockedBrakePoint;
                    iResult.ServiceReportKeyData.NumOfBrakingsPerKm = DIWAKeyFigues.E300keyData.NumOfBrakingsPerKm;
                    iResult.ServiceReportKeyData.NumOfGearShiftsPerHour = DIWAKeyFigues.E300keyData.NumOfGearShiftsPerHour;
                    iResult.ServiceReportKeyData.NumOfShiftingsPerKm = DIWAKeyFigues.E300keyData.NumOfShiftingsPerKm;
                    iResult.ServiceReportKeyData.NumOfStopsPerKm = DIWAKeyFigues.E300keyData.NumOfStopsPerKm;
                    // The 3rd and 4th gear shares assigned here are read again in the G4to3 block.
                    // That block checks their own DataIsValid as well as the key data flag. When
                    // this branch is skipped, neither share is assigned at all.
                    iResult.ServiceReportKeyData.PartOfDriveTime1Gear_pm = DIWAKeyFigues.E300keyData.PartOfDriveTime1Gear;
                    iResult.ServiceReportKeyData.PartOfDriveTime2Gear_pm = DIWAKeyFigues.E300keyData.PartOfDriveTime2Gear;
                    iResult.ServiceReportKeyData.PartOfDriveTime3Gear_pm = DIWAKeyFigues.E300keyData.PartOfDriveTime3Gear;
                    iResult.ServiceReportKeyData.PartOfDriveTime4Gear_pm = DIWAKeyFigues.E300keyData.PartOfDriveTime4Gear;
                    iResult.ServiceReportKeyData.PartOfRetarderBraking_pm = DIWAKeyFigues.E300keyData.PartOfRetarderBraking;
                    iResult.ServiceReportKeyData.RatioDriveToStandstillTime = DIWAKeyFigues.E300keyData.RatioDriveToStandstillTime;
                    // TotalMileage is read by three later figures. Its RawValue divides the fuel
                    // rate here and the RB2500 and RB3000 counts, and its ScaledValue divides
                    // TretValue. RB2500 and RB3000 also test the key data flag. TretValue does
                    // not, and relies only on ScaledValue being above 0 or on its catch block.
                    iResult.ServiceReportKeyData.TotalMileage = DIWAKeyFigues.E300keyData.TotalMileage;
                    iResult.ServiceReportKeyData.TotalTime = DIWAKeyFigues.E300keyData.TotalTime;
                    // The fuel slot starts as the total fuel figure and is then turned into a
                    // per-distance rate. The unit text is set before the calculation, so it is in
                    // place whether the calculation succeeds or its catch zeroes the numbers.
                    iResult.ServiceReportKeyData.FuelConsumptiomPer_100km = DIWAKeyFigues.E300keyData.TotalFuelConsumption;

                    iResult.ServiceReportKeyData.FuelConsumptiomPer_100km.FormatedUnit = "l/100km";

                    try
                    {
                        // The raw fuel total is divided by 10 before use, and the result is given
                        // per 100 units of raw mileage. Example: a raw fuel figure of 5000 and a
                        // raw mileage of 1000 give 100 * (500 / 1000) = 50. If this throws, all
                        // three fields are reset to zero below.
                        iResult.ServiceReportKeyData.FuelConsumptiomPer_100km.RawValue = 100.0 * ((DIWAKeyFigues.E300keyData.TotalFuelConsumption.RawValue / 10.0) / DIWAKeyFigues.E300keyData.TotalMileage.RawValue);
                        // ScaledValue is set equal to RawValue, so no further scaling applies to
                        // the derived rate. FormatedValue uses the N1 format, which gives one
                        // decimal with group separators in the current culture. For example,
                        // 1234.56 shows as 1,234.6 under an English culture.
                        iResult.ServiceReportKeyData.FuelConsumptiomPer_100km.ScaledValue = iResult.ServiceReportKeyData.FuelConsumptiomPer_100km.RawValue;
                        iResult.ServiceReportKeyData.FuelConsumptiomPer_100km.FormatedValue = iResult.ServiceReportKeyData.FuelConsumptiomPer_100km.RawValue.ToString("N1");
                    }
                    catch
                    {
                        // A raw mileage of 0 does not land here, because floating-point division
                        // by zero does not throw. It gives positive infinity, or NaN when the fuel
                        // figure is 0 as well, and that value is kept. This catch is reached only
                        // when something else in the three lines above throws.
                        iResult.ServiceReportKeyData.FuelConsumptiomPer_100km.RawValue = 0.0;
                        iResult.ServiceReportKeyData.FuelConsumptiomPer_100km.ScaledValue = 0.0;
                        iResult.ServiceReportKeyData.FuelConsumptiomPer_100km.FormatedValue = "0";
                    }

                    // Tire radius and axis correction come from header parameters. Like every
                    // other key figure, they are assigned only inside this valid branch.
                    iResult.ServiceReportKeyData.DynamicTireRadius = DIWAKeyFigues.E300keyData.HeaderParameterDynamicTireRadius;
                    iResult.ServiceReportKeyData.AxisCorrectionValue = DIWAKeyFigues.E300keyData.HeaderParameterAxisCorrectionValue;
                    iResult.ServiceReportKeyData.DataIsValid = true;
                }
                else
                {
                    // This flag gates the RB2500/RB3000 and G4to3 blocks below. The SORT block
                    // does not read it and tests E300keyData.DataIsValid instead, the same value
                    // this flag was set from.
                    iResult.ServiceReportKeyData.DataIsValid = false;
                }

                // The four candidates are set to null again just before the loop. A field missing
                // from the file then leaves its candidate null, which the code after the loop
                // reads as absent.
                TimeSlicesDrivePedalPositionDataFieldField_113 = null;
                TimeSlicesDrivePedalPositionDataFieldField_500 = null;
                TimeSlicesDrivePedalPositionDataFieldField_80 = null;
                TimeSlicesDrivePedalPositionDataFieldField_501 = null;


                // Each known field ID sends its processed copy to one report slot, and unknown IDs
                // are ignored. IDs 35 and 37 both write SpeedProfil, so if both are present the
                // one enumerated later wins. IDs 36, 163 and 6 are matched but not stored.
                foreach (RuntimeDataField d in dataObject.RuntimeData.DataFields.Values)
                {
                    // RuntimeUpdateForReport runs only for IDs listed here that have a target, so
                    // unlisted IDs are skipped without processing. Several slots filled in this
                    // switch are never read later in this method and are only carried into the
                    // report.
                    switch (d.ID)
                    {
                        case 7:
                            // DriveAndStandstillClasses is only stored, as are ReasonsNoANS,
                            // FrequencyStoptimesInRunOut, ReasonsNoRetarder, TorquesAndSpeeds,
                            // FrequencyStoptimesInDriveSections, TemperatureClassECU and
                            // TimeSlicesGearRangeSelectorPosition. None of the classification
                            // blocks below reads them.
                            iResult.ServiceRuntimeData.DriveAndStandstillClasses = manager.RuntimeUpdateForReport(d);
                            break;
                        case 37:
                            // The field stored in SpeedProfil decides the speed profile layout
                            // further down. A table with 25 rows gets 25 bars, and any other row
                            // count gets 41.
                            iResult.ServiceRuntimeData.SpeedProfil = manager.RuntimeUpdateForReport(d);
                            break;
                        case 36:
                            break;
                        case 164:
                            iResult.ServiceRuntimeData.ReasonsNoANS = manager.RuntimeUpdateForReport(d);
                            break;
                        case 35:
                            iResult.ServiceRuntimeData.SpeedProfil = manager.RuntimeUpdateForReport(d);
                            break;
                        case 5:
                            iResult.ServiceRuntimeData.FrequencyStoptimesInRunOut = manager.RuntimeUpdateForReport(d);
                            break;
                        case 163:
                            break;


                        case 48:
                            // RotationClassAtBrakingStart supplies the counts for RB2500, RB3000
                            // and RB90n2. Those blocks test the DataIsValid of
                            // FrequencyInN2classUponRetarderBrakingStart, which field 49 fills,
                            // and not the flag of this slot.
                            iResult.ServiceRuntimeData.RotationClassAtBrakingStart = manager.RuntimeUpdateForReport(d);
                            break;
                        case 49:
                            // Field 49's slot is tested only for DataIsValid below. Its values are
                            // never read in this method, so it serves only as the gate for the
                            // blocks that use field 48's counts.
                            iResult.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart = manager.RuntimeUpdateForReport(d);
                            break;
                        case 6:
                            break;
                        case 501:
                            // Field 501 is kept aside as a candidate rather than stored directly.
                            // After the loop it takes priority over field 81 for the drive pedal
                            // slot, whichever of the two the loop meets first.
                            TimeSlicesDrivePedalPositionDataFieldField_501 = manager.RuntimeUpdateForReport(d);
                            break;
                        // Field 80 fills the gear range selector slot. The variable named _80
                        // holds field 81 (see case 81).
                        case 80:
                            iResult.ServiceRuntimeData.TimeSlicesGearRangeSelectorPosition = manager.RuntimeUpdateForReport(d);
                            break;
                        case 64:
                            // TemperatureClassTransmissionOil feeds TsumpMax, which reads rows 0
                            // to 39, and T100Value, which reads rows 1 to 38. Only T100Value tests
                            // the slot's DataIsValid before reading.
                            iResult.ServiceRuntimeData.TemperatureClassTransmissionOil = manager.RuntimeUpdateForReport(d);
                            break;

                        case 162:
                            iResult.ServiceRuntimeData.ReasonsNoRetarder = manager.RuntimeUpdateForReport(d);
                            break;
                        case 65:
                            // TemperatureClassRetarderOil feeds TretMax and TretValue. Both read
                            // rows 0 to 19 and neither tests the slot's DataIsValid. If field 65
                            // is missing, they work on whatever this slot held in the new report.
                            iResult.ServiceRuntimeData.TemperatureClassRetarderOil = manager.RuntimeUpdateForReport(d);
                            break;
                        case 500:
                            // Fields 500 and 113 are kept aside so that, after the loop, 500 can
                            // be preferred over 113 no matter which of the two the loop meets
                            // first.
                            TimeSlicesDrivePedalPositionDataFieldField_500 = manager.RuntimeUpdateForReport(d);
                            break;
                        case 113:
                            TimeSlicesDrivePedalPositionDataFieldField_113 = manager.RuntimeUpdateForReport(d);
                            break;
                        case 502:
                            iResult.ServiceRuntimeData.TorquesAndSpeeds = manager.RuntimeUpdateForReport(d);
                            break;
                        case 4:
                            iResult.ServiceRuntimeData.FrequencyStoptimesInDriveSections = manager.RuntimeUpdateForReport(d);
                            break;
                        case 71:
                            iResult.ServiceRuntimeData.TemperatureClassECU = manager.RuntimeUpdateForReport(d);
                            break;
                        case 81:
                            TimeSlicesDrivePedalPositionDataFieldField_80 = manager.RuntimeUpdateForReport(d);
                            break;
                    }
                }

                // Field 500 is preferred. Field 113 is read only when 500 is present but invalid.
                // If neither is valid, TimeSlicesSPConfig keeps its earlier content. Whenever
                // field 500 was found at all, the slot is then flagged valid.
                if (TimeSlicesDrivePedalPositionDataFieldField_500 != null)
                {
                    if (TimeSlicesDrivePedalPositionDataFieldField_500.DataIsValid == true)
                    {
                        iResult.ServiceRuntimeData.TimeSlicesSPConfig = TimeSlicesDrivePedalPositionDataFieldField_500;
                    }
                    else if (TimeSlicesDrivePedalPositionDataFieldField_113 != null)
                    {
                        if (TimeSlicesDrivePedalPositionDataFieldField_113.DataIsValid == true)
                        {
                            iResult.ServiceRuntimeData.TimeSlicesSPConfig = TimeSlicesDrivePedalPositionDataFieldField_113;
                        }
                    }

                    iResult.ServiceRuntimeData.TimeSlicesSPConfig.DataIsValid = true;
                }

                //Neue Datenfelder f√ºr 4.1 k√ñnnen genutzt werden
                if (TimeSlicesDrivePedalPositionDataFieldField_501 != null)
                {
                    // Field 501 is taken as soon as it is present, without checking its own
                    // DataIsValid, and the slot's flag is then set to true. Field 81 serves only
                    // as a fallback for files without 501.
                    iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition = TimeSlicesDrivePedalPositionDataFieldField_501;
                    iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition.DataIsValid = true;
                }
                else   //Keine Datenfelder f√ºr 4.1 vorhanden, hier die alten nutzen
                {
                    if (TimeSlicesDrivePedalPositionDataFieldField_80 != null)
                    {
                        // When neither 501 nor 81 was found, TimeSlicesDrivePedalPosition stays as
                        // the new report held it. The APPX block then decides by that object's own
                        // DataIsValid.
                        iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition = TimeSlicesDrivePedalPositionDataFieldField_80;
                        iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition.DataIsValid = true;
                    }
                }

                // Runtime data is flagged valid whatever fields were found. The blocks below rely
                // on their own checks and on their catch blocks when a slot was never filled.
                iResult.ServiceRuntimeData.DataIsValid = true;

                //***Ermittlung Basisdaten DIWA LOBDATEN
                try
                {
                    // The checks run from the lowest class to the highest, and each hit overwrites
                    // Ri. So Ri ends up as 5 times the highest class index that holds at least 10
                    // counts. Example: if classes 3 and 22 both reach 10, the result is 110. If no
                    // class reaches 10, it stays 0. A table with fewer than 40 rows throws, and
                    // the catch marks TsumpMax invalid.
                    Ri = 0.0;

                    // Class 0 maps to 0, the same as the start value. A table whose only busy
                    // class is 0 therefore gives the same TsumpMax as one in which no class
                    // reaches 10.
                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[0, 0] >= 10)
                        Ri = 0.0;

                    // Values is read as [class, column], and only column 0 is used here. The
                    // threshold of 10 is the same for every class, so a class with 9 counts is
                    // treated like an empty one.
                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[1, 0] >= 10)
                        Ri = 5.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[2, 0] >= 10)
                        Ri = 10.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[3, 0] >= 10)
                        Ri = 15.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[4, 0] >= 10)
                        Ri = 20.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[5, 0] >= 10)
                        Ri = 25.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[6, 0] >= 10)
                        Ri = 30.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[7, 0] >= 10)
                        Ri = 35.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[8, 0] >= 10)
                        Ri = 40.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[9, 0] >= 10)
                        Ri = 45.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[10, 0] >= 10)
                        Ri = 50.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[11, 0] >= 10)
                        Ri = 55.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[12, 0] >= 10)
                        Ri = 60.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[13, 0] >= 10)
                        Ri = 65.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[14, 0] >= 10)
                        Ri = 70.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[15, 0] >= 10)
                        Ri = 75.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[16, 0] >= 10)
                        Ri = 80.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[17, 0] >= 10)
                        Ri = 85.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[18, 0] >= 10)
                        Ri = 90.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[19, 0] >= 10)
                        Ri = 95.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[20, 0] >= 10)
                        Ri = 100.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[21, 0] >= 10)
                        Ri = 105.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[22, 0] >= 10)
                        Ri = 110.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[23, 0] >= 10)
                        Ri = 115.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[24, 0] >= 10)
                        Ri = 120.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[25, 0] >= 10)
                        Ri = 125.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[26, 0] >= 10)
                        Ri = 130.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[27, 0] >= 10)
                        Ri = 135.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[28, 0] >= 10)
                        Ri = 140.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[29, 0] >= 10)
                        Ri = 145.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[30, 0] >= 10)
                        Ri = 150.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[31, 0] >= 10)
                        Ri = 155.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[32, 0] >= 10)
                        Ri = 160.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[33, 0] >= 10)
                        Ri = 165.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[34, 0] >= 10)
                        Ri = 170.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[35, 0] >= 10)
                        Ri = 175.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[36, 0] >= 10)
                        Ri = 180.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[37, 0] >= 10)
                        Ri = 185.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[38, 0] >= 10)
                        Ri = 190.0;

                    // These checks do not test TemperatureClassTransmissionOil.DataIsValid, so a
                    // slot flagged invalid is still evaluated whenever it has enough rows.
                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[39, 0] >= 10)
                        Ri = 195.0;

                    // Ri can only hold one of the literal steps set above. On this path
                    // TsumpMax.Value is always a multiple of 5 between 0 and 195.
                    iResult.ServiceClassification.TsumpMax.Value = Ri;
                    iResult.ServiceClassification.TsumpMax.Unit = "°C";

                    // The state is worked out only when evaluation is switched on for this value.
                    // Otherwise ValueState is left untouched.
                    if (iResult.ServiceClassification.TsumpMax.EvaluateState)
                    {
                        // The comparison is inclusive, so a value exactly at the limit counts as
                        // Warning. Example: a TsumpMax of 110 against a WarningLimit of 110 gives
                        // Warning, while 105 gives OK.
                        if (iResult.ServiceClassification.TsumpMax.Value >= iResult.ServiceClassification.TsumpMax.WarningLimit)
                        {
                            iResult.ServiceClassification.TsumpMax.ValueState = STATE.Warning;
                        }
                        else
                        {
                            iResult.ServiceClassification.TsumpMax.ValueState = STATE.OK;
                        }
                    }

                    iResult.ServiceClassification.TsumpMax.DataIsValid = true;
                }
                catch
                {
                    // The catch zeroes Value and clears DataIsValid but leaves Unit and ValueState
                    // untouched. A state the object held before may therefore still sit beside the
                    // invalid flag.
                    iResult.ServiceClassification.TsumpMax.Value = 0;
                    iResult.ServiceClassification.TsumpMax.DataIsValid = false;
                }

                //***Ermittlung Basisdaten DIWA Ret Max
                try
                {
                    // Each hit again overwrites Ri, so the highest class with at least 10 counts
                    // wins, mapped to 80 + 10 * index. Example: class 7 gives 150. If no class
                    // reaches 10, Ri stays 0 instead of 80. The table needs at least 20 rows, or
                    // the catch marks TretMax invalid.
                    Ri = 0.0;

                    // Here class 0 maps to 80, not 0. Unlike TsumpMax, a busy class 0 can
                    // therefore be told apart from a table in which no class reaches 10.
                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[0, 0] >= 10)
                        Ri = 80.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[1, 0] >= 10)
                        Ri = 90.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[2, 0] >= 10)
                        Ri = 100.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[3, 0] >= 10)
                        Ri = 110.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[4, 0] >= 10)
                        Ri = 120.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[5, 0] >= 10)
                        Ri = 130.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[6, 0] >= 10)
                        Ri = 140.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[7, 0] >= 10)
                        Ri = 150.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[8, 0] >= 10)
                        Ri = 160.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[9, 0] >= 10)
                        Ri = 170.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[10, 0] >= 10)
                        Ri = 180.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[11, 0] >= 10)
                        Ri = 190.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[12, 0] >= 10)
                        Ri = 200.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[13, 0] >= 10)
                        Ri = 210.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[14, 0] >= 10)
                        Ri = 220.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[15, 0] >= 10)
                        Ri = 230.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[16, 0] >= 10)
                        Ri = 240.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[17, 0] >= 10)
                        Ri = 250.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[18, 0] >= 10)
                        Ri = 260.0;

                    if (iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[19, 0] >= 10)
                        Ri = 270.0;

                    // Ri is a multiple of 10 between 80 and 270 when any class reaches 10, and 0
                    // otherwise. The same 20 rows feed TretValue below, so a table that is too
                    // short makes both blocks invalid.
                    iResult.ServiceClassification.TretMax.Value = Ri;
                    iResult.ServiceClassification.TretMax.Unit = "°C";

                    if (iResult.ServiceClassification.TretMax.EvaluateState)
                    {
                        // As with TsumpMax, reaching the limit exactly already counts as Warning.
                        // Example: a TretMax of 150 against a limit of 150 gives Warning, and 140
                        // gives OK.
                        if (iResult.ServiceClassification.TretMax.Value >= iResult.ServiceClassification.TretMax.WarningLimit)
                        {
                            iResult.ServiceClassification.TretMax.ValueState = STATE.Warning;
                        }
                        else
                        {
                            iResult.ServiceClassification.TretMax.ValueState = STATE.OK;
                        }
                    }

                    iResult.ServiceClassification.TretMax.DataIsValid = true;
                }
                catch
                {
                    // The catch resets Value to 0 and clears the flag, but Unit and ValueState
                    // keep what they held before.
                    iResult.ServiceClassification.TretMax.Value = 0;
                    iResult.ServiceClassification.TretMax.DataIsValid = false;
                }
                
                try
                {
                    // Unlike TsumpMax, this block checks the slot's own flag first. An invalid
                    // slot clears DataIsValid without touching Value or ValueState.
                    if (iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.DataIsValid == true)
                    {
                        var sum1 = 0.0;

                        // sum1 covers classes 1 to 38 and sum2 covers classes 1 to 20. Classes 0
                        // and 39 are in neither sum. T100Value is the percentage of the counted
                        // time that falls in classes 1 to 20. Example: sum2 300 and sum1 400 give
                        // 75.
                        for (i = 1; i <= 38; i++)
                        {
                            // Row 38 is the highest row read, so this block needs 39 rows, one
                            // fewer than TsumpMax.
                            sum1 += iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[i, 0];
                        }

                        var sum2 = 0.0;

                        for (i = 1; i <= 20; i++)
                        {
                            sum2 += iResult.ServiceRuntimeData.TemperatureClassTransmissionOil.Values[i, 0];
                        }

                        // An all-zero table would divide by zero, so it is reported as
                        // NotAvailable instead.
                        if (sum1 > 0.0)
                        {
                            // sum2 covers a subset of the classes in sum1, so Ri lies between 0
                            // and 100 whenever no count is negative.
                            Ri = ((100.0 * (sum2)) / (sum1));

                            iResult.ServiceClassification.T100Value.Value = Ri;

                            if (iResult.ServiceClassification.T100Value.EvaluateState)
                            {
                                if (iResult.ServiceClassification.T100Value.Value >= iResult.ServiceClassification.T100Value.WarningLimit)
                                {
                                    iResult.ServiceClassification.T100Value.ValueState = STATE.Warning;
                                }
                                else
                                {
                                    iResult.ServiceClassification.T100Value.ValueState = STATE.OK;
                                }
                            }

                            iResult.ServiceClassification.T100Value.DataIsValid = true;
                        }
                        else
                        {
                            iResult.ServiceClassification.T100Value.DataIsValid = false;
                            // Only the all-zero case sets NotAvailable. An invalid slot or an
                            // exception clears DataIsValid only and leaves ValueState as it was.
                            iResult.ServiceClassification.T100Value.ValueState = STATE.NotAvailable;
                        }
                    }
                    else
                    {
                        iResult.ServiceClassification.T100Value.DataIsValid = false;
                    }
                }
                catch
                {
                    iResult.ServiceClassification.T100Value.DataIsValid = false;
                }

                //***Ermittlung Basisdaten DIWA TRET
                try
                {
                    Ri = 0.0;

                    // M2SUM holds one fixed divisor per retarder oil class, aligned by index with
                    // the 20 rows read below. Its last five entries are all 1, so those classes
                    // are divided by 36000 alone.
                    var M2SUM = new double[20];

                    M2SUM[0] = 80704.0;
                    M2SUM[1] = 29381.0;
                    M2SUM[2] = 11300.0;
                    M2SUM[3] = 4571.0;
                    M2SUM[4] = 1938.0;
                    M2SUM[5] = 857.0;
                    M2SUM[6] = 395.0;
                    M2SUM[7] = 189.0;
                    M2SUM[8] = 93.0;
                    M2SUM[9] = 48.0;
                    M2SUM[10] = 25.0;
                    M2SUM[11] = 14.0;
                    M2SUM[12] = 8.0;
                    M2SUM[13] = 4.0;
                    M2SUM[14] = 2.0;
                    M2SUM[15] = 1.0;
                    M2SUM[16] = 1.0;
                    M2SUM[17] = 1.0;
                    M2SUM[18] = 1.0;
                    M2SUM[19] = 1.0;
                    

                    // Each retarder oil class count is divided by 36000 times the weight for that
                    // class in M2SUM. The weights fall from the lowest class to the highest, so
                    // the higher classes add far more per count.
                    for (i = 0; i < 20; i++)
                    {
                        // Example: a count of 36000 in class 15 adds 36000 / (36000 * 1) = 1,
                        // while the same count in class 0 adds only 1 / 80704, about 0.0000124.
                        Ri = Ri + ((iResult.ServiceRuntimeData.TemperatureClassRetarderOil.Values[i, 0] / (36000.0 * M2SUM[i])));
                    }
                    

                       // The test reads ScaledValue and does not check
                       // ServiceReportKeyData.DataIsValid. When the key figure copy was skipped,
                       // the result depends on the TotalMileage the new report held, and any
                       // exception while reading it lands in the catch.
                       if (iResult.ServiceReportKeyData.TotalMileage.ScaledValue > 0)
                    {
                        // The weighted sum is scaled by 120000 per unit of scaled total mileage.
                        // Example: a sum of 0.5 at a mileage of 60000 gives 1.0. A mileage of zero
                        // or below leaves TretValue invalid instead of dividing.
                        Ri = ((120000.0 * Ri) / iResult.ServiceReportKeyData.TotalMileage.ScaledValue);

                        iResult.ServiceClassification.TretValue.Value = Ri;

                        // The same inclusive rule applies here: a TretValue equal to its limit is
                        // a Warning.
                        if (iResult.ServiceClassification.TretValue.EvaluateState)
                        {
                            if (iResult.ServiceClassification.TretValue.Value >= iResult.ServiceClassification.TretValue.WarningLimit)
                            {
                                iResult.ServiceClassification.TretValue.ValueState = STATE.Warning;
                            }
                            else
                            {
                                iResult.ServiceClassification.TretValue.ValueState = STATE.OK;
                            }
                        }

                        iResult.ServiceClassification.TretValue.DataIsValid = true;
                    }
                    else
                    {
                        // A mileage of 0 or less clears DataIsValid but leaves Value as it was
                        // before. The catch below, by contrast, also sets Value to 0.
                        iResult.ServiceClassification.TretValue.DataIsValid = false;
                    }



                }


                catch
                {
                    iResult.ServiceClassification.TretValue.Value = 0;
                    iResult.ServiceClassification.TretValue.DataIsValid = false;
                }

                //***Ermittlung Basisdaten DIWA RB

                try
                {
                    // The flags tested are field 49's slot, the key data and the mileage. The
                    // counts below come from field 48's slot, whose own flag is not checked here.
                    if ((iResult.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart.DataIsValid == true) && (iResult.ServiceReportKeyData.DataIsValid == true) && (iResult.ServiceReportKeyData.TotalMileage.DataIsValid == true))
                    {
                        // rb2500 adds up rotation classes 10 to 14 and rb3000 adds up classes 12
                        // to 14, so rb3000 is always a part of rb2500. With 250-wide classes, as
                        // in the RB90n2 table below, these start at 2500 and 3000.
                        var rb2500 = ((iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[10, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[11, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[12, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[13, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[14, 0]));
                        // Rows 10 to 14 are read, so the slot needs at least 15 rows. A shorter
                        // table throws into the catch, and both figures become invalid.
                        var rb3000 = ((iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[12, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[13, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[14, 0]));

                        // The raw mileage is used here, while TretValue above divides by the
                        // scaled mileage.
                        var eff_m = iResult.ServiceReportKeyData.TotalMileage.RawValue;

                        // A raw mileage of 0 or less skips the division. Both figures then keep
                        // their earlier Value, and only their flags are cleared.
                        if (eff_m > 0)
                        {
                            // This gives brakings per 100 raw mileage units. Example: rb2500 of 50
                            // at a raw mileage of 1000 gives 5.
                            iResult.ServiceClassification.RB2500.Value = (rb2500) * 100.0 / (eff_m);
                            // Both counts share the same divisor, so RB3000 never exceeds RB2500
                            // when no count is negative. Example: an rb3000 of 20 at a raw mileage
                            // of 1000 gives 2, beside an RB2500 of 5 from an rb2500 of 50.
                            iResult.ServiceClassification.RB3000.Value = (rb3000) * 100.0 / (eff_m);

                            // Each figure has its own EvaluateState and WarningLimit, so one can
                            // be in Warning while the other is OK or not evaluated at all. Their
                            // DataIsValid flags are still set to true together.
                            if (iResult.ServiceClassification.RB2500.EvaluateState)
                            {
                                if (iResult.ServiceClassification.RB2500.Value >= iResult.ServiceClassification.RB2500.WarningLimit)
                                {
                                    iResult.ServiceClassification.RB2500.ValueState = STATE.Warning;
                                }
                                else
                                {
                                    iResult.ServiceClassification.RB2500.ValueState = STATE.OK;
                                }
                            }

                            if (iResult.ServiceClassification.RB3000.EvaluateState)
                            {
                                if (iResult.ServiceClassification.RB3000.Value >= iResult.ServiceClassification.RB3000.WarningLimit)
                                {
                                    iResult.ServiceClassification.RB3000.ValueState = STATE.Warning;
                                }
                                else
                                {
                                    iResult.ServiceClassification.RB3000.ValueState = STATE.OK;
                                }
                            }

                            iResult.ServiceClassification.RB2500.DataIsValid = true;
                            iResult.ServiceClassification.RB3000.DataIsValid = true;
                        }
                        else
                        {
                            iResult.ServiceClassification.RB2500.DataIsValid = false;
                            iResult.ServiceClassification.RB3000.DataIsValid = false;
                        }
                    }
                    else
                    {
                        iResult.ServiceClassification.RB2500.DataIsValid = false;
                        iResult.ServiceClassification.RB3000.DataIsValid = false;
                    }
                }
                catch
                {
                    iResult.ServiceClassification.RB2500.DataIsValid = false;
                    iResult.ServiceClassification.RB3000.DataIsValid = false;
                }

                //***Ermittlung Basisdaten DIWA SORT

                try
                {
                    // The three inputs start at 0 and are filled only when every input figure is
                    // valid. The band tests below therefore never run on these starting zeros.
                    var v_msort = 0.0;
                    var p_msort = 0.0;
                    var l_msort = 0.0;

                    if (DIWAKeyFigues.E300keyData.DataIsValid)
                    {
                        if ((DIWAKeyFigues.E300keyData.AverageSpeedSORT.DataIsValid == true) && (DIWAKeyFigues.E300keyData.RatioDriveToStandstillTime.DataIsValid == true) && (DIWAKeyFigues.E300keyData.NumOfStopsPerKm.DataIsValid == true))
                        {
                            // All three inputs use ScaledValue, while the fuel rate and the RB
                            // figures above divide by RawValue values.
                            v_msort = DIWAKeyFigues.E300keyData.AverageSpeedSORT.ScaledValue;
                            l_msort = DIWAKeyFigues.E300keyData.RatioDriveToStandstillTime.ScaledValue;
                            p_msort = DIWAKeyFigues.E300keyData.NumOfStopsPerKm.ScaledValue;

                            // The SORT rule uses the standstill share, so the drive-time
                            // percentage is turned around. Example: 70 % drive time gives 30.
                            l_msort = 100.0 - l_msort;

                            // hoch is the floor for the single-class end bands only. The two-class
                            // bands clamp at 0 instead, and a share that no band sets stays at 0.
                            var hoch = 5.0;
                            var sort_1_v = 0.0;
                            var sort_2_v = 0.0;
                            var sort_3_v = 0.0;
                            var sort_4_v = 0.0;
                            var Sort_v_n = false;
                            var sort_1_p = 0.0;
                            var sort_2_p = 0.0;
                            var sort_3_p = 0.0;
                            var sort_4_p = 0.0;
                            var Sort_p_n = false;
                            var sort_1_l = 0.0;
                            var sort_2_l = 0.0;
                            var sort_3_l = 0.0;
                            var sort_4_l = 0.0;
                            var Sort_l_n = false;

                            // Each speed band gives a linear share to two neighbouring SORT
                            // classes, and the two shares add up to 100. Example: an average speed
                            // of 15 is in the SORT_2 band. sort_2_v is then 100 - 20 * 2 = 40 and
                            // sort_1_v is 60. The two end bands feed one class only and are held
                            // at no less than hoch (5). A speed of 0 or below sets Sort_v_n, and
                            // the classification becomes NotDefined.
                            if ((v_msort > 0.0) && (v_msort <= 12.0))   //SORT_1 
                            {
                                // Example: a speed of 10 gives 100 - 20 * 2 = 60 for SORT 1 only.
                                // A speed of 7 gives 0, which the floor raises to 5.
                                sort_1_v = 100.0 - (20.0 * (12.0 - v_msort));

                                if (sort_1_v < hoch)
                                {
                                    sort_1_v = hoch;    //mindestens 5%
                                }
                            }
                            else if ((v_msort > 12.0) && (v_msort <= 17.0))   //SORT_2
                            {
                                sort_2_v = 100.0 - (20.0 * (17.0 - v_msort));
                                // sort_1_v works out to 20 * (17 - v), the complement of sort_2_v.
                                // Just above 12 this gives about 0 for SORT 2 and 100 for SORT 1.
                                // At 17 it gives 100 and 0, which matches the start of the next
                                // band.
                                sort_1_v = 100.0 - ((100.0 - (20.0 * (17.0 - v_msort))));

                                if (sort_2_v < 0.0)
                                {
                                    sort_2_v = 0.0;
                                }

                                if (sort_1_v < 0.0)
                                {
                                    sort_1_v = 0.0;
                                }
                            }
                            else if ((v_msort > 17.0) && (v_msort <= 27))   //SORT_3
                            {
                                // Example: a speed of 22 gives sort_3_v = 100 - 10 * 5 = 50 and
                                // sort_2_v = 50. This band is 10 wide at a slope of 10, so across
                                // it the shares run the full range from 0 to 100.
                                sort_3_v = 100.0 - (10.0 * (27.0 - v_msort));
                                sort_2_v = 100.0 - ((100.0 - (10 * (27.0 - v_msort))));

                                if (sort_3_v < 0.0)
                                {
                                    sort_3_v = 0.0;
                                }

                                if (sort_2_v < 0.0)
                                {
                                    sort_2_v = 0.0;
                                }
                            }
                            else if ((v_msort > 27.0) && (v_msort <= 35.0))   //SORT_4
                            {
                                // Example: a speed of 30 gives sort_4_v = 100 - 10 * 5 = 50 and
                                // sort_3_v = 50. This band is only 8 wide, so just above 27 it
                                // starts at 20 for SORT 4 and 80 for SORT 3, not at 0 and 100.
                                sort_4_v = 100.0 - (10.0 * (35.0 - v_msort));
                                sort_3_v = 100.0 - ((100.0 - (10.0 * (35.0 - v_msort))));

                                if (sort_4_v < 0.0)
                                {
                                    sort_3_v = 0.0;
                                }

                                if (sort_3_v < 0.0)
                                {
                                    sort_2_v = 0.0;
                                }
                            }
                            else if (v_msort > 35.0)  //SORT_5
                            {
                                // Above 35 the SORT 4 share falls by 10 per unit, so a speed of 40
                                // gives 50. From 44.5 up, the result would be 5 or less, and the
                                // floor holds it at 5.
                                sort_4_v = 100.0 - (10.0 * (v_msort - 35.0));

                                if (sort_4_v < hoch)
                                {
                                    sort_4_v = hoch;    //mindestens 5%
                                }
                            }
                            else
                            {
                                // A NaN speed also fails every comparison above, so it lands here
                                // too and makes the classification NotDefined.
                                Sort_v_n = true;
                            }
                            

                            // Stops per km map the other way round from speed. Few stops point to
                            // SORT 4 and many stops point to SORT 1. The slopes differ per band:
                            // 90 in the lower bands and 40 above 3.3. A value of 0 or below sets
                            // Sort_p_n.
                            if ((p_msort > 0.0) && (p_msort <= 0.5))
                            {
                                // Example: 0.3 stops per km gives 100 - 90 * 0.2 = 82 for SORT 4.
                                // As the stop count nears 0, the share nears 55.
                                sort_4_p = 100.0 - (90.0 * (0.5 - p_msort));

                                if (sort_4_p < hoch)
                                {
                                    sort_4_p = hoch;    //mindestens 5%
                                }
                            }
                            else if ((p_msort > 0.5) && (p_msort <= 2.1))
                            {
                                // Example: 1.5 stops per km gives sort_3_p = 100 - 90 * 0.6 = 46
                                // and sort_4_p = 54. The band is 1.6 wide at a slope of 90. Below
                                // about 0.99, sort_3_p is clamped to 0 while sort_4_p rises above
                                // 100; 0.6 gives 135.
                                sort_3_p = 100.0 - (90.0 * (2.1 - p_msort));
                                sort_4_p = 100.0 - ((100.0 - (90.0 * (2.1 - p_msort))));

                                if (sort_3_p < 0.0)
                                {
                                    sort_3_p = 0.0;
                                }

                                if (sort_4_p < 0.0)
                                {
                                    sort_4_p = 0.0;
                                }
                            }
                            else if ((p_msort > 2.1) && (p_msort <= 3.3))
                            {
                                // Example: 2.8 stops per km gives sort_2_p = 100 - 90 * 0.5 = 55
                                // and sort_3_p = 45. Below about 2.19, sort_2_p is clamped to 0
                                // while sort_3_p goes above 100; 2.15 gives 103.5.
                                sort_2_p = 100.0 - (90.0 * (3.3 - p_msort));
                                sort_3_p = 100.0 - ((100.0 - (90.0 * (3.3 - p_msort))));

                                if (sort_3_p < 0.0)
                                {
                                    sort_3_p = 0.0;
                                }

                                if (sort_2_p < 0.0)
                                {
                                    sort_2_p = 0.0;
                                }
                            }
                            else if ((p_msort > 3.3) && (p_msort <= 5.8))
                            {
                                // Example: 5.0 stops per km gives sort_1_p = 100 - 40 * 0.8 = 68
                                // and sort_2_p = 32. This band is 2.5 wide at a slope of 40, so
                                // just above 3.3 the shares start at 0 for SORT 1 and 100 for SORT
                                // 2.
                                sort_1_p = 100.0 - (40.0 * (5.8 - p_msort));
                                sort_2_p = 100.0 - ((100.0 - (40.0 * (5.8 - p_msort))));

                                if (sort_1_p < 0.0)
                                {
                                    sort_1_p = 0.0;
                                }

                                if (sort_2_p < 0.0)
                                {
                                    sort_2_p = 0.0;
                                }
                            }
                            else if (p_msort > 5.8)
                            {
                                // Example: 7 stops per km gives 100 - 40 * 1.2 = 52 for SORT 1.
                                // From about 8.2 up, the share would fall below 5, and the floor
                                // holds it there.
                                sort_1_p = 100.0 - (40.0 * (p_msort - 5.8));

                                if (sort_1_p < hoch)
                                {
                                    sort_1_p = hoch;    //mindestens 5%
                                }
                            }
                            else
                            {
                                // A NaN stop count also fails every band test and ends up here.
                                Sort_p_n = true;
                            }

                            // The standstill share maps like stops: a low share points to SORT 4
                            // and a high share to SORT 1. The slope is 7.5 up to 33.4 and 15.8
                            // above that. A value of 0 or below, meaning 100 % drive time or more,
                            // sets Sort_l_n.
                            if ((l_msort > 0.0) && (l_msort <= 10.0))
                            {
                                // Example: a standstill share of 4 gives 100 - 7.5 * 6 = 55 for
                                // SORT 4. As the share nears 0, the result nears 25.
                                sort_4_l = 100.0 - (7.5 * (10.0 - l_msort));

                                if (sort_4_l < hoch)
                                {
                                    sort_4_l = hoch;    //mindestens 5%
                                }
                            }
                              else if ((l_msort > 10.0) && (l_msort <= 20.1))
                            {
                                // Example: a standstill share of 15 gives sort_3_l = 100 - 7.5 *
                                // 5.1 = 61.75 and sort_4_l = 38.25. The band is 10.1 wide, so just
                                // above 10 the shares start near 24.25 and 75.75, not at 0 and
                                // 100.
                                sort_3_l = 100.0 - (7.5 * (20.1 - l_msort));
                                sort_4_l = 100.0 - ((100.0 - (7.5 * (20.1 - l_msort))));

                                if (sort_3_l < 0.0)
                                {
                                    sort_3_l = 0.0;
                                }

                                if (sort_4_l < 0.0)
                                {
                                    sort_4_l = 0.0;
                                }
                            }
                            else if ((l_msort > 20.1) && (l_msort <= 33.4))
                            {
                                // Example: a standstill share of 30 gives sort_2_l = 100 - 7.5 *
                                // 3.4 = 74.5 and sort_3_l = 25.5. At 13.3 wide, this band covers
                                // almost the whole range from 0 to 100.
                                sort_2_l = 100.0 - (7.5 * (33.4 - l_msort));
                                sort_3_l = 100.0 - ((100.0 - (7.5 * (33.4 - l_msort))));

                                if (sort_3_l < 0.0)
                                {
                                    sort_3_l = 0.0;
                                }

                                if (sort_2_l < 0.0)
                                {
                                    sort_2_l = 0.0;
                                }
                            }
                             else if ((l_msort > 33.4) && (l_msort <= 39.7))
                            {
                                // Example: a standstill share of 36 gives sort_1_l = 100 - 15.8 *
                                // 3.7 = 41.54 and sort_2_l = 58.46. The steeper slope of 15.8 over
                                // a band 6.3 wide again covers almost the whole range.
                                sort_1_l = 100.0 - (15.8 * (39.7 - l_msort));
                                sort_2_l = 100.0 - ((100.0 - (15.8 * (39.7 - l_msort))));

                                if (sort_1_l < 0.0)
                                {
                                    sort_1_l = 0.0;
                                }

                                if (sort_2_l < 0.0)
                                {
                                    sort_2_l = 0.0;
                                }
                            }
                              else if (l_msort > 39.7)
                            {
                                // Example: a standstill share of 45 gives 100 - 15.8 * 5.3 = 16.26
                                // for SORT 1. Above about 45.7, the floor of 5 holds.
                                sort_1_l = 100.0 - (15.8 * (l_msort - 39.7));

                                if (sort_1_l < hoch)
                                {
                                    sort_1_l = hoch;    //mindestens 5%
                                }
                            }
                            else
                            {
                                // l_msort is 100 minus the drive-time figure, so a drive-time
                                // value of 100 or more ends up here, and so does NaN.
                                Sort_l_n = true;
                            }



                           // Scoring runs only when all three inputs fell inside a band. One input
                           // outside every band is enough to skip it, even when the other two are
                           // in range.
                           if ((Sort_v_n == false) && (Sort_p_n == false) && (Sort_l_n == false))
                            {
                                //****Gewichtung der L5-SORT-Klassen v=1.5, p=1.2,l=0.3****/

                                var winv = 1.5;
                                var winp = 1.2;
                                var winl = 0.3;

                                // Each class score is a weighted sum of its three shares. With
                                // every share at most 100, a score is at most 100 * (1.5 + 1.2 +
                                // 0.3) = 300. That is why Quality below divides by 3 to get a
                                // percentage.
                                var Gw_sort_1 = ((sort_1_v * winv) + (sort_1_p * winp) + (sort_1_l * winl));
                                var Gw_sort_2 = ((sort_2_v * winv) + (sort_2_p * winp) + (sort_2_l * winl));
                                var Gw_sort_3 = ((sort_3_v * winv) + (sort_3_p * winp) + (sort_3_l * winl));
                                // The branches below pick a class only when it leads all three
                                // others strictly. A tie for the top fails the Sort1, Sort2 and
                                // Sort3 tests and falls through to Sort4. For example, Sort1 and
                                // Sort2 both at 150, with Sort3 and Sort4 lower, give Sort4.
                                var Gw_sort_4 = ((sort_4_v * winv) + (sort_4_p * winp) + (sort_4_l * winl));

                                //***Berechnung der Gewichtung (Summe) pro SORT-Klasse

                               //SORT_1 ist am strengsten !!!
                               if ((Gw_sort_1 > Gw_sort_2) && (Gw_sort_1 > Gw_sort_3) && (Gw_sort_1 > Gw_sort_4))
                               {
                                   iResult.ServiceClassification.SORTclassification.SortCycle = SortZyklus.Sort1;
                                   // Example: shares of 60, 82 and 55 in SORT 1 give 90 + 98.4 +
                                   // 16.5 = 204.9, so Quality is 68.3.
                                   iResult.ServiceClassification.SORTclassification.Quality = Gw_sort_1 / 3;

                                   // The deviance names a neighbouring class whose score is at
                                   // least 80 % of the winner's score. Example: a Sort1 score of
                                   // 200 with a Sort2 score of 170 gives a deviance to Sort2,
                                   // since 160 <= 170. If no neighbour is that close, the deviance
                                   // is the winning class itself.
                                   if ((Gw_sort_1 * 0.8) <= Gw_sort_2)
                                       iResult.ServiceClassification.SORTclassification.SortCycleDevianceTo = SortZyklus.Sort2;
                                   else iResult.ServiceClassification.SORTclassification.SortCycleDevianceTo = SortZyklus.Sort1;
                               }
                               else if ((Gw_sort_2 > Gw_sort_1) && (Gw_sort_2 > Gw_sort_3) && (Gw_sort_2 > Gw_sort_4))
                               {
                                   // Sort1 is tested before Sort3. When both neighbours are within
                                   // 80 % of the Sort2 score, the deviance therefore names Sort1.
                                   iResult.ServiceClassification.SORTclassification.SortCycle = SortZyklus.Sort2;
                                   iResult.ServiceClassification.SORTclassification.Quality = Gw_sort_2 / 3;

                                   if ((Gw_sort_2 * 0.8) <= Gw_sort_1)
                                       iResult.ServiceClassification.SORTclassification.SortCycleDevianceTo = SortZyklus.Sort1;
                                   else if ((Gw_sort_2 * 0.8) <= Gw_sort_3)
                                       iResult.ServiceClassification.SORTclassification.SortCycleDevianceTo = SortZyklus.Sort3;
                                   else iResult.ServiceClassification.SORTclassification.SortCycleDevianceTo = SortZyklus.Sort2;

                               }
                              else if ((Gw_sort_3 > Gw_sort_1) && (Gw_sort_3 > Gw_sort_2) && (Gw_sort_3 > Gw_sort_4))
                               {
                                   // Sort2 is tested before Sort4, so when both neighbours are
                                   // close, the deviance names Sort2. Sort1 is not a neighbour
                                   // here and is never named.
                                   iResult.ServiceClassification.SORTclassification.SortCycle = SortZyklus.Sort3;
                                   iResult.ServiceClassification.SORTclassification.Quality = Gw_sort_3 / 3;

                                   if ((Gw_sort_3 * 0.8) <= Gw_sort_2)
                                       iResult.ServiceClassification.SORTclassification.SortCycleDevianceTo = SortZyklus.Sort2;
                                   else if ((Gw_sort_3 * 0.8) <= Gw_sort_4)
                                       iResult.ServiceClassification.SORTclassification.SortCycleDevianceTo = SortZyklus.Sort4;
                                   else iResult.ServiceClassification.SORTclassification.SortCycleDevianceTo = SortZyklus.Sort3;

                               }
                               else
                               {
                                   // This branch also takes every case with no strict leader, such
                                   // as a tie at the top. Quality is then Gw_sort_4 / 3 even when
                                   // Sort4 does not have the highest score.
                                   iResult.ServiceClassification.SORTclassification.SortCycle = SortZyklus.Sort4;
                                   iResult.ServiceClassification.SORTclassification.Quality = Gw_sort_4 / 3;

                                   // Only the Sort3 neighbour is checked for Sort4, because Sort4
                                   // is the last class.
                                   if ((Gw_sort_4 * 0.8) <= Gw_sort_3)
                                       iResult.ServiceClassification.SORTclassification.SortCycleDevianceTo = SortZyklus.Sort3;
                                   else iResult.ServiceClassification.SORTclassification.SortCycleDevianceTo = SortZyklus.Sort4;
                               }

                               iResult.ServiceClassification.SORTclassification.DataIsValid = true;
                            }
                            else
                            {
                                // If an input falls outside every band, the classification is
                                // still flagged valid but carries NotDefined. The G4to3 block then
                                // uses the Sort4 limits for it.
                                iResult.ServiceClassification.SORTclassification.DataIsValid = true;
                                iResult.ServiceClassification.SORTclassification.SortCycle = SortZyklus.NotDefined;
                            
                            }


                        }
                        else
                        {
                            // If any of the three input figures is invalid, the whole
                            // classification is invalid. SortCycle keeps its earlier value, and
                            // the G4to3 block then sees DataIsValid false and switches its
                            // evaluation off.
                            iResult.ServiceClassification.SORTclassification.DataIsValid = false;
                        }
                    }
                    else
                    {
                        iResult.ServiceClassification.SORTclassification.DataIsValid = false;
                    }
                }
                catch
                {
                    iResult.ServiceClassification.SORTclassification.DataIsValid = false;
                }

                //***Ermittlung Basisdaten DIWA G3/4 Verh‰ltnis

                try
                {
                    // These checks read the copied report fields. When the key data copy was
                    // skipped, this block therefore goes straight to the invalid branch.
                    if ((iResult.ServiceReportKeyData.DataIsValid == true) && (iResult.ServiceReportKeyData.PartOfDriveTime4Gear_pm.DataIsValid == true) && (iResult.ServiceReportKeyData.PartOfDriveTime3Gear_pm.DataIsValid == true))
                    {


                        // This is the 4th-gear drive-time share divided by the 3rd-gear share,
                        // both in per mille.
                        iResult.ServiceClassification.G4to3.Value = (iResult.ServiceReportKeyData.PartOfDriveTime4Gear_pm.RawValue / iResult.ServiceReportKeyData.PartOfDriveTime3Gear_pm.RawValue);

                        // The limit and the switch come from the SORT result worked out in the
                        // block before, so this block has to stay after that one.
                        if (iResult.ServiceClassification.SORTclassification.DataIsValid == true)
                        {
                            // The Sort4 limit and switch are set first as the default. They stay
                            // in place for NotDefined and for any class not matched below.
                            iResult.ServiceClassification.G4to3.WarningLimit = iResult.ServiceClassification.G4to3.LimitSORT4;
                            iResult.ServiceClassification.G4to3.EvaluateState = iResult.ServiceClassification.G4to3.EvaluateSORT4;
                            // The four tests are separate ifs, not else-ifs. SortCycle holds one
                            // value, so at most one of them matches and replaces the Sort4
                            // default.
                            if (iResult.ServiceClassification.SORTclassification.SortCycle == SortZyklus.Sort1)
                            {
                                iResult.ServiceClassification.G4to3.WarningLimit = iResult.ServiceClassification.G4to3.LimitSORT1;
                                iResult.ServiceClassification.G4to3.EvaluateState = iResult.ServiceClassification.G4to3.EvaluateSORT1;
                            }
                            if (iResult.ServiceClassification.SORTclassification.SortCycle == SortZyklus.Sort2)
                            {
                                iResult.ServiceClassification.G4to3.WarningLimit = iResult.ServiceClassification.G4to3.LimitSORT2;
                                iResult.ServiceClassification.G4to3.EvaluateState = iResult.ServiceClassification.G4to3.EvaluateSORT2;
                            }
                            if (iResult.ServiceClassification.SORTclassification.SortCycle == SortZyklus.Sort3)
                            {
                                iResult.ServiceClassification.G4to3.WarningLimit = iResult.ServiceClassification.G4to3.LimitSORT3;
                                iResult.ServiceClassification.G4to3.EvaluateState = iResult.ServiceClassification.G4to3.EvaluateSORT3;
                            }
                            if (iResult.ServiceClassification.SORTclassification.SortCycle == SortZyklus.Sort4)
                            {
                                iResult.ServiceClassification.G4to3.WarningLimit = iResult.ServiceClassification.G4to3.LimitSORT4;
                                iResult.ServiceClassification.G4to3.EvaluateState = iResult.ServiceClassification.G4to3.EvaluateSORT4;
                            }

                            if (iResult.ServiceClassification.G4to3.EvaluateState)
                            {
                                // Here a warning is raised when the value is at or below the
                                // limit. This is the opposite of the temperature and braking
                                // figures above.
                                if (iResult.ServiceClassification.G4to3.Value <= iResult.ServiceClassification.G4to3.WarningLimit)
                                {
                                    iResult.ServiceClassification.G4to3.ValueState = STATE.Warning;
                                }
                                else
                                {
                                    iResult.ServiceClassification.G4to3.ValueState = STATE.OK;
                                }

                            }
                        }
                        else
                        {
                            // Without a valid SORT result, evaluation is turned off. The
                            // DataIsValid step below is then skipped too, so G4to3.Value is
                            // computed but its flag is not set to true on this path.
                            iResult.ServiceClassification.G4to3.EvaluateState = false;
                        }

                        // DataIsValid is set only when evaluation is switched on. Otherwise it
                        // keeps its earlier value.
                        if (iResult.ServiceClassification.G4to3.EvaluateState == true)
                        {
                            iResult.ServiceClassification.G4to3.DataIsValid = true;
                        }
                    }
                    else
                    {
                        iResult.ServiceClassification.G4to3.DataIsValid = false;
                        iResult.ServiceClassification.G4to3.DataIsValid = false;
                    }
                }
                catch
                {
                    iResult.ServiceClassification.G4to3.DataIsValid = false;
                    iResult.ServiceClassification.G4to3.DataIsValid = false;
                }

                //*** Ermittlung Geschwindigkeitsprofil pro Klasse auf einen 25-er Balken

                try
                {
                    // A profile with 25 rows uses the coarse legend, which goes in 10 km/h steps
                    // above 50. Any other row count is read as 41 rows in 2.5 km/h steps. A
                    // shorter table throws, and the catch marks the profile invalid.
                    if (iResult.ServiceRuntimeData.SpeedProfil.Values.GetLength(0) == 25)
                    {
                        // SpeedCurve is an int array, so each sum of four values is stored as an
                        // int. The total, the maximum and the scaling below all work from these
                        // ints.
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve = new int[25];
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend = new string[25];

                        // The legend has one label per bar, so FourthGearLegend[j] labels
                        // SpeedCurve[j]. Both arrays are created with the same length in each
                        // branch.
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[0] = "< 2.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[1] = "2.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[2] = "5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[3] = "7.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[4] = "10 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[5] = "12.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[6] = "15 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[7] = "17.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[8] = "20 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[9] = "22.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[10] = "25 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[11] = "27.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[12] = "30 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[13] = "32.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[14] = "35 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[15] = "37.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[16] = "40 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[17] = "42.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[18] = "45 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[19] = "47.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[20] = "50 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[21] = "60 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[22] = "70 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[23] = "80 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[24] = ">90 km/h";

                        // Each bar adds up the four columns of its speed class. This is the total
                        // over all gears in that class.
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[0] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[0, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[0, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[0, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[0, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[1] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[1, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[1, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[1, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[1, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[2] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[2, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[2, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[2, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[2, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[3] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[3, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[3, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[3, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[3, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[4] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[4, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[4, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[4, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[4, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[5] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[5, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[5, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[5, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[5, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[6] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[6, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[6, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[6, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[6, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[7] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[7, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[7, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[7, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[7, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[8] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[8, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[8, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[8, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[8, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[9] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[9, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[9, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[9, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[9, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[10] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[10, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[10, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[10, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[10, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[11] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[11, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[11, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[11, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[11, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[12] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[12, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[12, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[12, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[12, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[13] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[13, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[13, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[13, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[13, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[14] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[14, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[14, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[14, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[14, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[15] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[15, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[15, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[15, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[15, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[16] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[16, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[16, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[16, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[16, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[17] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[17, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[17, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[17, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[17, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[18] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[18, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[18, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[18, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[18, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[19] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[19, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[19, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[19, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[19, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[20] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[20, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[20, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[20, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[20, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[21] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[21, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[21, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[21, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[21, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[22] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[22, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[22, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[22, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[22, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[23] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[23, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[23, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[23, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[23, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[24] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[24, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[24, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[24, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[24, 0]));

                    }
                    else
                    {
                        // Every row count other than 25 reaches this branch, including counts
                        // above 41. Rows past 40 are then not read.
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve = new int[41];
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend = new string[41];

                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[0] = "< 2.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[1] = "2.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[2] = "5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[3] = "7.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[4] = "10 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[5] = "12.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[6] = "15 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[7] = "17.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[8] = "20 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[9] = "22.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[10] = "25 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[11] = "27.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[12] = "30 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[13] = "32.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[14] = "35 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[15] = "37.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[16] = "40 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[17] = "42.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[18] = "45 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[19] = "47.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[20] = "50 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[21] = "52.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[22] = "55 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[23] = "57.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[24] = "60 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[25] = "62.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[26] = "65 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[27] = "67.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[28] = "70 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[29] = "72.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[30] = "75 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[31] = "77.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[32] = "80 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[33] = "82.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[34] = "85 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[35] = "87.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[36] = "90 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[37] = "92.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[38] = "95 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[39] = "97.5 km/h";
                        iResult.ServiceClassification.SpeedProfilRating.FourthGearLegend[40] = "> 100 km/h";

                        // Both layouts read exactly columns 0 to 3 of each row. A table with fewer
                        // than four columns throws into the catch, and any further columns are
                        // ignored.
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[0] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[0, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[0, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[0, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[0, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[1] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[1, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[1, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[1, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[1, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[2] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[2, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[2, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[2, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[2, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[3] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[3, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[3, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[3, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[3, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[4] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[4, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[4, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[4, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[4, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[5] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[5, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[5, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[5, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[5, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[6] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[6, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[6, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[6, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[6, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[7] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[7, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[7, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[7, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[7, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[8] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[8, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[8, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[8, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[8, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[9] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[9, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[9, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[9, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[9, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[10] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[10, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[10, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[10, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[10, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[11] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[11, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[11, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[11, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[11, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[12] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[12, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[12, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[12, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[12, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[13] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[13, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[13, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[13, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[13, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[14] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[14, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[14, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[14, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[14, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[15] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[15, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[15, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[15, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[15, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[16] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[16, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[16, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[16, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[16, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[17] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[17, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[17, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[17, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[17, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[18] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[18, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[18, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[18, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[18, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[19] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[19, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[19, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[19, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[19, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[20] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[20, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[20, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[20, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[20, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[21] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[21, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[21, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[21, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[21, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[22] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[22, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[22, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[22, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[22, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[23] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[23, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[23, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[23, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[23, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[24] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[24, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[24, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[24, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[24, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[25] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[25, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[25, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[25, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[25, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[26] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[26, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[26, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[26, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[26, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[27] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[27, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[27, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[27, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[27, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[28] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[28, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[28, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[28, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[28, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[29] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[29, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[29, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[29, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[29, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[30] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[30, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[30, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[30, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[30, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[31] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[31, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[31, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[31, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[31, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[32] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[32, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[32, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[32, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[32, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[33] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[33, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[33, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[33, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[33, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[34] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[34, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[34, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[34, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[34, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[35] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[35, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[35, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[35, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[35, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[36] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[36, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[36, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[36, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[36, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[37] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[37, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[37, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[37, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[37, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[38] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[38, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[38, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[38, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[38, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[39] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[39, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[39, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[39, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[39, 0]));
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[40] = ((iResult.ServiceRuntimeData.SpeedProfil.Values[40, 3] + iResult.ServiceRuntimeData.SpeedProfil.Values[40, 2] + iResult.ServiceRuntimeData.SpeedProfil.Values[40, 1] + iResult.ServiceRuntimeData.SpeedProfil.Values[40, 0]));
                    }

                    // dMax starts at 0 and only grows, so an all-zero profile leaves it at 0. The
                    // scaling step then divides by 0.0, which does not throw in floating-point
                    // arithmetic.
                    dSum = 0;
                    double dMax = 0;
                    double dMaxValue;

                    // The loop bound is taken from the array itself, so the same code serves both
                    // the 25-bar and the 41-bar layout.
                    for (j = 0; j <= (iResult.ServiceClassification.SpeedProfilRating.SpeedCurve.GetLength(0) - 1); j++)
                    {
                        dSum += iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[j];

                        if (dMax < iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[j])
                            dMax = (iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[j]);
                    }

                    // This is the 90 % mark of all time in the profile. NinetyPercentValue becomes
                    // the index of the first speed class where the running total reaches it.
                    // Example: totals 10, 30, 50, 10 give a sum of 100. The running total first
                    // reaches 90 at index 2.
                    dMaxValue = (dSum * 0.9);

                    // The last running total equals dSum, which is at least dSum * 0.9 whenever
                    // dSum is not negative, so in that case the search always sets
                    // NinetyPercentValue. If dSum is 0, the first bar already meets the mark and
                    // the index is 0.
                    double dIterator = 0;
                    for (j = 0; j <= (iResult.ServiceClassification.SpeedProfilRating.SpeedCurve.GetLength(0) - 1); j++)
                    {
                        dIterator += iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[j];

                        if (dIterator >= dMaxValue)
                        {
                            iResult.ServiceClassification.SpeedProfilRating.NinetyPercentValue = j;
                            break;
                        }
                    }

                    // The bars are scaled last, because the two loops above need the raw totals.
                    // Each bar becomes a whole percentage of the largest bar, rounded to two
                    // decimals before multiplying by 100. Example: 37 out of a maximum of 50 gives
                    // 74.
                    for (j = 0; j <= (iResult.ServiceClassification.SpeedProfilRating.SpeedCurve.GetLength(0) - 1); j++)
                    {
                        // Math.Round with a digit count rounds halves to even by default. Example:
                        // a bar of 1 against a maximum of 8 gives 0.125, which rounds to 0.12 and
                        // so gives 12 rather than 13. When dMax is above 0, the largest bar
                        // becomes 100.
                        iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[j] = (int)(100 * (Math.Round(iResult.ServiceClassification.SpeedProfilRating.SpeedCurve[j] / dMax, 2)));
                    }

                    // The block never tests SpeedProfil.DataIsValid. It succeeds whenever the
                    // table has enough rows and columns.
                    iResult.ServiceClassification.SpeedProfilRating.DataIsValid = true;
                }
                catch
                {
                    iResult.ServiceClassification.SpeedProfilRating.DataIsValid = false;
                }

                //*** Ermittlung Basisdaten APPX

                try
                {
                    // Two flags are tested, but ServiceRuntimeData.DataIsValid was set to true
                    // above for every file, so here only the pedal slot's flag decides. Rows 1 to
                    // 10 are read, so the slot needs at least 11 rows.
                    if ((iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition.DataIsValid == true) && (iResult.ServiceRuntimeData.DataIsValid == true))
                    {
                        // Classes 1 to 8 are added as the numerator and classes 9 and 10 as the
                        // denominator. Class 0 is in neither.
                        var APPX_summe = ((iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition.Values[1, 0]) + (iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition.Values[2, 0])
                            + (iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition.Values[3, 0]) + (iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition.Values[4, 0]) + (iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition.Values[5, 0])
                            + (iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition.Values[6, 0]) + (iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition.Values[7, 0]) + (iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition.Values[8, 0]));
                        var summe_pm = ((iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition.Values[9, 0]) + (iResult.ServiceRuntimeData.TimeSlicesDrivePedalPosition.Values[10, 0]));


                        
                           // The 1.0 added to the denominator keeps the division defined when
                           // classes 9 and 10 are empty. Example: 400 over 0 + 1 gives 400, and
                           // 400 over 99 + 1 gives 4.
                           iResult.ServiceClassification.APPX.Value = (APPX_summe / ((double)(summe_pm + 1.0)));

                        if (iResult.ServiceClassification.APPX.EvaluateState)
                        {
                            // A warning is raised when the value is at or below the limit, because
                            // a low value marks a large share in classes 9 and 10.
                            if (iResult.ServiceClassification.APPX.Value <= iResult.ServiceClassification.APPX.WarningLimit)
                            {
                                iResult.ServiceClassification.APPX.ValueState = STATE.Warning;
                            }
                            else
                            {
                                iResult.ServiceClassification.APPX.ValueState = STATE.OK;
                            }
                        }

                        // DataIsValid is set to true even when EvaluateState is off, so a valid
                        // APPX may carry a ValueState that was not set in this call.
                        iResult.ServiceClassification.APPX.DataIsValid = true;
                    }
                    else
                    {
                        iResult.ServiceClassification.APPX.DataIsValid = false;
                    }
                }
                catch
                {
                    iResult.ServiceClassification.APPX.DataIsValid = false;
                }

                //*** Ermittung der Basisdaten DIWA RB90n2
                try
                {
                    // The runtime data flag is always true at this point, so the gate rests on the
                    // flag of field 49's slot, while the counts are read from field 48's slot.
                    if ((iResult.ServiceRuntimeData.DataIsValid == true) && (iResult.ServiceRuntimeData.FrequencyInN2classUponRetarderBrakingStart.DataIsValid == true))
                    {
                        var RB90n2 = 0.0;
                        var Summe9 = 0;

                        // There are 16 speed classes, each 250 wide, from 0 up to 4000. Column 0
                        // is the lower bound and column 1 the upper bound. The interpolation below
                        // reads column 1.
                        var n2_summe_tmp = new double[16, 2];
                        // Column 0 of each row equals column 1 of the row before, so the classes
                        // join without gaps.
                        n2_summe_tmp[0, 0] = 0;                               //min
                        n2_summe_tmp[0, 1] = 250;                             //max
                        n2_summe_tmp[1, 0] = 250;
                        n2_summe_tmp[1, 1] = 500;
                        n2_summe_tmp[2, 0] = 500;
                        n2_summe_tmp[2, 1] = 750;
                        n2_summe_tmp[3, 0] = 750;
                        n2_summe_tmp[3, 1] = 1000;
                        n2_summe_tmp[4, 0] = 1000;
                        n2_summe_tmp[4, 1] = 1250;
                        n2_summe_tmp[5, 0] = 1250;
                        n2_summe_tmp[5, 1] = 1500;
                        n2_summe_tmp[6, 0] = 1500;
                        n2_summe_tmp[6, 1] = 1750;
                        n2_summe_tmp[7, 0] = 1750;
                        n2_summe_tmp[7, 1] = 2000;
                        n2_summe_tmp[8, 0] = 2000;
                        n2_summe_tmp[8, 1] = 2250;
                        n2_summe_tmp[9, 0] = 2250;
                        n2_summe_tmp[9, 1] = 2500;
                        n2_summe_tmp[10, 0] = 2500;
                        n2_summe_tmp[10, 1] = 2750;
                        n2_summe_tmp[11, 0] = 2750;
                        n2_summe_tmp[11, 1] = 3000;
                        n2_summe_tmp[12, 0] = 3000;
                        n2_summe_tmp[12, 1] = 3250;
                        n2_summe_tmp[13, 0] = 3250;
                        n2_summe_tmp[13, 1] = 3500;
                        n2_summe_tmp[14, 0] = 3500;
                        n2_summe_tmp[14, 1] = 3750;
                        n2_summe_tmp[15, 0] = 3750;
                        n2_summe_tmp[15, 1] = 4000;
                           

                        // Grafics has one row per class. Column 0 is the lower bound, column 1 the
                        // upper bound, and column 2 the braking count from
                        // RotationClassAtBrakingStart.
                        iResult.ServiceClassification.RB90n2.Grafics = new double[16, 3];
                        // Grafics copies both bound columns unchanged, so a reader of Grafics sees
                        // the same class edges that the interpolation below uses.
                        iResult.ServiceClassification.RB90n2.Grafics[0, 0] = n2_summe_tmp[0, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[1, 0] = n2_summe_tmp[1, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[2, 0] = n2_summe_tmp[2, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[3, 0] = n2_summe_tmp[3, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[4, 0] = n2_summe_tmp[4, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[5, 0] = n2_summe_tmp[5, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[6, 0] = n2_summe_tmp[6, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[7, 0] = n2_summe_tmp[7, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[8, 0] = n2_summe_tmp[8, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[9, 0] = n2_summe_tmp[9, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[10, 0] = n2_summe_tmp[10, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[11, 0] = n2_summe_tmp[11, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[12, 0] = n2_summe_tmp[12, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[13, 0] = n2_summe_tmp[13, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[14, 0] = n2_summe_tmp[14, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[15, 0] = n2_summe_tmp[15, 0];
                                                                                    
                        iResult.ServiceClassification.RB90n2.Grafics[0, 1] = n2_summe_tmp[0, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[1, 1] = n2_summe_tmp[1, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[2, 1] = n2_summe_tmp[2, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[3, 1] = n2_summe_tmp[3, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[4, 1] = n2_summe_tmp[4, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[5, 1] = n2_summe_tmp[5, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[6, 1] = n2_summe_tmp[6, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[7, 1] = n2_summe_tmp[7, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[8, 1] = n2_summe_tmp[8, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[9, 1] = n2_summe_tmp[9, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[10, 1] = n2_summe_tmp[10, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[11, 1] = n2_summe_tmp[11, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[12, 1] = n2_summe_tmp[12, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[13, 1] = n2_summe_tmp[13, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[14, 1] = n2_summe_tmp[14, 1];
                        iResult.ServiceClassification.RB90n2.Grafics[15, 1] = n2_summe_tmp[15, 1];

                        // Rows 0 to 15 of RotationClassAtBrakingStart are read here, one more row
                        // than RB2500 needs. A 15-row table therefore makes this block invalid
                        // while RB2500 still works.
                        iResult.ServiceClassification.RB90n2.Grafics[0, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[0, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[1, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[1, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[2, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[2, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[ 3, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[3, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[4, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[4, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[5, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[5, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[6, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[6, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[7, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[7, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[8, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[8, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[9, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[9, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[10, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[10, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[11, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[11, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[12, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[12, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[13, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[13, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[14, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[14, 0];
                        iResult.ServiceClassification.RB90n2.Grafics[15, 2] = iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[15, 0];

                        // Summe9 was declared from the literal 0, so it is an int and the sum is
                        // done in integer arithmetic. The loop below builds up the same total, so
                        // its final running value equals Summe9.
                        Summe9 = (iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[0, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[1, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[2, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[3, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[4, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[5, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[6, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[7, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[8, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[9, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[10, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[11, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[12, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[13, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[14, 0] + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[15, 0]);

                        // This is 90 % of all brakings in the 16 speed classes. Example: 200
                        // brakings give 180.
                        var PozMaxTmp = ((double)Summe9) * 9 / 10;
                        // Klasse stays 0 if the loop never breaks. When every count is zero or
                        // more, the loop always breaks by the last class, because the full total
                        // reaches 90 % of itself.
                        var Klasse = 0;

                        var Sum_Zaehl = 0.0;
                        var Sum_Zaehl1 = 0.0;

                        // This finds the first class where the running count reaches 90 % of all
                        // brakings. Sum_Zaehl keeps the count of the classes before that one,
                        // because the break comes before it is updated.
                        for ( j = 0; j < 16; j++)
                        {
                           // Sum_Zaehl1 is the running count up to and including class j. It is
                           // compared with the 90 % mark before Sum_Zaehl is moved forward.
                           Sum_Zaehl1 = Sum_Zaehl1 + iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[j, 0];
                            if (Sum_Zaehl1 >= PozMaxTmp)
                            {
                                Klasse = j;
                                break;
                            }

                            Sum_Zaehl = Sum_Zaehl1;
                        }

                        // pm is the percentage of brakings in the classes below Klasse. If Summe9
                        // is 0, PozMaxTmp is 0 and the first class already meets it, so Klasse is
                        // 0 and the step after this fails into the catch.
                        pm = (100.0) * (Sum_Zaehl / Summe9);

                        // pm_n2 is the share still missing to reach 90 %. The classes before
                        // Klasse stayed below the mark, so pm is under 90, and pm_n2 is above 0
                        // whenever Summe9 is above 0.
                        var pm_n2 = 90.0 - pm;

                        // This interpolates above the upper bound of the class before Klasse. The
                        // part of Klasse's width added is the share still missing to reach 90 %
                        // over Klasse's own share. Example: with 100 brakings in total, 80 in
                        // classes 0 to 4 and class 5 reaching 95, Klasse is 5 and pm is 80. pm_n2
                        // is then 10, class 5 holds 15 %, and with the class 4 bound of 1250 the
                        // result is 250 * 10 / 15 + 1250 = 1416.7. If Klasse is 0 the index
                        // becomes -1, the call throws, and the catch below marks RB90n2 invalid.
                        RB90n2 =((n2_summe_tmp[Klasse, 1] - n2_summe_tmp[Klasse, 0]) * ((pm_n2)) / (100.0 * iResult.ServiceRuntimeData.RotationClassAtBrakingStart.Values[Klasse, 0] / Summe9)) + n2_summe_tmp[(Klasse - 1), 1];

                        iResult.ServiceClassification.RB90n2.Value = RB90n2;

                        // Only the Warning state is set here. When the value stays below the
                        // limit, ValueState keeps whatever it held before.
                        if(iResult.ServiceClassification.RB90n2.EvaluateState)
                        {
                            // The comparison is inclusive, so a value equal to the limit is a
                            // Warning.
                            if(iResult.ServiceClassification.RB90n2.Value >= iResult.ServiceClassification.RB90n2.WarningLimit)
                            {
                                iResult.ServiceClassification.RB90n2.ValueState = STATE.Warning;
                            }
                        }

                        // DataIsValid is set to true whether or not a state was set here, so a
                        // valid RB90n2 may carry a state from before.
                        iResult.ServiceClassification.RB90n2.DataIsValid = true;
                    }
                    else
                    {
                        iResult.ServiceClassification.RB90n2.DataIsValid = false;
                    }
                }
                catch
                {
                    iResult.ServiceClassification.RB90n2.DataIsValid = false;
                }

                // These flags are set whatever the single values came to. Each classification
                // value has its own DataIsValid.
                iResult.ServiceClassification.DataIsValid = true;
                // This top-level flag tells a report from the normal path apart from the blank one
                // the catch returns, where it is false.
                iResult.DataIsValid = true;

                ResultReport = iResult;
            }
            catch (Exception e)
            {
                // This is reached only by exceptions outside the inner try blocks. The partly
                // filled report is thrown away and a blank one flagged invalid is returned.
                System.Windows.Forms.MessageBox.Show(e.Message.ToString() + e.StackTrace.ToString());
                iResult = new DIWAServiceReportData();
                iResult.DataIsValid = false;
                ResultReport = iResult;
            }

            return ResultReport;

        }



    }
}
