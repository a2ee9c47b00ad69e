namespace CommunicationApi.Enums
{
    public enum DeviceType
    {
        Invalid = 0,

        Accuracy = 1,

        Accuracy2 = 2,

        Boutique = 3,

        Pro = 4,

        Motion = 5,

        MM2000 = 6,

        // Runs scripts without hardware. 7 and 8 are kept: older databases stored other devices there
        Simulator = 9
    }
}
