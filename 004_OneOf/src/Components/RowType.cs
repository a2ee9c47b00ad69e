namespace OneOf.Components
{
    /// <summary>
    /// Kind of a row of the measurement table: one oriented measurement, or one of the statistics rows.
    /// </summary>
    public enum RowType
    {
        Measurement,
        Average,
        StandardDeviation,
        Delta
    }
}
