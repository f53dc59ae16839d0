/*
 * Runs the service report over generated runtime ECU files and checks key data, the file name, a
 * runtime field's label, the rated temperature and braking classification against configured
 * limits, and the SORT driving-cycle rating. Ecu builds each file from key figures and one altered
 * report field, so the theory can steer the SORT inputs through stops per km, drive share and
 * ticks per row alone.
 */
using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.DIWAServiceReport;
using VALLAREX.DiagnosticLayer.ECUFile;
using Xunit;

namespace VALLAREX.Tests.Analysis
{
    /// <summary>
    /// Shares the basis collection, so xUnit runs these tests one after another and never in
    /// parallel with the settings tests that change the same configuration.
    /// </summary>
    [Collection("basis")]
    public class ServiceReportTests : AnalysisTest
    {
        // mileage 1000 km; stops per km (x10) and drive time share (per mille) set the SORT inputs
        private static KWP_DIWA5_ECUFile Ecu(int stopsPerKm, int driveShare, int ticksPerRow)
        {
            Dictionary<int, int[,]> fields = RuntimeFile.ReportFields(1);
            // Four rows get ticksPerRow and two stay empty. Across the cases the product of
            // ticksPerRow and the stated speed stays near 9,000,000 (360000 × 25, 900000 × 10,
            // 225000 × 40), so more ticks per row mean a lower speed.
            fields[0x50] = RuntimeFile.Column(ticksPerRow, ticksPerRow, ticksPerRow, ticksPerRow, 0, 0);
            return RuntimeFile.Load(RuntimeFile.KeyFigures(11, 36000, 12, 1000, 19, stopsPerKm, 22, driveShare), fields);
        }

        [Fact]
        public void ReportHoldsKeyDataRuntimeFieldsAndTheRatedClassification()
        {
            // Each limit check is switched on; the asserts below show a value above its limit
            // rated Warning (T100 95 > 90, RB2500 5 > 4) and one below it rated OK (Tsump 120 <
            // 130).
            AllSettings.ServiceReportClassification.T100Sets.EvaluateLimit = true;
            AllSettings.ServiceReportClassification.T100Sets.Limit = 90;
            AllSettings.ServiceReportClassification.TmaxSumpSets.EvaluateLimit = true;
            AllSettings.ServiceReportClassification.TmaxSumpSets.Limit = 130;
            AllSettings.ServiceReportClassification.RB2500Sets.EvaluateLimit = true;
            AllSettings.ServiceReportClassification.RB2500Sets.Limit = 4;

            DIWAServiceReportData report = new ServiceReportManager().GetServiceReportData(Ecu(25, 700, 360000));

            Assert.True(report.ServiceReportKeyData.DataIsValid);
            Assert.Equal(1000, report.ServiceReportKeyData.TotalMileage.ScaledValue);
            // The report carries the name of the loaded file, here the one RuntimeFile.Load gives
            // it.
            Assert.Equal("runtime.ecu", report.FilenameECUFile);
            Assert.Equal("Time slices in an oil temperature class in the transmission", report.ServiceRuntimeData.TemperatureClassTransmissionOil.FieldName);

            DIWAServiceReportClassification classification = report.ServiceClassification;
            // oil classes 1-19 and 24 hold time: 95 % of it lies in classes 1-20, the top class is 120 °C
            Assert.Equal(95.0, classification.T100Value.Value, 6);
            Assert.Equal(STATE.Warning, classification.T100Value.ValueState);
            Assert.Equal(120.0, classification.TsumpMax.Value);
            Assert.Equal(STATE.OK, classification.TsumpMax.ValueState);
            Assert.Equal(130.0, classification.TretMax.Value);
            Assert.Equal(5.0, classification.RB2500.Value, 6);
            Assert.Equal(STATE.Warning, classification.RB2500.ValueState);
            Assert.Equal(3.0, classification.RB3000.Value, 6);
            // 90 % of the brakings are reached halfway through class 14 (3500-3750)
            Assert.Equal(3625.0, classification.RB90n2.Value, 6);
            // 25 km/h, 2.5 stops per km, 30 % standstill
            Assert.Equal(SortZyklus.Sort3, classification.SORTclassification.SortCycle);
            // Main and deviance cycles agree for these inputs; the theory includes a case where
            // they differ.
            Assert.Equal(SortZyklus.Sort3, classification.SORTclassification.SortCycleDevianceTo);
            Assert.True(classification.SpeedProfilRating.DataIsValid);
        }

        /// <summary>
        /// Each case gives stopsPerKm (x10), driveShare (per mille), ticksPerRow and the expected
        /// main and deviance cycles; speed follows from ticksPerRow as traced in Ecu.
        /// </summary>
        [Theory]
        [InlineData(60, 550, 900000, SortZyklus.Sort1, SortZyklus.Sort1)]     // 10 km/h, 6 stops/km, 45 % standstill
        [InlineData(30, 700, 692308, SortZyklus.Sort2, SortZyklus.Sort1)]     // 13 km/h: Sort1 within 80 % of Sort2
        [InlineData(4, 950, 225000, SortZyklus.Sort4, SortZyklus.Sort4)]      // 40 km/h, 0.4 stops/km, 5 % standstill
        [InlineData(0, 700, 360000, SortZyklus.NotDefined, SortZyklus.NotDefined)] // no stops: out of every band
        public void SortCycleFollowsSpeedStopsAndStandstill(int stopsPerKm, int driveShare, int ticksPerRow, SortZyklus cycle, SortZyklus deviance)
        {
            SORT sort = new ServiceReportManager().GetServiceReportData(Ecu(stopsPerKm, driveShare, ticksPerRow)).ServiceClassification.SORTclassification;
            // DataIsValid holds even in the no-stops case, so valid SORT data can still rate
            // NotDefined.
            Assert.True(sort.DataIsValid);
            Assert.Equal(cycle, sort.SortCycle);
            Assert.Equal(deviance, sort.SortCycleDevianceTo);
        }
    }
}
