using OneOf.Core.Models;
using Windows.UI.Xaml.Controls;

namespace OneOf.Components
{
    /// <summary>
    /// Kinds of device that a device picker of the parameter bar offers.
    /// </summary>
    public static class DropDownButtons
    {
        public enum Types
        {
            AudioDevice,
            VideoDevice
        }
    }

    /// <summary>
    /// Picker of the audio (acoustic) device that the parameter bar applies to; the accuracy page assigns it.
    /// </summary>
    public class AudioDevicesControl : UserControl
    {
        public Device SelectedDevice { get; set; }
    }

    /// <summary>
    /// Picker of the video device that the parameter bar applies to; the accuracy page assigns it.
    /// </summary>
    public class VideoDevicesControl : UserControl
    {
        public Device SelectedDevice { get; set; }
    }
}
