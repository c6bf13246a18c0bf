// Stand-in for the analyzer host framework, which cannot be had: written from the calls in src/.
using Keysight.NativeMemory.Arrays;

namespace Keysight.SA.InstConfInterfaces
{
    public interface IIQCaptureApplication
    {
        SingleArray CaptureBuffer { get; set; }
    }
}
