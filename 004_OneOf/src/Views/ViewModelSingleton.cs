using OneOf.ViewModels;

namespace OneOf.Utilities
{
    /// <summary>
    /// View models shared by every copy of the view that shows them.
    /// </summary>
    public static class ViewModelSingleton
    {
        private static DisplayParametersDetailViewModel _displayParametersDetailViewModel;

        public static DisplayParametersDetailViewModel DisplayParametersDetailViewModel =>
            _displayParametersDetailViewModel ??= new DisplayParametersDetailViewModel();
    }
}
