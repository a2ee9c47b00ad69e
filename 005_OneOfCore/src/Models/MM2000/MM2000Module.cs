using CommunicationApi.Enums;

namespace OneOf.Core.Models.MM2000
{
    /// <summary>
    ///     The magnetizer module
    /// </summary>
    public class MM2000Module : Device
    {
        public MM2000Module()
        {
            Type = DeviceType.MM2000;
        }
    }
}
