using System.Collections.Generic;

namespace OneOf.Services
{
    /// <summary>
    /// Models a type of file user can open/save.
    /// </summary>
    public class FileType
    {
        /// <summary>
        /// Initialize a new instance of supported file type.
        /// </summary>
        /// <param name="name">Name of this type of file.</param>
        /// <param name="formats">Formats this type of file supports.</param>
        public FileType(string name, IList<string> formats)
        {
            Name = name;
            Formats = formats;
        }

        /// <summary>
        /// Name of file category. 
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// File formats in the category that are associated with this app.
        /// </summary>
        public IList<string> Formats { get; private set; }
    }
}
