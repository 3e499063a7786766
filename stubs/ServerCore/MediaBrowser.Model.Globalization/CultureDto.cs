// Stand-in for the server core: a language as the server shows it.
namespace MediaBrowser.Model.Globalization
{
    public class CultureDto
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string TwoLetterISOLanguageName { get; set; }

        public string ThreeLetterISOLanguageName { get; set; }
    }
}
