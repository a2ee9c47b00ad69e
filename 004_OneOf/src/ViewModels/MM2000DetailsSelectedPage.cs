namespace OneOf.ViewModels
{
    public enum MM2000DetailsSelectedPage
    {
    }
}
