/*
 * Checks that an AsyncValue has no value until SetValue, then raises ValueChanged with that value
 * and returns it, and that WaitForValue blocks until another thread sets it.
 */
using System;
using System.Threading;
using Xunit;

namespace Rendario.Applications.Perseus.Base.Tests
{
	public class AsyncValueTests
	{
		[Fact]
		public void Value_IsMissingUntilSet_ThenRaisedAndReturned()
		{
			var value = new AsyncValue<int>();
			int got = 0;
			Assert.Throws<Exception>(() => value.GetValue());
			Assert.False(value.TryGetValue(ref got));

			int raised = 0;
			value.ValueChanged += (sender, e) => raised = e.Data;
			value.SetValue(5);
			Assert.Equal(5, raised);
			Assert.True(value.TryGetValue(ref got));
			Assert.Equal(5, got);
			Assert.Equal(5, value.GetValue());
		}

		[Fact]
		public void WaitForValue_ReturnsValueSetFromAnotherThread()
		{
			var value = new AsyncValue<string>();
			// The 50 ms sleep lets WaitForValue start waiting before the value is set.
			new Thread(() => { Thread.Sleep(50); value.SetValue("ready"); }).Start();
			Assert.Equal("ready", value.WaitForValue());
		}
	}
}
