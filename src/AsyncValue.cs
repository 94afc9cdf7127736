/*
 * Holds one value that any thread may set and others read or wait for. SetValue stores it under
 * the lock, then signals the event and raises ValueChanged. Until the first set, GetValue throws
 * and TryGetValue returns false.
 */
using System;
using System.Threading;
using Rendario.Applications.Perseus.Base.Types;

namespace Rendario.Applications.Perseus.Base
{
	public class AsyncValue<T>    
	{
		private object syncObject = new object();
		private bool internalValueSet;
		private T internalValue;
		private ManualResetEvent valueEvent = new ManualResetEvent(false);

		public AsyncValue()
		{ }

		public void SetValue(T v)
		{
			lock (syncObject)
			{
				internalValue = v;
				internalValueSet = true;
			}
			// The event is manual-reset, so it stays signalled and every later WaitForValue
			// returns at once.
			valueEvent.Set();
			OnValueChanged(v);
		}

		public T GetValue()
		{
			lock (syncObject)
			{
				if (internalValueSet)
				{
					return internalValue;
				}
			}
			throw new Exception("The value has not been set");
		}

		/// <summary>
		/// v is left unchanged when nothing has been set.
		/// </summary>
		public bool TryGetValue(ref T v)
		{
			lock (syncObject)
			{
				if (internalValueSet)
				{
					v = internalValue;
					return true;
				}
			}

			return false;
		}

		public T WaitForValue()
		{
			valueEvent.WaitOne();
			return internalValue;
		}

		public event EventHandler<EventArgs<T>> ValueChanged;

		private void OnValueChanged(T v)
		{
			EventHandler<EventArgs<T>> handler = ValueChanged;
			if (handler != null)
			{
				handler(this, new EventArgs<T>(v));
			}
		}
	}
}
