/*
 * Holds software and database version strings plus a flag defaulting true.
 */
namespace OneOf
{
    public class DBInfos
    {
        public string SoftwareVersion { get; set; }
        public string DBVersion { get; set; }
        public bool IsCorrectVersion { get; set; } = true;
    }
}
