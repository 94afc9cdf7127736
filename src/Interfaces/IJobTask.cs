/*
 * Describes a UI-facing task whose name, state, progress, remaining time and activity text can all
 * be set, each paired with a change event so bound views can refresh.
 */
using System;
using System.ComponentModel;

namespace Rendario.Applications.Perseus.Base.Interfaces
{
    /// <summary>Describes a single processing task that has relevance to Ui.</summary>
    public interface IJobTask
    {
        System.Guid Guid { get; }

        string DisplayName { get; set; }
        event System.EventHandler DisplayNameChanged;

        JobState State { get; set; }
        event System.EventHandler StateChanged;

        /// <summary>
        /// Nullable, so a task may report no progress value at all.
        /// </summary>
        double? Progress { get; set; }
        event System.EventHandler ProgressChanged;

        System.TimeSpan? TimeRemaining { get; set; }
        event System.EventHandler TimeRemainingChanged;

        string CurrentActivityDescription { get; set; }
        event System.EventHandler CurrentActivityDescriptionChanged;
    }
}
