// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
namespace Agilent.SA.Application.ResourceCatalog.files.Common
{
    /// <summary>
    /// The host's resource catalog cannot be had: each id here is its English text.
    /// </summary>
    public static class CommonResources
    {
        public const string FalseMessage = "false";
        public const string PreampNotEquippedNonSaApp = "preamp not equipped";
    }
}
