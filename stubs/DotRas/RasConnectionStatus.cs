// Stand-in for DotRas, the wrapper of Windows' Remote Access Service, which no registry here serves:
// the status that RasConnection.GetStatus reads off a connection.
namespace DotRas
{
	public sealed class RasConnectionStatus
	{
		public RasConnectionStatus(RasConnectionState connectionState)
		{
			this.ConnectionState = connectionState;
		}

		public RasConnectionState ConnectionState { get; }
	}
}
