// Stand-in for DotRas, the wrapper of Windows' Remote Access Service, which no registry here serves:
// raises Connected and Disconnected for the stand-in's connections that become active or end while it is started.
using System;

namespace DotRas
{
	public sealed class RasConnectionWatcher : IDisposable
	{
		public event EventHandler<RasConnectionEventArgs> Connected;

		public event EventHandler<RasConnectionEventArgs> Disconnected;

		public void Start()
		{
			RasConnection.Opened += this.OnOpened;
			RasConnection.Closed += this.OnClosed;
		}

		public void Stop()
		{
			RasConnection.Opened -= this.OnOpened;
			RasConnection.Closed -= this.OnClosed;
		}

		public void Dispose()
		{
			this.Stop();
		}

		private void OnOpened(object sender, RasConnectionEventArgs e)
		{
			this.Connected?.Invoke(this, e);
		}

		private void OnClosed(object sender, RasConnectionEventArgs e)
		{
			this.Disconnected?.Invoke(this, e);
		}
	}
}
