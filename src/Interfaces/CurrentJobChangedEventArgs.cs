/*
 * Two read-only event argument types: one carries the previous and new current job, the other a
 * single job, both fixed at construction.
 */
using System;

namespace Rendario.Applications.Perseus.Base.Interfaces
{
	public class CurrentJobChangedEventArgs : EventArgs
	{
		public CurrentJobChangedEventArgs(IJob lastJob, IJob currentJob)
		{
			LastJob = lastJob;
			CurrentJob = currentJob;
		}

		public IJob LastJob { get; private set; }
		public IJob CurrentJob { get; private set; }
	}

	public class JobEventArgs : EventArgs
	{
		public JobEventArgs(IJob job)
		{
			Job = job;
		}

		public IJob Job { get; private set; }
	}
}
