using Xunit;

namespace BatchCapture.Tests
{
    public class RulesTests
    {
        [Theory]
        [InlineData("lbf.ft", TorqueUnits.LBFT)]
        [InlineData("Lb.In", TorqueUnits.LBIN)]
        [InlineData("N m", TorqueUnits.NM)]
        [InlineData("furlong", TorqueUnits.Unknown)]
        public void UnitTextParses(string text, TorqueUnits units)
        {
            Assert.Equal(units, text.GetTorqueUnits());
        }

        [Theory]
        [InlineData(TorqueUnits.CMKG)]
        [InlineData(TorqueUnits.MKG)]
        [InlineData(TorqueUnits.CNM)]
        [InlineData(TorqueUnits.NM)]
        [InlineData(TorqueUnits.OZIN)]
        [InlineData(TorqueUnits.LBIN)]
        [InlineData(TorqueUnits.LBFT)]
        public void UnitTextRoundTrips(TorqueUnits units)
        {
            Assert.Equal(units, units.GetString().GetTorqueUnits());
        }

        [Theory]
        [InlineData(MeasurementMode.Peak)]
        [InlineData(MeasurementMode.Click)]
        [InlineData(MeasurementMode.Install)]
        [InlineData(MeasurementMode.WheelTorque)]
        public void ModeTextRoundTrips(MeasurementMode mode)
        {
            Assert.Equal(mode, mode.GetString().GetMesurementMode());
        }

        [Theory]
        [InlineData(3, "AB", 7, "$PTRQP,3,\"AB\",7*3")]
        [InlineData(1, "", 12, "$PTRQP,1,\"\",12*0")]
        public void PresetCommandCarriesTheDescriptionsXor(int preset, string description, int test, string text)
        {
            Assert.Equal(text, new SmartPresetCommand(preset, description, test).TestText);
        }

        [Fact]
        public void RemoveCharsDropsEveryListedCharacter()
        {
            Assert.Equal("lbft", "l.b, f*t".RemoveChars(new[] { '.', ',', ' ', '*' }));
        }

        [Theory]
        [InlineData(10.0, true)]
        [InlineData(20.0, true)]
        [InlineData(20.1, false)]
        [InlineData(9.9, false)]
        public void TorqueLimitsAreInclusive(double value, bool success)
        {
            Assert.Equal(success, new TorqueInfo(new[] { value }, 20, 10, 15).IsSuccess);
        }
    }
}
