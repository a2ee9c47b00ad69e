/*
 * How a regulation applies its field; packets carry it as an Int32.
 */
namespace CommunicationApi.Enums
{
    public enum MagnetizationType
    {
        Direct = 0,

        Steps = 1
    }
}
