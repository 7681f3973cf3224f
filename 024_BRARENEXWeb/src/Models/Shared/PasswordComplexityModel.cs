/*
 * Carries password rules as data: a pattern with its error text, a flag, and minimum counts for
 * length and each character class; nothing here enforces them.
 */
namespace BRARENEX.Web.Models.Shared
{
    public class PasswordComplexityModel
    {
        public string Regex { get; set; }
        public string ErrorMessage { get; set; }
        public bool ComplexityFlag { get; set; }
        public int MinimumPasswordLength { get; set; }
        public int NumericCharacters { get; set; }
        public int AlphaCharacter { get; set; }
        public int UppercaseAlphaCharacter { get; set; }
        public int NonAlphanumericCharacter { get; set; }
    }
}
