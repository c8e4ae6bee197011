using System;
using MelnoLia.Units;
using Xunit;

namespace MelnoLia.Tests
{
    public class UnitsTests
    {
        [Fact]
        public void ParsedValueConvertsAndIsWrittenBackInItsTextForm()
        {
            var width = new UnitValue("254Mm");
            Assert.Equal("10Inch", width.ConvertTo(Unit.Inch).Text);
            Assert.Equal("2400Px@240", width.ConvertTo(Unit.Pixels(240)).Text);
        }

        [Theory]
        [InlineData("12.5Mm", UnitKind.Mm)]
        [InlineData("3Cm", UnitKind.Cm)]
        [InlineData("2Inch", UnitKind.Inch)]
        [InlineData("100Hi", UnitKind.HundredOfInch)]
        [InlineData("300Px@150", UnitKind.Pixels)]
        [InlineData("-2.5Mm", UnitKind.Mm)]
        public void EveryUnitRoundTripsThroughItsText(string text, UnitKind kind)
        {
            var value = new UnitValue(text);
            Assert.Equal(kind, value.Unit.Kind);
            Assert.Equal(text, value.ToString());
            Assert.Equal(text, new UnitValue(value.Text).Text);
        }

        [Fact]
        public void TextWithoutAKnownUnitIsRejected()
        {
            Assert.Throws<ApplicationException>(() => new UnitValue("12.5"));
            Assert.Throws<ApplicationException>(() => new UnitValue("12.5Pixels"));
        }

        [Theory]
        [InlineData("25.4Mm", "Inch", 1)]
        [InlineData("1Inch", "Mm", 25.4)]
        [InlineData("100Hi", "Cm", 2.54)]
        [InlineData("2.54Cm", "Hi", 100)]
        [InlineData("300Px@150", "Mm", 50.8)]
        [InlineData("50.8Mm", "Px@150", 300)]
        [InlineData("300Px@150", "Px@300", 600)]
        public void ConvertsBothWays(string from, string toUnit, double expected)
        {
            Unit unit = new UnitValue("0" + toUnit).Unit;
            Assert.Equal((decimal)expected, new UnitValue(from).ConvertTo(unit).Value);
        }

        [Fact]
        public void PixelsWithoutResolutionCannotBeConvertedToALength()
        {
            Assert.Throws<DivideByZeroException>(() => UnitValue.Pixels(300, 0).ConvertTo(Unit.Mm));
        }

        [Fact]
        public void ComparisonConvertsButEqualsKeepsTheUnit()
        {
            Assert.True(UnitValue.Mm(10) == UnitValue.Cm(1));
            Assert.False(UnitValue.Mm(10).Equals(UnitValue.Cm(1)));
            Assert.True(UnitValue.Inches(1) > UnitValue.Cm(2.5m));
            Assert.True(UnitValue.Mm(10) < UnitValue.Pixels(300, 300));
        }

        [Fact]
        public void ArithmeticKeepsTheUnitOfTheLeftValue()
        {
            Assert.Equal(UnitValue.Mm(15), UnitValue.Mm(10) + UnitValue.Cm(0.5m));
            Assert.Equal(UnitValue.Cm(0.5m), UnitValue.Cm(1.5m) - UnitValue.Mm(10));
            Assert.Equal(UnitValue.Cm(11.5m), UnitValue.Cm(10) + 1.5m);
            Assert.Equal(UnitValue.Mm(6), 2 * (UnitValue.Mm(1) + UnitValue.Mm(2)));
        }

        [Fact]
        public void LargePixelValuesRoundToInt()
        {
            Assert.Equal(40000, UnitValue.Pixels(40000.4m, 300).RoundToInt());
            Assert.Equal(2, UnitValue.Mm(2.5m).RoundToInt());
        }

        [Fact]
        public void SizeConvertsRoundsToMillimetresAndCastsToDrawingSize()
        {
            var size = new UnitSize(10m, 15m, Unit.Cm);
            Assert.Equal("100Mm x 150Mm", size.ConvertTo(Unit.Mm).ToString());
            Assert.Equal("100.0 x 150.0", size.ConvertTo(Unit.Mm).ToString(1));
            Assert.Equal(new System.Drawing.Size(102, 152), (System.Drawing.Size)new UnitSize(4m, 6m, Unit.Inch));
            Assert.Equal(UnitValue.Cm(15), size.LongestEdge);
            Assert.True(size == new UnitSize(UnitValue.Mm(100), UnitValue.Cm(15)));
        }

        [Fact]
        public void PointsCompareAcrossUnits()
        {
            Assert.True(new UnitPoint(1, 2, Unit.Cm) == new UnitPoint(10, 20, Unit.Mm));
            Assert.True(new UnitPoint(1, 2, Unit.Cm) != new UnitPoint(10, 21, Unit.Mm));
        }

        [Fact]
        public void DefaultAreaIsEmptyAndConvertsBothEnds()
        {
            Assert.True(default(UnitArea).IsEmpty);
            Assert.False(new UnitArea(0, 10, Unit.Cm).IsEmpty);
            UnitArea area = new UnitArea(0, 10, Unit.Cm).ConvertTo(Unit.Inch).Round(2);
            Assert.Equal(UnitValue.Inches(3.94m), area.To);
        }
    }
}
