/*
 * Checks Units conversion through each domain's table, the names and factors Preferences exposes,
 * and the failures for names missing from a table.
 */
using System;
using Xunit;

namespace HelperControls.Tests
{
    public class UnitsTests
    {
        [Fact]
        public void ConvertsThroughTheDomainsTable()
        {
            var mm = new Units("mm", UnitsDomain.length);
            // For 500 mm, unitConverter("m") divided by Factor gives 0.5 m.
            Assert.Equal(0.5, 500 * mm.unitConverter("m") / mm.Factor);
            // 1 kN is about 224.8 lb, compared to one decimal place.
            Assert.Equal(224.8, new Units("kN", UnitsDomain.force).unitConverter("lb"), 1);
        }

        [Fact]
        public void PreferencesUnitsResolveToTheirTableEntries()
        {
            Assert.Equal("m", Preferences.LenUnit.Name);
            Assert.Equal("mm", Preferences.SecUnit.Name);
            Assert.Equal("cm", Preferences.DefUnit.Name);
            Assert.Equal("mm", Preferences.ScrUnit.Name);
            Assert.Equal("kN", Preferences.ForceUnit.Name);
            Assert.Equal("kN/m", Preferences.LineLoadUnit.Name);
            Assert.Equal("kNm", Preferences.MomentUnit.Name);
            Assert.Equal("MPa", Preferences.PressUnit.Name);
            Assert.Equal("cm^2", Preferences.AreaUnit.Name);
            // 10000 and 1e8 are 100 cm per metre raised to the second and fourth power.
            Assert.Equal(10000.0, Preferences.AreaUnit.Factor);
            Assert.Equal("cm4", Preferences.InertiaUnit.Name);
            Assert.Equal(100000000.0, Preferences.InertiaUnit.Factor);
            Assert.Equal("", Preferences.NoUnit.Name);
        }

        [Fact]
        public void UnknownNameThrowsAndUnknownDomainFallsBackToLength()
        {
            var unknown = new Units("km", UnitsDomain.length);
            // The constructor accepts an unknown name; only reading Name, Factor or unitConverter
            // throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => unknown.Name);
            Assert.Throws<ArgumentOutOfRangeException>(() => unknown.Factor);
            Assert.Throws<ArgumentOutOfRangeException>(() => unknown.unitConverter("km"));
            // A value outside the enum falls back to the length table, where cm has factor 100.
            Assert.Equal(100.0, new Units("cm", (UnitsDomain)99).Factor);
        }
    }
}
