namespace OneOf.BackgroundProcess.Native
{
    /// <summary>
    /// Source of a scripted job, run by a device on a Scheduler.
    /// </summary>
    public class Script
    {
        public Script(string instructions)
        {
            Instructions = instructions;
        }

        public string Instructions { get; }
    }
}
