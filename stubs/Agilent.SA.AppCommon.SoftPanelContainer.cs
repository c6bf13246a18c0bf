// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using System;
using Agilent.SA.Application;

namespace Agilent.SA.AppCommon.SoftPanelContainer
{
    public static class SoftPanelContainer
    {
        public delegate void CreatePanelInfoEventHandler(object sender, PanelInfoCreatedEventArgs ea);
    }

    public class PanelInfoCreatedEventArgs : EventArgs
    {
        public PanelInfoCreatedEventArgs(SoftPanelInfo softPanelInfo)
        {
            SoftPanelInfo = softPanelInfo;
        }

        public SoftPanelInfo SoftPanelInfo { get; private set; }
    }
}
