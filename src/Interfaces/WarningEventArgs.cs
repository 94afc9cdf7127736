/*
 * Carries a warning text to handlers, who may clear CanContinue, which starts as true.
 */
using System;

namespace Rendario.Applications.Perseus.Base.Interfaces
{
	public class WarningEventArgs : EventArgs
	{
		public WarningEventArgs(string warning)
		{
			Warning = warning;
			CanContinue = true;
		}

		public string Warning { get; private set; }

		public bool CanContinue { get; set; }
	}
}
