using System;

namespace OneOf.Core.Database
{
    /// <summary>
    /// Identifies an instance.
    /// </summary>
    internal class InstanceIdentifier : MarshalByRefObject
    {
        /// <summary>
        /// Initialize a new instance of <see cref="InstanceIdentifier"/> class.
        /// </summary>
        public InstanceIdentifier() { }
    }
}
