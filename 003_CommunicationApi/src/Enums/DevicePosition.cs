/*
 * Compass and tilt positions of a device, each pinned to an explicit integer, so reordering the
 * members leaves their numbers unchanged; DialUp is 0 and so the default value.
 */
namespace CommunicationApi.Enums
{
    public enum DevicePosition
    {
        DialUp = 0,

        DialDown = 1,

        NineUp = 2,

        SixUp = 3,

        ThreeUp = 4,

        TwelveUp = 5,

        NotStandard = 6,

        SevenThirtyUp = 7,

        FourThirtyUp = 8,

        OneThirtyUp = 9,

        TenThirtyUp = 10,

        NineUp45 = 11,

        SixUp45 = 12,

        SixUpMinus45 = 13,

        ThreeUp45 = 14,

        TwelveUp45 = 15,

        TwelveUpMinus45 = 16,

        SevenThirtyUp45 = 17,

        FourThirtyUp45 = 18,

        OneThirtyUp45 = 19,

        TenThirtyUp45 = 20,

        // Loading position, where the watch is put in and taken out
        Charging = 21
    }
}
