// Stand-in for Win2D (Microsoft.Graphics.Canvas): CanvasDevice, as RadarChart takes the shared device
// for its offscreen render target.
namespace Microsoft.Graphics.Canvas
{
    public sealed class CanvasDevice
    {
        private static readonly CanvasDevice sharedDevice = new CanvasDevice();

        public static CanvasDevice GetSharedDevice()
        {
            return sharedDevice;
        }
    }
}
