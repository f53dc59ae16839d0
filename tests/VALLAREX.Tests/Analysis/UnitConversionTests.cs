using VALLAREX.BasisApplicationLayer.Converter;
using Xunit;

namespace VALLAREX.Tests.Analysis
{
    public class UnitConversionTests
    {
        [Fact]
        public void SiValuesBecomeUsValuesAndOverrunGivesTheCallersValue()
        {
            Assert.Equal(1.0, Converter.UnitTransformations.MileageSI2US(1.609344, -999999), 9);
            Assert.Equal(50.0, Converter.UnitTransformations.SpeedSI2US(80.4672, -999999), 9);
            Assert.Equal(1.0, Converter.UnitTransformations.LitreSI2US(0.946352946, -999999), 9);
            Assert.Equal(212.0, Converter.UnitTransformations.TemperatureSI2US(100, -999999), 9);
            Assert.Equal(-40.0, Converter.UnitTransformations.TemperatureSI2US(-40, -999999), 9);
            Assert.Equal(-999999, Converter.UnitTransformations.MileageSI2US(double.MaxValue, -999999));
            Assert.Equal(-999999, Converter.UnitTransformations.TemperatureSI2US(double.NaN, -999999));
        }

        [Theory]
        [InlineData(0, "0:00:00")]
        [InlineData(36610, "1:01:01")]
        [InlineData(3600009, "100:00:00")]
        public void TimeSlicesOf100MsAreShownAsHours(double slices, string expected)
        {
            Assert.Equal(expected, Converter.GetTimeString(slices));
        }
    }
}
