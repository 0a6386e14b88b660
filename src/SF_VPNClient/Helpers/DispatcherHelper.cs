/*
 * Remembers the UI thread's Dispatcher so code on other threads can run work there synchronously;
 * until Initialize runs, InvokeOnUI silently does nothing.
 */
using System;
using System.Windows.Threading;

namespace SF_VPNClient.Helpers
{
	public static class DispatcherHelper
	{
		public static Dispatcher UIDispatcher { get; private set; }

		public static void InvokeOnUI(Action action)
		{
			UIDispatcher?.Invoke(action);
		}

		public static void Initialize()
		{
			// The dispatcher is captured again only when none is stored yet or its thread has
			// ended.
			if (UIDispatcher == null || !UIDispatcher.Thread.IsAlive)
			{
				UIDispatcher = Dispatcher.CurrentDispatcher;
			}
		}
	}
}
