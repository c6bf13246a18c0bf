// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application.HelpWindow
{
    /// <summary>
    /// The Input/Output menu; its data source key is hidden until a mode shows it.
    /// </summary>
    public class IOPanelInfo : SoftPanelInfo
    {
        public IOPanelInfo(IDataDictionary data, object[] args) : base(data, args)
        {
            Name = "IOPanelInfo";
            Title = "Input/Output";
            Add(new BranchSoftKeyInfo { Name = "_dataSourceBtn", LabelText1 = "Data Source", Visible = false });
        }
    }
}
