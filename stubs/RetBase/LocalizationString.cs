// Stand-in for the outside library RetBase (not available here): only the members VectorControl calls.
using System.Globalization;

namespace RetBase.Resources
{
    /// <summary>
    /// A text in English and, where given, in Russian.
    /// </summary>
    public class LocalizationString
    {
        private readonly string english;
        private readonly string russian;

        private LocalizationString(string english, string russian)
        {
            this.english = english;
            this.russian = russian;
        }

        public static LocalizationString Create(string english, string russian)
        {
            return new LocalizationString(english, russian);
        }

        /// <summary>
        /// The Russian text under a Russian culture when there is one, else the English text.
        /// </summary>
        /// <param name="culture">null = the current UI culture</param>
        public string GetValue(CultureInfo culture)
        {
            culture = culture ?? CultureInfo.CurrentUICulture;
            return culture.TwoLetterISOLanguageName == "ru" && russian != null ? russian : english;
        }
    }
}
