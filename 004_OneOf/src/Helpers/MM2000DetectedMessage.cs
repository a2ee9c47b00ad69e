/*
 * Signal with no data; only the instance's type conveys anything.
 */
namespace OneOf.Helpers
{
    public class MM2000DetectedMessage
    {
        public MM2000DetectedMessage()
        {
        }
    }
}
