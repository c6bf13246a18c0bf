// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.AppCommon;
using Agilent.SA.Application;

namespace Agilent.SA.Measurements.RlCdp1xEvdo
{
    public interface IBranchSoftKeyInfo : ISoftKeyInfo
    {
        SoftPanelActivationInfo BranchContext { get; set; }
    }
}
