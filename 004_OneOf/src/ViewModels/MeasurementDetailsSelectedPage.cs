namespace OneOf.ViewModels
{
    // Values are the indexes of the pages in MeasurementDetailsPage's FlipView (radar, table, history).
    public enum MeasurementDetailsSelectedPage
    {
        Radar,
        Print,
        History,
    }
}
