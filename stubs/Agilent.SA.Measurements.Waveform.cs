// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Agilent.SA.Application;
using Agilent.SA.Application.Measurement;
using Agilent.SA.InstInterfaces;
using Keysight.NativeMemory.Arrays;
using Keysight.SA.InstConfInterfaces;
using Xsa.Measurement.Core;

namespace Agilent.SA.Measurements.Waveform
{
    public class WaveformMeasConfig : MeasConfig
    {
    }

    public class Cdma1xevWaveformMeas : MeasurementBase, IIQCaptureMeasurement
    {
        // There is no instrument: the last acquisition is a block of zero-valued I/Q samples.
        private readonly float[] m_lastAcquisition = new float[2 * 1024];

        public Cdma1xevWaveformMeas(ApplicationBase application, WaveformMeasConfig config) : base("WAV", application)
        {
        }

        public void StoreRawdataToCaptureBuffer()
        {
            var application = (IIQCaptureApplication)Application;
            if (application.CaptureBuffer != null)
            {
                application.CaptureBuffer.Dispose();
            }
            application.CaptureBuffer = new SingleArray(m_lastAcquisition);
        }
    }

    public class Cdma1xevWaveformViewContainer : MeasurementViewContainer
    {
        public Cdma1xevWaveformViewContainer(IMeasurement measurement) : base(measurement)
        {
        }
    }
}
