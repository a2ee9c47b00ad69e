using System.ComponentModel.DataAnnotations;

namespace OneOf.Core.Models.DbVersion
{
    /// <summary>
    ///     Version of the application a shared database was made for, as "major.minor.build"
    /// </summary>
    public class DbVersion
    {
        [Key]
        public int Id { get; set; }

        public string Version { get; set; }
    }
}
