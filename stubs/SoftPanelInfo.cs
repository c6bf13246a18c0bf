// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using System.Collections.Generic;
using System.Linq;
using Agilent.SA.AppCommon;
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;

namespace Agilent.SA.Application
{
    /// <summary>
    /// A soft menu: its title and its keys, page by page.
    /// </summary>
    public class SoftPanelInfo : PanelBase
    {
        protected IDataDictionary _dataDictionary;
        private readonly List<List<ISoftKeyInfo>> m_pages = new List<List<ISoftKeyInfo>> { new List<ISoftKeyInfo>() };

        public SoftPanelInfo(IDataDictionary data)
        {
            _dataDictionary = data;
            OneOfNInfoListCollection = new List<OneOfNInfoList>();
        }

        public SoftPanelInfo(IDataDictionary data, object[] args) : this(data)
        {
        }

        public string Name { get; set; }
        public string Title { get; set; }
        public int HelpContext { get; set; }
        public IList<OneOfNInfoList> OneOfNInfoListCollection { get; private set; }

        /// <summary>
        /// The keys of each page, in the order of their positions.
        /// </summary>
        public IEnumerable<IList<ISoftKeyInfo>> Pages
        {
            get { return m_pages.Select(page => (IList<ISoftKeyInfo>)page.OrderBy(key => key.Position).ToList()); }
        }

        public void Add(ISoftKeyInfo key)
        {
            m_pages.Last().Add(key);
        }

        public void AddPageBreak()
        {
            m_pages.Add(new List<ISoftKeyInfo>());
        }

        public ISoftKeyInfo GetSoftKeyInfo(string name)
        {
            return m_pages.SelectMany(page => page).FirstOrDefault(key => key.Name == name);
        }

        protected override void ConnectEvents()
        {
            foreach (var list in OneOfNInfoListCollection)
            {
                list.Connect();
            }
        }

        protected override void DisconnectEvents()
        {
            foreach (var list in OneOfNInfoListCollection)
            {
                list.Disconnect();
            }
        }
    }

    public class SoftPanelActivationInfo
    {
        public SoftPanelActivationInfo(SoftPanelInfo panel)
        {
            Panel = panel;
        }

        public SoftPanelActivationInfo(Type panelType, params object[] args)
        {
            PanelType = panelType;
            Args = args;
        }

        public SoftPanelInfo Panel { get; private set; }
        public Type PanelType { get; private set; }
        public object[] Args { get; private set; }
    }

    public static class SoftKeyInfoFactory
    {
        public static IOneOfNBranchSoftKeyInfo CreateInstance(IOneOfNBranchSoftKeyInfo key)
        {
            return new OneOfNBranchSoftKeyInfo();
        }

        public static IOneOfNSelectionSoftKeyInfo CreateInstance(IOneOfNSelectionSoftKeyInfo key)
        {
            return new OneOfNSelectionSoftKeyInfo();
        }
    }

    /// <summary>
    /// The Mode Setup menu that every mode shows, with the Restore Mode Defaults key that presets
    /// the mode.
    /// </summary>
    public class ModeSetupPanelInfo : SoftPanelInfo
    {
        public ModeSetupPanelInfo(IDataDictionary data, object[] args) : base(data, args)
        {
            RadioKey = new BranchSoftKeyInfo();
            DemodKey = new BranchSoftKeyInfo();
            RestoreModeDefaultsKey = new OneOfNSelectionSoftKeyInfo { LabelText1 = "Restore Mode Defaults" };
            RestoreModeDefaultsKey.Click = (sender, e) => _dataDictionary.Preset();
            Add(RadioKey);
            Add(DemodKey);
            Add(RestoreModeDefaultsKey);
        }

        public BranchSoftKeyInfo RadioKey { get; private set; }
        public BranchSoftKeyInfo DemodKey { get; private set; }
        public OneOfNSelectionSoftKeyInfo RestoreModeDefaultsKey { get; private set; }
    }
}
