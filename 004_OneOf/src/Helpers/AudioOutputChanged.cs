/*
 * Signal with no data; only the instance's type conveys anything.
 */
namespace OneOf.Helpers
{
    public class AudioOutputChanged
    {
        public AudioOutputChanged()
        {
        }
    }
}
