using System;
using System.ComponentModel;

namespace Rendario.Applications.Perseus.Base.Interfaces
{
    /// <summary>
    /// Identifies a single job.
    /// </summary>
    public interface IJob
    {
        /// <summary>
        /// Display name for the job
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Unique identifier for the job
        /// </summary>
        Guid Guid { get; }

        /// <summary>
        /// True if the job intends to use the microscope.
        /// </summary>
        bool UsesMicroscope { get; }

        /// <summary>
        /// Data space needed in MB.
        /// </summary>
        long DataSpaceNeeded { get; }
    }
}
