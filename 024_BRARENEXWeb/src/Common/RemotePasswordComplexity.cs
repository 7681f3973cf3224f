/*
 * Reads the password complexity settings from ConfigurationServiceClient and maps them into a
 * PasswordComplexityModel. Unset settings become 0, and a flag records whether any character-class
 * minimum applies.
 */
using BRARENEX.Web.Models.Shared;
using System.Web;
using System.Web.Mvc;
using System.Linq;
using BRARENEX.Web.Common.ServiceClients;

namespace BRARENEX.Web.Common
{
    public class RemotePasswordComplexity 
    {
        /// <summary>
        /// The panel's password complexity settings as the back end keeps them (MinimumLength and the least numbers
        /// of LowercaseLetters, UppercaseLetters, Numbers and SpecialCharacters); none before sign-in.
        /// </summary>
        public PasswordComplexityModel PasswordComplexity()
        {
            // If either the response or its ConfigurationItems is null, a default model is
            // returned.
            var items = new ConfigurationServiceClient().GetPasswordComplexity()?.ConfigurationItems;
            if (items == null)
            {
                return new PasswordComplexityModel();
            }

            int Least(string name)
            {
                int least;
                // Takes the first item with a matching SystemName. A missing item, missing
                // metadata or a non-numeric value gives 0, e.g. "8" gives 8 and "abc" gives 0.
                return int.TryParse(items.FirstOrDefault(i => i.SystemName == name)?.ItemMetaData?.Value, out least) ? least : 0;
            }

            var model = new PasswordComplexityModel
            {
                MinimumPasswordLength = Least("MinimumLength"),
                AlphaCharacter = Least("LowercaseLetters"),
                UppercaseAlphaCharacter = Least("UppercaseLetters"),
                NumericCharacters = Least("Numbers"),
                NonAlphanumericCharacter = Least("SpecialCharacters")
            };
            // MinimumPasswordLength is not counted, so a length of 8 with every class at 0 leaves
            // ComplexityFlag false.
            model.ComplexityFlag = model.AlphaCharacter + model.UppercaseAlphaCharacter + model.NumericCharacters + model.NonAlphanumericCharacter > 0;
            return model;
        }


    }
}
