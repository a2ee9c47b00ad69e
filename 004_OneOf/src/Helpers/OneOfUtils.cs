using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;

namespace OneOf.Helpers
{
    public static class OneOfUtils
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static async Task DispatchToUIAsync(Action action, CoreDispatcherPriority priority = CoreDispatcherPriority.Normal)
        {
            var dispatcher = CoreApplication.MainView.CoreWindow.Dispatcher;

            if (dispatcher.HasThreadAccess)
            {
                action();
            }
            else
            {
                await dispatcher.RunAsync(priority, action.Invoke);
            }
        }
    }
}
