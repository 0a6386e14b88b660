// Stand-in for DotRas, the wrapper of Windows' Remote Access Service, which no registry here serves:
// what RasDialer.StateChanged hands its handlers.
using System;

namespace DotRas
{
	public sealed class StateChangedEventArgs : EventArgs
	{
		public StateChangedEventArgs(RasConnectionState state)
		{
			this.State = state;
		}

		public RasConnectionState State { get; }
	}
}
