/*
 * Holds shared CSS values as public static strings, set once by each class's static constructor
 * before first use: grid column classes by size, and text-align keywords.
 */
namespace BRARENEX.Web.Common.Enums
{
    /// <summary>
    /// Each value repeats the same column count at the lg, md and sm breakpoints, so Medium gives
    /// three columns at all three.
    /// </summary>
    public static class ScreenResolution
    {
        /// <summary>
        /// These fields are not readonly, so an assignment anywhere changes the value for every
        /// later caller.
        /// </summary>
        public static string ExtraSmall;
        public static string Small;
        public static string Medium;
        public static string Large;

        static ScreenResolution()
        {
            ExtraSmall = "col-lg-1 col-md-1 col-sm-1";
            Small = "col-lg-2 col-md-2 col-sm-2";
            Medium = "col-lg-3 col-md-3 col-sm-3";
            Large = "col-lg-4 col-md-4 col-sm-4";

        }
    }
    public static class TextAlign
    {
        public static string Right;
        public static string Left;
        public static string Justify;
        public static string Center;
        static TextAlign()
        {
            Right = "right";
            Left = "left";
            Justify = "justify";
            Center = "center";

        }
    }
}
