/*
 * Holds a shared loopback address, port and timeout as static readonly values.
 */
namespace CommunicationApi
{
    public static class Utils
    {
        public static readonly string Ip = "127.0.0.1";
        public static readonly int Port = 10010;
        public static readonly int Timeout = 1000;
    }
}
