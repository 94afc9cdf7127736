using System.IO;

namespace Rendario.Applications.Perseus.Base.Interfaces
{
    /// <summary>
    /// The contract for a single job engine.
    /// </summary>
    public interface IJobEngine
    {
        #region Properties

        /// <summary>
        /// Returns the engine guid 
        /// </summary>
        System.Guid EngineGuid { get; }
        /// <summary>
        /// Returns true if the engine can serve the provided job
        /// </summary>
        /// <param name="job">Job to check</param>
        /// <returns>True if provided job can be serviced, false otherwise</returns>
        bool CanServeJob(IJob job);
        /// <summary>
        /// Returns the job the engine is executing.
        /// </summary>
        IJob CurrentJob { get; }

        /// <summary>
        /// Returns true if the engine can be started
        /// </summary>
        bool CanStart { get; }

        /// <summary>Event raised when CanStart property changes.</summary>
        event System.EventHandler CanStartChanged;
        #endregion Properties

        #region Methods

        /// <summary>
        /// Start execution of a job. This method will not return until 
        /// the job is completed, cancelled, or stopped.
        /// </summary>
        /// <param name="job">Job to start, must not be null</param>
        void Start(IJob job);

        /// <summary>
        /// Stop execution of the engine if it suppoprts the capability
        /// </summary>
        void Stop();
        /// <summary>
        /// Returns true if the engine supports being stopped
        /// </summary>
        bool SupportsStop { get; }

        /// <summary>
        /// Returns the current state of the engine
        /// </summary>
        JobState State { get; }

        /// <summary>
        /// Event raised when the job state changes.
        /// </summary>
        event System.EventHandler StateChanged;

        /// <summary>
        /// Returns the current progress of the job as a double between 0 and 1 where greater than 1 is 100%
        /// </summary>
        double Progress { get; }

        /// <summary>
        /// Event raised when the Progress property changes.
        /// </summary>
        event System.EventHandler ProgressChanged;


        /// <summary>
        /// Event raised on completion, when a job that was stopped 
        /// finishes executing.
        /// </summary>
        event System.EventHandler Stopped;

        /// <summary>
        /// Event raised on completion.
        /// </summary>
        event System.EventHandler Completed;

        /// <summary>
        /// Returns a brief description of the current activity, 
        /// such as "Performing calculations", or "Writing files".
        /// </summary>
        string CurrentActivityDescription { get; }
        /// <summary>
        /// Event raised when CurrentActivityDescription property changes.
        /// </summary>
        event System.EventHandler CurrentActivityDescriptionChanged;

        /// <summary>
        /// Event raised when there is a warning from the current job
        /// </summary>
        event System.EventHandler<WarningEventArgs> Warning;

        /// <summary>
        /// Event raised when there is an error in the current job
        /// </summary>
        event System.EventHandler<System.IO.ErrorEventArgs> Error;

        #endregion Methods
    }
}
