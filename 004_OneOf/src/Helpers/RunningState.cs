namespace OneOf.Helpers
{
    public enum RunningState
    {
        Started,
        Stopped,
        Stepped
    }
}
