namespace OneOf.Helpers
{
    public enum DeviceConnectionState
    {
        Connected,
        Unplugged
    }
}
