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

        MM2000 = 6
    }
}
