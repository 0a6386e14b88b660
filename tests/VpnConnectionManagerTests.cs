/*
 * Tests for VpnConnectionManager that drive real DotRas calls and inspect the phonebook file it
 * writes. Each test builds a fresh instance, so the constructor points the shared
 * AppState.PhoneBookPath at a new random temp folder, and Dispose removes that folder afterwards.
 * Connection profiles come from the static AppState.Servers list by index. Every manager is
 * disposed through a using block.
 */
using DotRas;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;

public class VpnConnectionManagerTests : IDisposable
{
	private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

	public VpnConnectionManagerTests()
	{
		AppState.PhoneBookPath = Path.Combine(this.folder, "phonebook.pbk");
	}

	public void Dispose()
	{
		// The folder is never created here, so it exists only if the manager wrote a phonebook;
		// the check keeps Delete from throwing otherwise.
		if (Directory.Exists(this.folder))
		{
			Directory.Delete(this.folder, true);
		}
	}

	/// <summary>
	/// The index must be valid for AppState.Servers, or building the profile throws.
	/// </summary>
	private static ConnectionProfile Profile(int server, NetworkCredential credential)
	{
		return new ConnectionProfile { Server = AppState.Servers[server], Credentials = credential };
	}

	[Fact]
	public async Task ConnectingWritesThePhonebookAndConnects()
	{
		using (VpnConnectionManager manager = new VpnConnectionManager())
		{
			ConnectionResult result = await manager.ConnectAsync(Profile(0, new NetworkCredential("user", "secret")));

			Assert.Equal(RasConnectionState.Connected, result.GetState());
			Assert.Null(result.GetErrorMessage());
			string phonebook = File.ReadAllText(AppState.PhoneBookPath);
			// The entry's section header must open the file, not merely appear somewhere in it.
			Assert.StartsWith("[" + AppState.EntryName + "]", phonebook);
			// The entry is expected to use the last device that RAS enumerates.
			Assert.Contains(RasDevice.EnumerateDevices().Last().Name, phonebook);
			Assert.Contains(AppState.Servers[0].GetAddress(), phonebook);
		}
	}

	[Fact]
	public async Task ConnectingToAnotherServerPutsItsAddressIntoThePhonebook()
	{
		using (VpnConnectionManager manager = new VpnConnectionManager())
		{
			await manager.ConnectAsync(Profile(0, new NetworkCredential("user", "secret")));
			ConnectionResult result = await manager.ConnectAsync(Profile(1, new NetworkCredential("user", "secret")));

			Assert.Equal(RasConnectionState.Connected, result.GetState());
			Assert.Contains(AppState.Servers[1].GetAddress(), File.ReadAllText(AppState.PhoneBookPath));

			await manager.ConnectAsync(Profile(2, new NetworkCredential("user", "secret")));

			string phonebook = File.ReadAllText(AppState.PhoneBookPath);
			Assert.Contains(AppState.Servers[2].GetAddress(), phonebook);
			// Connecting again must replace the stored address rather than add to it, so server
			// 1's address has to be gone.
			Assert.DoesNotContain(AppState.Servers[1].GetAddress(), phonebook);
		}
	}

	[Fact]
	public async Task ConnectingCallsTheConnectedHandler()
	{
		using (VpnConnectionManager manager = new VpnConnectionManager())
		{
			RasConnection connected = null;
			manager.AddConnectedHandler(new EventHandler<RasConnectionEventArgs>((sender, e) => connected = e.Connection));

			await manager.ConnectAsync(Profile(0, new NetworkCredential("user", "secret")));

			Assert.Equal(AppState.EntryName, connected.EntryName);
		}
	}

	[Fact]
	public async Task ConnectingWithoutCredentialsGivesDisconnectedWithTheError()
	{
		using (VpnConnectionManager manager = new VpnConnectionManager())
		{
			Exception error = null;
			manager.AddErrorHandler(new EventHandler<DotRas.ErrorEventArgs>((sender, e) => error = e.Exception));

			// Null credentials make the connection fail, so the result should be Disconnected and
			// carry the same message the error handler received.
			ConnectionResult result = await manager.ConnectAsync(Profile(0, null));

			Assert.Equal(RasConnectionState.Disconnected, result.GetState());
			Assert.Equal(error.Message, result.GetErrorMessage());
		}
	}

	[Fact]
	public async Task DisconnectAllLeavesNoActiveConnection()
	{
		using (VpnConnectionManager manager = new VpnConnectionManager())
		{
			await manager.ConnectAsync(Profile(0, new NetworkCredential("user", "secret")));
			// Confirms a connection really exists, so the empty check after disconnecting proves
			// something.
			Assert.NotEmpty(RasConnection.EnumerateConnections());

			await manager.DisconnectAllAsync();

			Assert.Empty(RasConnection.EnumerateConnections());
		}
	}
}
