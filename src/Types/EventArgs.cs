/*
 * Generic event arguments carrying one payload, left at its default when built without one.
 */
using System;

namespace Rendario.Applications.Perseus.Base.Types
{
	public class EventArgs<T> : EventArgs
	{
		public T Data { get; private set; }

		public EventArgs() { }
		public EventArgs(T data)
		{
			Data = data;
		}
	}
}
