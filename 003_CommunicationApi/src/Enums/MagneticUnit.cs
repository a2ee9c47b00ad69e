namespace CommunicationApi.Enums
{
    public enum MagneticUnit
    {
        // International system unit
        mTesla = 0,

        // Old unit
        Gauss = 1,

        // Documentation only. Not used by code
        // A.m-1 = ampere meter
        Ampere_Meter = 2
    }
}
