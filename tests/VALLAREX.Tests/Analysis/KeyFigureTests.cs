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
        private static readonly Dictionary<int, int[,]> Fields = new Dictionary<int, int[,]> { { 0x50, RuntimeFile.Column(360000, 360000, 360000, 360000) } };

        [Fact]
        public void Diwa5RuntimeGivesKeyFiguresInSiAndUsUnits()
        {
            KWP_DIWA5_ECUFile ecu = RuntimeFile.Load(Keys, Fields);
            DIWAKeyFigues si = new KeyFigureManager().GetDIWAKeyFigures(ecu);
            Assert.True(si.E300keyData.DataIsValid);
            Assert.Equal(8, si.E300keyData.RuntimeVersion);
            Assert.Equal("1:00:00", si.E300keyData.TotalTime.FormatedValue);
            Assert.Equal("h", si.E300keyData.TotalTime.FormatedUnit);
            Assert.Equal(1000, si.E300keyData.TotalMileage.ScaledValue);
            Assert.Equal("km", si.E300keyData.TotalMileage.FormatedUnit);
            Assert.Equal(25.0, si.E300keyData.AverageSpeedSORT.ScaledValue, 6);
            Assert.Equal(85.3, si.E300keyData.AverageTemperatureTransOil.ScaledValue, 6);

            AllSettings.ApplicationSets.Unit = Units.US;
            DIWAKeyFigues us = new KeyFigureManager().GetDIWAKeyFigures(ecu.RuntimeData.DataFields[0], ProjectTyp.DIWA_5);
            Assert.Equal(621, us.E300keyData.TotalMileage.ScaledValue);
            Assert.Equal("mi", us.E300keyData.TotalMileage.FormatedUnit);
            Assert.Equal(15.53, us.E300keyData.AverageSpeedSORT.ScaledValue, 2);
            Assert.Equal("mph", us.E300keyData.AverageSpeedSORT.FormatedUnit);
        }
    }
}
