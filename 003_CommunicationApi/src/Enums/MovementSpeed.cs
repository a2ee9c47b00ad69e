/*
 * Two movement speeds; Normal is 0, so an unset field selects it.
 */
namespace CommunicationApi.Enums
{
    public enum MovementSpeed
    {
        Normal = 0,

        Slow = 1
    }
}
