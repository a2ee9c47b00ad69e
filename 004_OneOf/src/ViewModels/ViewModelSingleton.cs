namespace OneOf.ViewModels
{
    public static class ViewModelSingleton
    {
        public static DisplayParametersDetailViewModel DisplayParametersDetailViewModel { get; } = new DisplayParametersDetailViewModel();
    }
}
