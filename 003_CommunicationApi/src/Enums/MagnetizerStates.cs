/*
 * Magnetizer states, carried by MM2000PacketDataInfoUpdate as an Int32; PoweredOff is 0, the
 * default.
 */
namespace CommunicationApi.Enums
{
    public enum MagnetizerStates
    {
        PoweredOff = 0,

        Ready = 1,

        RampUp = 2,

        Stabilized = 3,

        RampDown = 4,

        OverTemperature = 5,

        StartDemag = 6,

        Demag = 7,

        Error = 8,

        Manual = 9,

        WaitingPlacement = 10
    }
}
