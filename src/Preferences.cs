/*
 * Application-wide settings held in static mutable fields: the unit chosen for each quantity, the
 * display precision for each, and material constants. A change to any field is seen by all code
 * that reads it.
 */
namespace HelperControls
{
    public static class Preferences
    {
        /// <summary>
        /// Each Units selects its name within its domain's table. A name missing from that table
        /// makes Name and Factor throw when read.
        /// </summary>
        public static Units LenUnit = new Units("m", UnitsDomain.length);
        public static Units SecUnit = new Units("mm", UnitsDomain.length);
        public static Units DefUnit = new Units("cm", UnitsDomain.length);
        public static Units ScrUnit = new Units("mm", UnitsDomain.length);
        public static Units ForceUnit = new Units("kN", UnitsDomain.force);
        public static Units LineLoadUnit = new Units("kN/m", UnitsDomain.lineload);
        public static Units MomentUnit = new Units("kNm", UnitsDomain.moment);
        public static Units PressUnit = new Units("MPa", UnitsDomain.pressure);
        public static Units AreaUnit = new Units("cm^2", UnitsDomain.area);
        public static Units InertiaUnit = new Units("cm4", UnitsDomain.momentOfInertia);
        public static Units NoUnit = new Units("", UnitsDomain.unitless);
        /// <summary>
        /// These strings have the form of .NET custom numeric format strings. '0.##' shows at least
        /// one integer digit and at most two decimals, so 3.14159 shows as 3.14 and 2.5 as 2.5.
        /// factorsPrecision allows three decimals.
        /// </summary>
        public static string sectionPrecision = "0.##";
        public static string lengthPrecision = "0.##";
        public static string forcePrecision = "0.##";
        public static string lineloadPrecision = "0.##";
        public static string momentPrecision = "0.##";
        public static string stressPrecision = "0.##";
        public static string areaPrecision = "0.##";
        public static string defPrecision = "0.##";
        public static string scrPrecision = "0.##";
        public static string inertiaPrecision = "0.##";
        public static string factorsPrecision = "0.###";
        public static double gammaM0 = 1.0;
        public static double fyf = 355e3;   // yield strength of flange in flange stiffener
        public static double fyw = 235e3;   // yield strength of web in flange stiffener
    }
}
