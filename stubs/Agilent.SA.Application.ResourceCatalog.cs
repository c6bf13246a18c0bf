// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
namespace Agilent.SA.Application.ResourceCatalog
{
    public enum BranchStyle
    {
        Standard
    }
}
