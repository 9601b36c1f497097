// Stands in for FastReport.Utils (Units, Res) and FastReport.Export.Pdf (named only; no export here).
namespace FastReport.Utils
{
    public static class Units
    {
        public const float Centimeters = 37.8f;
    }

    public static class Res
    {
        public static string LocaleFolder { get; set; }

        /// <summary>The preview here has no captions to translate, so no locale file is read.</summary>
        public static void LoadLocale(string fileName)
        {
        }
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport
    {
    }
}
