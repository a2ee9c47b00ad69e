namespace OneOf.Core.Models
{
    /// <summary>
    ///     A device that measures watches by their sound
    /// </summary>
    public abstract class AccousticDevice : Device
    {
    }
}
