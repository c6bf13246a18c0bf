// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;
using Keysight.Ccl.Api.UI.Scpi;

namespace Agilent.SA.Measurements
{
    public interface IIQCaptureMeasurement
    {
        void StoreRawdataToCaptureBuffer();
    }

    public class SoappExportPanel
    {
        public SoappExportPanel(IDataDictionary data, IApplication application)
        {
            CaptureBufferBtn = new SoftKeyInfo { LabelText1 = "Capture Buffer" };
            MeasResultBtn = new SoftKeyInfo { LabelText1 = "Meas Results" };
        }

        public SoftKeyInfo CaptureBufferBtn { get; private set; }
        public SoftKeyInfo MeasResultBtn { get; private set; }
    }

    public class SoappImportPanel
    {
        public SoappImportPanel(IDataDictionary data, IApplication application)
        {
            CaptureBufferBtn = new SoftKeyInfo { LabelText1 = "Capture Buffer" };
        }

        public SoftKeyInfo CaptureBufferBtn { get; private set; }
    }

    public class DataSourcePanel : SoftPanelInfo
    {
        public DataSourcePanel(IApplication application, IDataDictionary data) : base(data)
        {
            Name = "DataSourcePanel";
            Title = "Data Source";
            InputsButton = new SoftKeyInfo { LabelText1 = "Inputs", Position = 0 };
            CaptureBufferButton = new SoftKeyInfo { LabelText1 = "Capture Buffer", Position = 1 };
            CurrentMeasToCaptureBufferButton = new SoftKeyInfo { LabelText1 = "Current Meas To Capture Buffer", Position = 2 };
            Add(InputsButton);
            Add(CaptureBufferButton);
            Add(CurrentMeasToCaptureBufferButton);
        }

        public SoftKeyInfo InputsButton { get; private set; }
        public SoftKeyInfo CaptureBufferButton { get; private set; }
        public SoftKeyInfo CurrentMeasToCaptureBufferButton { get; private set; }
    }

    public class CalcClimitsFail
    {
        public CalcClimitsFail(ApplicationBase application)
        {
        }

        public void InitializeDataObject()
        {
        }

        public void AddScpi(ScpiTree tree)
        {
        }
    }

    public class CalcDataCompPeak
    {
        public CalcDataCompPeak(int maxTraceIndex, bool option, ApplicationBase application)
        {
        }

        public void AddScpi(ScpiTree tree)
        {
        }
    }

    public static class MmemCapturedScpiNode
    {
        public static void AddScpiMmemCapturedNode(ScpiTree tree)
        {
        }
    }
}
