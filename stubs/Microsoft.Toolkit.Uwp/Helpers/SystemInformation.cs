// Stand-in for the Windows Community Toolkit (Microsoft.Toolkit.Uwp): SystemInformation, as
// FirstRunDisplayService and WhatsNewDisplayService read it. It keeps no launch history, so neither
// flag is ever set.
namespace Microsoft.Toolkit.Uwp.Helpers
{
    public sealed class SystemInformation
    {
        private SystemInformation()
        {
        }

        public static SystemInformation Instance { get; } = new SystemInformation();

        public bool IsFirstRun { get; }

        public bool IsAppUpdated { get; }
    }
}
