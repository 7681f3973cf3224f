namespace BRARENEX.Web.Models
{
    /// <summary>
    /// One member of an enum as a list entry: its integer value and its display text.
    /// </summary>
    public class EnumModel
    {
        public int Value { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Display form of the email types the back end stores by name with each sent email.
        /// </summary>
        public static class EmailDisplayType
        {
            /// <summary>
            /// The member name of a stored email type: the name with its blanks, dashes and
            /// underscores taken out and each word capitalised ("new user" and "new_user" give
            /// "NewUser"); an empty string for null.
            /// </summary>
            public static string ToString(string emailType)
            {
                if (string.IsNullOrWhiteSpace(emailType))
                {
                    return string.Empty;
                }
                var words = emailType.Split(new[] { ' ', '-', '_' }, System.StringSplitOptions.RemoveEmptyEntries);
                for (var i = 0; i < words.Length; i++)
                {
                    words[i] = char.ToUpperInvariant(words[i][0]) + words[i].Substring(1);
                }
                return string.Concat(words);
            }
        }
    }
}
