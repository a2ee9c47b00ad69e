/*
 * Movement modes numbered from 0, so an unset field reads as Unknown.
 */
namespace CommunicationApi.Enums
{
    public enum MovementMode
    {
        Unknown = 0,

        Standard = 1,

        Security = 2,

        Manual = 3,

        Constant = 4,

        Rotation = 5,

        Reactive = 6,

        Direct = 7
    }
}
