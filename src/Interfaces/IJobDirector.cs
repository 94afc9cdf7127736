using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace Rendario.Applications.Perseus.Base.Interfaces
{
    #region Enums

    /// <summary>
    /// Every value is fixed explicitly. Starting is 3, after Stopping, so numeric order does not
    /// follow the lifecycle and states should not be compared with &lt; or &gt;.
    /// </summary>
    public enum JobState
    {
        /// <summary>
        /// Idle is 0 and therefore default(JobState), so an unassigned state field reads as Idle.
        /// </summary>
        Idle = 0,
        Running = 1,
        Stopping = 2,
        Starting = 3,
    }

    #endregion Enums

    /// <summary>
    /// Coordinates job engines added or removed at run time and a queue of jobs. CurrentJob is held
    /// apart from QueuedJobs, so clearing the queue leaves it in place. Start is documented not to
    /// return until all jobs are completed, cancelled or stopped, so Stop has to be called from
    /// another thread. There are two forms of preemption. TryPreemptJob returns false when the
    /// current job cannot be preempted. PreemptJob forces the replacement. The director reports
    /// Progress between 0 and 1, while an engine may report more than 1 to mean 100%.
    /// </summary>
    public interface IJobDirector
    {
        /// <summary>
        /// Add a job engine at run time
        /// </summary>
        /// <param name="jobEngine">Job engine to add</param>
        void AddJobEngine(IJobEngine jobEngine);

        /// <summary>
        /// Add job engines at run time
        /// </summary>
        /// <param name="engines">Engines to add</param>
        void AddJobEngines(IEnumerable<IJobEngine> engines);

        /// <summary>
        /// Remove a job engine at run time
        /// </summary>
        /// <param name="jobEngine">Job engine to remove</param>
        void RemoveJobEngine(IJobEngine jobEngine);

        /// <summary>
        /// Check if any engines can serve the provided job
        /// </summary>
        /// <param name="job">Job to check</param>
        /// <returns>True if any engine can serve the provided job, false otherwise</returns>
        bool CanServeJob(IJob job);

        /// <summary>
        /// Check if the provided job is queueable
        /// </summary>
        /// <param name="job">Job to check</param>
        /// <returns>True if any provided job is queuable, false otherwise</returns>
        bool CanQueueJob(IJob job);

        /// <summary>
        /// Queue a job if possible
        /// </summary>
        /// <param name="job">Job to queue </param>
        /// <returns>True if successfully queued, false otherwise</returns>
        bool QueueJob(IJob job);

        /// <summary>
        /// Dequeue a job
        /// </summary>
        /// <param name="job">Job to dequeue</param>
        void DequeueJob(IJob job);

        /// <summary>
        /// Check if a current job can be preempted
        /// </summary>
        /// <returns>True if a current job can be preempted, false otherwise</returns>
        bool CanPreemptJob();

        /// <summary>
        /// Check if the provided job can preempty the current job and the currently running job can be preempted
        /// </summary>
        /// <param name="job">Job to check</param>
        /// <returns>True if current job can be preempted, false otherwise</returns>
        bool CanPreemptJob(IJob job);

        /// <summary>
        /// Attempt to preempty current job if it can be preempted
        /// </summary>
        /// <param name="job">Job to preempty the current job with</param>
        /// <returns></returns>
        bool TryPreemptJob(IJob job);

        /// <summary>
        /// Force preemption a job with the provided job
        /// </summary>
        /// <param name="job">Job to preempte current job with</param>
        void PreemptJob(IJob job);

        /// <summary>
        /// Move the specified job to the front of the current que
        /// </summary>
        /// <param name="job">Job to prioritize</param>
        void BringJobToFront(IJob job);

        /// <summary>
        /// Bring the provided job forward in the list of queued jobs by one place
        /// </summary>
        /// <param name="job">Job to bring forward</param>
        void BringJobForward(IJob job);

        /// <summary>
        /// Send the provided job back one place in the list of queued jobs
        /// </summary>
        /// <param name="job">Job to send back</param>
        void SendJobBack(IJob job);

        /// <summary>
        /// Send the provided job to the back of the queued jobs executor
        /// </summary>
        /// <param name="job">Job to send back</param>
        void SendJobToBack(IJob job);

        /// <summary>
        /// Remove all queued jobs, does not unload CurrentJob if there is one
        /// </summary>
        void ClearQueue();

        /// <summary>
        /// Check if execution can be started
        /// </summary>
        bool CanStart { get; }

        /// <summary>
        /// Event fired when CanStart property changes
        /// </summary>
        event EventHandler CanStartChanged;

        /// <summary>
        /// Unlike Start, this reports through its return value, so callers should check the result
        /// rather than assume execution began. CanStart and CanStartChanged say whether a start is
        /// currently allowed.
        /// </summary>
        bool TryStart();

        /// <summary>
        /// Clear all queued jobs, excluding the currently running job
        /// </summary>
        void ClearQueueOfAllButCurrentJob();

        /// <summary>
        /// Begin automated processing of jobs. This method will not return until such time as
        /// all jobs have been completed, canceled, or stopped.
        /// </summary>
        void Start();

        /// <summary>
        /// Stop execution of jobs if possible
        /// </summary>
        void Stop();

        /// <summary>
        /// Check if execution can be stopped
        /// </summary>
        bool CanStop { get; }

        /// <summary>
        /// True if the current job is Idle and there are no jobs queued up.
        /// </summary>
        bool IdleWithNoJobs { get; }

        /// <summary>
        /// True if the current job is idle and there are jobs queued to be serviced.
        /// </summary>
        bool IdleWithJobsQueued { get; }

        /// <summary>
        /// Provide job director with a list of new jobs
        /// </summary>
        /// <param name="jobList">List of jobs to provide to the job director</param>
        void SetNewQueuedJobList(Collection<IJob> jobList);

        /// <summary>
        /// Get the current job state
        /// </summary>
        JobState State { get; }

        /// <summary>
        /// Event raised when job state changes
        /// </summary>
        event EventHandler StateChanged;

        /// <summary>
        /// Get the current progress as a value between 0 and 1
        /// </summary>
        double Progress { get; }

        /// <summary>
        /// Event raised when job progress changes
        /// </summary>
        event EventHandler ProgressChanged;

        /// <summary>
        /// Estimated time remaining for current job
        /// </summary>
        TimeSpan? TimeRemaining { get; }

        /// <summary>
        /// Event raised when time remaining for current job changes
        /// </summary>
        event EventHandler TimeRemainingChanged;

        /// <summary>
        /// Current event that is taking place in the current job
        /// </summary>
        string CurrentActivityDescription { get; }

        /// <summary>
        /// Event raised when current job activity description changes
        /// </summary>
        event EventHandler CurrentActivityDescriptionChanged;

        /// <summary>
        /// Current job being executed
        /// </summary>
        IJob CurrentJob { get; }

        /// <summary>
        /// Event raised when the current job changes
        /// </summary>
        event EventHandler<CurrentJobChangedEventArgs> CurrentJobChanged;

        /// <summary>
        /// Event raised when current job is completed
        /// </summary>
        event EventHandler<JobEventArgs> JobCompleted;

        /// <summary>
        /// Event raised when a job is started
        /// </summary>
        event EventHandler<JobEventArgs> JobStarted;

        /// <summary>
        /// List of queued jobs in the system
        /// </summary>
        ReadOnlyCollection<IJob> QueuedJobs { get; }

        /// <summary>
        /// Event raised when the list of queued jobs changes
        /// </summary>
        event EventHandler QueuedJobsChanged;

        /// <summary>
        /// Event raised when a job is queued
        /// </summary>
        event EventHandler<JobEventArgs> JobQueued;

        /// <summary>
        /// Event raised when a job is dequeued
        /// </summary>
        event EventHandler<JobEventArgs> JobDequeued;

        /// <summary>
        /// Event raised when a job is completed
        /// </summary>
        event EventHandler Completed;

        /// <summary>
        /// Event raised when there is a warning from the job
        /// </summary>
        event System.EventHandler<WarningEventArgs> Warning;

        /// <summary>
        /// Event raised when there is an error from the job
        /// </summary>
        event System.EventHandler<System.IO.ErrorEventArgs> Error;
    }
}
