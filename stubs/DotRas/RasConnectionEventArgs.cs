// Stand-in for DotRas, the wrapper of Windows' Remote Access Service, which no registry here serves:
// what RasConnectionWatcher hands its handlers, the connection that became active or ended.
using System;

namespace DotRas
{
	public sealed class RasConnectionEventArgs : EventArgs
	{
		public RasConnectionEventArgs(RasConnection connection)
		{
			this.Connection = connection;
		}

		public RasConnection Connection { get; }
	}
}
