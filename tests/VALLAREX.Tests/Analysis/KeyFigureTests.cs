/*
 * Checks how KeyFigureManager turns runtime data into E300 and E200 key figures. It covers SI and
 * US units, DIWA5, DIWA5H and E310 records, E200 data with axle and tyre parameters, and the
 * difference between two readouts. The DIWA5 files are built by RuntimeFile.Load from key figures
 * set by their position, plus field 0x50. The unit is switched to US through AllSettings only
 * after the SI figures have been read.
 */
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.RuntimeData;
using Xunit;

namespace VALLAREX.Tests.Analysis
{
    [Collection("basis")]
    public class KeyFigureTests : AnalysisTest
    {
        // total time 1 h (100 ms slices), mileage 1000 km, 2.5 stops/km, 70.0 % drive time,
        // 85.3 °C transmission oil; 40 h in field 0x50 give a SORT speed of 25.0 km/h
        private static readonly int[] Keys = RuntimeFile.KeyFigures(11, 36000, 12, 1000, 19, 25, 22, 700, 28, 853);
        /// <summary>
        /// Each row holds 360000 slices of 100 ms, which is 10 h, so the four rows give the 40 h.
        /// </summary>
        private static readonly Dictionary<int, int[,]> Fields = new Dictionary<int, int[,]> { { 0x50, RuntimeFile.Column(360000, 360000, 360000, 360000) } };

        [Fact]
        public void Diwa5RuntimeGivesKeyFiguresInSiAndUsUnits()
        {
            KWP_DIWA5_ECUFile ecu = RuntimeFile.Load(Keys, Fields);
            DIWAKeyFigues si = new KeyFigureManager().GetDIWAKeyFigures(ecu);
            Assert.True(si.E300keyData.DataIsValid);
            Assert.Equal(8, si.E300keyData.RuntimeVersion);
            // Position 11 holds 36000 slices of 100 ms, 3600 s, which is shown as 1:00:00 with
            // unit h.
            Assert.Equal("1:00:00", si.E300keyData.TotalTime.FormatedValue);
            Assert.Equal("h", si.E300keyData.TotalTime.FormatedUnit);
            Assert.Equal(1000, si.E300keyData.TotalMileage.ScaledValue);
            Assert.Equal("km", si.E300keyData.TotalMileage.FormatedUnit);
            Assert.Equal(25.0, si.E300keyData.AverageSpeedSORT.ScaledValue, 6);
            Assert.Equal(85.3, si.E300keyData.AverageTemperatureTransOil.ScaledValue, 6);

            AllSettings.ApplicationSets.Unit = Units.US;
            // These figures are read again from the raw key figure field 0 with the project type
            // given, so the new US unit setting is applied.
            DIWAKeyFigues us = new KeyFigureManager().GetDIWAKeyFigures(ecu.RuntimeData.DataFields[0], ProjectTyp.DIWA_5);
            // 1000 km / 1.609344 = 621.37 mi, 25 km/h = 15.53 mph, and 85.3 °C × 1.8 + 32 = 185.54
            // °F.
            Assert.Equal(621, us.E300keyData.TotalMileage.ScaledValue);
            Assert.Equal("mi", us.E300keyData.TotalMileage.FormatedUnit);
            Assert.Equal(15.53, us.E300keyData.AverageSpeedSORT.ScaledValue, 2);
            Assert.Equal("mph", us.E300keyData.AverageSpeedSORT.FormatedUnit);
            Assert.Equal(185.54, us.E300keyData.AverageTemperatureTransOil.ScaledValue, 2);
        }
    
        [Fact]
        public void Diwa5HAndE310RecordsGiveTheSameE300KeyFigures()
        {
            KWP_DIWA5_ECUFile ecu = RuntimeFile.Load(Keys, Fields);
            // The hybrid file shares the DIWA5 file's runtime data object, and the E310 record
            // wraps the same field dictionary, so both must give the same 1000 km.
            KWP_DIWA5H_ECUFile hybrid = new KWP_DIWA5H_ECUFile();
            hybrid.RuntimeData = ecu.RuntimeData;
            KWP_DIWA3_E310_ECUFile e310 = new KWP_DIWA3_E310_ECUFile();
            e310.RuntimeData = new KWP_DIWA3_E310_ECURuntimeDataField();
            e310.RuntimeData.DataIsValid = true;
            e310.RuntimeData.DataFields = ecu.RuntimeData.DataFields;

            Assert.Equal(1000, new KeyFigureManager().GetDIWAKeyFigures(hybrid).E300keyData.TotalMileage.ScaledValue);
            Assert.Equal(1000, new KeyFigureManager().GetDIWAKeyFigures(e310).E300keyData.TotalMileage.ScaledValue);
            // A new DIWA5 file with no runtime data gives key figures that are not valid.
            Assert.False(new KeyFigureManager().GetDIWAKeyFigures(new KWP_DIWA5_ECUFile()).DataIsValid);
        }

        [Fact]
        public void E200RuntimeDataGiveMileageFromAxleAndTyreRadius()
        {
            KWP_DIWA3_E200_EcuRuntimeDataField e200 = new KWP_DIWA3_E200_EcuRuntimeDataField();
            e200.DataIsValid = true;
            e200.DataFields[1].Value = 3600;
            e200.DataFields[1].DataIsValid = true;
            e200.DataFields[4].Value = 1000;
            e200.DataFields[4].DataIsValid = true;

            // 2 pi * 1000 revolutions * radius 500 / axle 500 / 1000
            DIWAKeyFigues figures = new KeyFigureManager().GetDIWAKeyFigures(e200, ProjectTyp.DIWA_3_E2, 500, 500);
            // 2 pi × 1000 × 500 / 500 / 1000 gives 2 pi, about 6.283 km.
            Assert.Equal(2 * System.Math.PI, figures.E200keyData.TotalMileage.RawValue, 6);
            Assert.Equal("km", figures.E200keyData.TotalMileage.FormatedUnit);
            Assert.Equal(500, figures.E200keyData.HeaderParameterDynamicTireRadius.RawValue);
            // The same E200 data given with project type DIWA_5 gives E200 figures that are not
            // valid.
            Assert.False(new KeyFigureManager().GetDIWAKeyFigures(e200, ProjectTyp.DIWA_5, 500, 500).E200keyData.DataIsValid);
        }

        [Fact]
        public void DifferenceOfTwoReadoutsIsLaterMinusEarlier()
        {
            KWP_DIWA5_ECUFile a = RuntimeFile.Load(Keys, RuntimeFile.ReportFields(1));
            // The later readout has 108000 slices (3 h) and 3000 km, against 1 h and 1000 km in
            // the earlier one, and its report fields hold twice the counts.
            KWP_DIWA5_ECUFile b = RuntimeFile.Load(RuntimeFile.KeyFigures(11, 108000, 12, 3000, 19, 25, 22, 700, 28, 853), RuntimeFile.ReportFields(2));
            KeyFigureManager manager = new KeyFigureManager();

            DIWAKeyFigues diff = manager.GetDifferenceKeyFigures(manager.GetDIWAKeyFigures(a), manager.GetDIWAKeyFigures(b), a.RuntimeData.DataFields, b.RuntimeData.DataFields);
            Assert.True(diff.DataIsValid);
            Assert.Equal(2000, diff.E300keyData.TotalMileage.ScaledValue);
            Assert.Equal("2:00:00", diff.E300keyData.TotalTime.FormatedValue);

            // the readouts' figures are already in miles and are not converted a second time
            AllSettings.ApplicationSets.Unit = Units.US;
            diff = manager.GetDifferenceKeyFigures(manager.GetDIWAKeyFigures(a), manager.GetDIWAKeyFigures(b), a.RuntimeData.DataFields, b.RuntimeData.DataFields);
            // 1243 is 1864 mi (3000 km) minus 621 mi (1000 km), the two readouts' figures in
            // miles; 2000 km converted directly would give about 1242.7.
            Assert.Equal(1243, diff.E300keyData.TotalMileage.ScaledValue);
        }
    }
}
