// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
namespace Agilent.SA.Instrument.Shared
{
    public enum ProductFamilyEnum
    {
        Unspecified,
        N8973A,
        P897XA,
        N7624A
    }

    /// <summary>
    /// The host sets the instrument's product family.
    /// </summary>
    public static class LicenseUtil
    {
        public static ProductFamilyEnum InstrumentProductFamily { get; set; }
    }

    public static class IoUtils
    {
        static IoUtils()
        {
            PreselScpiAvailable = true;
        }

        public static bool PreselScpiAvailable { get; set; }
    }
}
