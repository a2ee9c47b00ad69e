namespace OneOf.ViewModels
{
    // Values are the indexes of the pages in DeviceDetailsPage's FlipView.
    public enum DeviceDetailsSelectedPage
    {
        Isochronism,
        Sequence,
        Radar,
        Tabular,
        TicTac,
        History,
        Scope,
    }
}
