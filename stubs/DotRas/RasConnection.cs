// Stand-in for DotRas, the wrapper of Windows' Remote Access Service, which no registry here serves:
// a connection that RasDialer made, active from then until it is disconnected; nothing goes over the network.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DotRas
{
	public sealed class RasConnection
	{
		private static readonly List<RasConnection> active = new List<RasConnection>();

		private RasConnection(string entryName)
		{
			this.EntryName = entryName;
		}

		internal static event EventHandler<RasConnectionEventArgs> Opened;

		internal static event EventHandler<RasConnectionEventArgs> Closed;

		public string EntryName { get; }

		public static IEnumerable<RasConnection> EnumerateConnections()
		{
			return RasConnection.active.ToArray();
		}

		internal static RasConnection Open(string entryName)
		{
			RasConnection connection = new RasConnection(entryName);
			RasConnection.active.Add(connection);
			RasConnection.Opened?.Invoke(null, new RasConnectionEventArgs(connection));
			return connection;
		}

		public RasConnectionStatus GetStatus()
		{
			return new RasConnectionStatus(RasConnection.active.Contains(this) ? RasConnectionState.Connected : RasConnectionState.Disconnected);
		}

		public void Disconnect(CancellationToken cancellationToken)
		{
			if (RasConnection.active.Remove(this))
			{
				RasConnection.Closed?.Invoke(null, new RasConnectionEventArgs(this));
			}
		}

		public Task DisconnectAsync(CancellationToken cancellationToken)
		{
			this.Disconnect(cancellationToken);
			return Task.CompletedTask;
		}

		/// <summary>
		/// The stand-in counts no traffic, so there is nothing to clear.
		/// </summary>
		public void ClearStatistics()
		{
		}
	}
}
