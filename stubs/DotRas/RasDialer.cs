// Stand-in for DotRas, the wrapper of Windows' Remote Access Service, which no registry here serves:
// dials an entry of a phonebook file by checking that the entry and the credentials are there; it dials nothing over the network.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace DotRas
{
	public sealed class RasDialer : IDisposable
	{
		public event EventHandler<StateChangedEventArgs> StateChanged;

		public event EventHandler<ErrorEventArgs> Error;

		public string EntryName { get; set; }

		public string PhoneBookPath { get; set; }

		public NetworkCredential Credentials { get; set; }

		/// <summary>
		/// The entry is found by its section header, a line that starts with "[" + EntryName + "]".
		/// A failed dial raises Error with the exception before throwing it.
		/// </summary>
		public Task<RasConnection> ConnectAsync()
		{
			Exception exception = null;
			if (!File.Exists(this.PhoneBookPath) || !File.ReadLines(this.PhoneBookPath).Any(line => line.StartsWith("[" + this.EntryName + "]", StringComparison.Ordinal)))
			{
				exception = new InvalidOperationException("The entry " + this.EntryName + " is not in the phonebook " + this.PhoneBookPath + ".");
			}
			else if (string.IsNullOrEmpty(this.Credentials?.UserName))
			{
				exception = new InvalidOperationException("No user name was given to dial " + this.EntryName + ".");
			}
			if (exception != null)
			{
				this.Error?.Invoke(this, new ErrorEventArgs(exception));
				throw exception;
			}
			RasConnection connection = RasConnection.Open(this.EntryName);
			this.StateChanged?.Invoke(this, new StateChangedEventArgs(RasConnectionState.Connected));
			return Task.FromResult(connection);
		}

		public void Dispose()
		{
		}
	}
}
