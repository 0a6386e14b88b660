using DotRas;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ErrorEventArgs = DotRas.ErrorEventArgs;

public sealed partial class VpnConnectionManager : IDisposable
{
	/// <summary>
	/// Profile last written into the phonebook entry; compared against the requested profile to
	/// decide whether the entry needs rewriting.
	/// </summary>
	public ConnectionProfile ActiveProfile;

	private RasDialer dialer;

	private RasDevice device;

	private RasConnection connection;

	private readonly RasConnectionWatcher watcher;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EventHandler<StateChangedEventArgs> stateChanged;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EventHandler<ErrorEventArgs> error;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EventHandler<RasConnectionEventArgs> connected;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private EventHandler<RasConnectionEventArgs> disconnected;

	public VpnConnectionManager()
	{
		RasDialer rasDialer = new RasDialer()
		{
			EntryName = AppState.EntryName,
			PhoneBookPath = AppState.PhoneBookPath
		};
		this.dialer = rasDialer;
		this.dialer.StateChanged += new EventHandler<StateChangedEventArgs>(this.OnStateChanged);
		this.dialer.Error += new EventHandler<ErrorEventArgs>(this.OnError);
		// Picks the first RAS device the cached filter accepts; null when none match, which makes
		// every later ConnectAsync fail with an error result.
		this.device = RasDevice.EnumerateDevices().FirstOrDefault<RasDevice>(VpnConnectionManager.DeviceFilterCache.deviceFilter ?? (VpnConnectionManager.DeviceFilterCache.deviceFilter = new Func<RasDevice, bool>(VpnConnectionManager.DeviceFilterCache.Instance.IsVpnDevice)));
		this.watcher = new RasConnectionWatcher();
		this.watcher.Connected += new EventHandler<RasConnectionEventArgs>(this.OnConnected);
		this.watcher.Disconnected += new EventHandler<RasConnectionEventArgs>(this.OnDisconnected);
	}

	/// <summary>
	/// Each add and remove below swaps the delegate with CompareExchange and retries until no other
	/// thread changed the field in between, so concurrent subscribers are never lost.
	/// </summary>
	public void AddStateChangedHandler(EventHandler<StateChangedEventArgs> value)
	{
		EventHandler<StateChangedEventArgs> eventHandler = this.stateChanged;
		EventHandler<StateChangedEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<StateChangedEventArgs> eventHandler1 = (EventHandler<StateChangedEventArgs>)Delegate.Combine(eventHandler2, value);
			eventHandler = Interlocked.CompareExchange<EventHandler<StateChangedEventArgs>>(ref this.stateChanged, eventHandler1, eventHandler2);
		}
		while (!object.ReferenceEquals(eventHandler, eventHandler2));
	}

	public void RemoveStateChangedHandler(EventHandler<StateChangedEventArgs> value)
	{
		EventHandler<StateChangedEventArgs> eventHandler = this.stateChanged;
		EventHandler<StateChangedEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<StateChangedEventArgs> eventHandler1 = (EventHandler<StateChangedEventArgs>)Delegate.Remove(eventHandler2, value);
			eventHandler = Interlocked.CompareExchange<EventHandler<StateChangedEventArgs>>(ref this.stateChanged, eventHandler1, eventHandler2);
		}
		while (!object.ReferenceEquals(eventHandler, eventHandler2));
	}

	public void AddErrorHandler(EventHandler<ErrorEventArgs> value)
	{
		EventHandler<ErrorEventArgs> eventHandler = this.error;
		EventHandler<ErrorEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<ErrorEventArgs> eventHandler1 = (EventHandler<ErrorEventArgs>)Delegate.Combine(eventHandler2, value);
			eventHandler = Interlocked.CompareExchange<EventHandler<ErrorEventArgs>>(ref this.error, eventHandler1, eventHandler2);
		}
		while (!object.ReferenceEquals(eventHandler, eventHandler2));
	}

	public void RemoveErrorHandler(EventHandler<ErrorEventArgs> value)
	{
		EventHandler<ErrorEventArgs> eventHandler = this.error;
		EventHandler<ErrorEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<ErrorEventArgs> eventHandler1 = (EventHandler<ErrorEventArgs>)Delegate.Remove(eventHandler2, value);
			eventHandler = Interlocked.CompareExchange<EventHandler<ErrorEventArgs>>(ref this.error, eventHandler1, eventHandler2);
		}
		while (!object.ReferenceEquals(eventHandler, eventHandler2));
	}

	public void AddConnectedHandler(EventHandler<RasConnectionEventArgs> value)
	{
		EventHandler<RasConnectionEventArgs> eventHandler = this.connected;
		EventHandler<RasConnectionEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<RasConnectionEventArgs> eventHandler1 = (EventHandler<RasConnectionEventArgs>)Delegate.Combine(eventHandler2, value);
			eventHandler = Interlocked.CompareExchange<EventHandler<RasConnectionEventArgs>>(ref this.connected, eventHandler1, eventHandler2);
		}
		while (!object.ReferenceEquals(eventHandler, eventHandler2));
	}

	public void RemoveConnectedHandler(EventHandler<RasConnectionEventArgs> value)
	{
		EventHandler<RasConnectionEventArgs> eventHandler = this.connected;
		EventHandler<RasConnectionEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<RasConnectionEventArgs> eventHandler1 = (EventHandler<RasConnectionEventArgs>)Delegate.Remove(eventHandler2, value);
			eventHandler = Interlocked.CompareExchange<EventHandler<RasConnectionEventArgs>>(ref this.connected, eventHandler1, eventHandler2);
		}
		while (!object.ReferenceEquals(eventHandler, eventHandler2));
	}

	public void AddDisconnectedHandler(EventHandler<RasConnectionEventArgs> value)
	{
		EventHandler<RasConnectionEventArgs> eventHandler = this.disconnected;
		EventHandler<RasConnectionEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<RasConnectionEventArgs> eventHandler1 = (EventHandler<RasConnectionEventArgs>)Delegate.Combine(eventHandler2, value);
			eventHandler = Interlocked.CompareExchange<EventHandler<RasConnectionEventArgs>>(ref this.disconnected, eventHandler1, eventHandler2);
		}
		while (!object.ReferenceEquals(eventHandler, eventHandler2));
	}

	public void RemoveDisconnectedHandler(EventHandler<RasConnectionEventArgs> value)
	{
		EventHandler<RasConnectionEventArgs> eventHandler = this.disconnected;
		EventHandler<RasConnectionEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<RasConnectionEventArgs> eventHandler1 = (EventHandler<RasConnectionEventArgs>)Delegate.Remove(eventHandler2, value);
			eventHandler = Interlocked.CompareExchange<EventHandler<RasConnectionEventArgs>>(ref this.disconnected, eventHandler1, eventHandler2);
		}
		while (!object.ReferenceEquals(eventHandler, eventHandler2));
	}

	private void OnConnected(object sender, RasConnectionEventArgs e)
	{
		// The handler is copied to a local first so a concurrent unsubscribe cannot null it
		// between the check and the call.
		EventHandler<RasConnectionEventArgs> eventHandler = this.connected;
		if (eventHandler != null)
		{
			eventHandler(sender, e);
		}
	}

	private void OnDisconnected(object sender, RasConnectionEventArgs e)
	{
		EventHandler<RasConnectionEventArgs> eventHandler = this.disconnected;
		if (eventHandler != null)
		{
			eventHandler(sender, e);
		}
	}

	private void OnError(object sender, ErrorEventArgs e)
	{
		EventHandler<ErrorEventArgs> eventHandler = this.error;
		if (eventHandler != null)
		{
			eventHandler(sender, e);
		}
	}

	private void OnStateChanged(object sender, StateChangedEventArgs e)
	{
		EventHandler<StateChangedEventArgs> eventHandler = this.stateChanged;
		if (eventHandler != null)
		{
			eventHandler(sender, e);
		}
	}

	/// <summary>
	/// Existing tunnels are closed first so the new dial does not compete with an old connection on
	/// the same entry. Never throws for dial failures; they come back as a Disconnected result
	/// carrying the message.
	/// </summary>
	public async Task<ConnectionResult> ConnectAsync(ConnectionProfile profile)
	{
		ConnectionResult result;
		await this.DisconnectAllAsync();
		// The watcher only runs for the duration of the attempt, so connect and disconnect events
		// are raised only while dialing.
		this.watcher.Start();
		try
		{
			if (this.device == null)
			{
				throw new Exception(StringTable.Get(-1129069006));
			}
			// The phonebook file is created once, with the device name and profile address;
			// afterwards only the address is updated in place.
			if (!File.Exists(AppState.PhoneBookPath))
			{
				string directory = Path.GetDirectoryName(AppState.PhoneBookPath);
				if (!Directory.Exists(directory))
				{
					Directory.CreateDirectory(directory);
				}
				// The initial capacity of 420 only presizes the buffer; longer entries still grow
				// it.
				StringBuilder builder = new StringBuilder(420);
				builder.Append('[');
				builder.Append(AppState.EntryName);
				builder.Append(']');
				builder.Append(StringTable.Get(-1129069045));
				builder.Append(this.device.Name);
				builder.Append(StringTable.Get(-1129068893));
				builder.Append(profile.Server.GetAddress());
				builder.Append(StringTable.Get(-1129068926));
				builder.Append(StringTable.Get(-1129068713));
				using (StreamWriter writer = new StreamWriter(AppState.PhoneBookPath))
				{
					await writer.WriteAsync(builder.ToString());
				}
				this.ActiveProfile = profile;
			}
			else if (this.ActiveProfile == null || this.ActiveProfile.Server.GetAddress() != profile.Server.GetAddress())
			{
				this.ActiveProfile = profile;
				await IniFile.SetValueAsync(AppState.PhoneBookPath, StringTable.Get(-1129068567), profile.Server.GetAddress());
			}
			// Credentials are set on every call because each profile can carry its own.
			this.dialer.Credentials = profile.Credentials;
			this.connection = await this.dialer.ConnectAsync();
			result = new ConnectionResult(this.connection.GetStatus().ConnectionState, null);
		}
		catch (Exception exception)
		{
			result = new ConnectionResult(RasConnectionState.Disconnected, exception.Message);
		}
		// Runs after both success and caught failure; an exception from DisconnectAllAsync escapes
		// before the watcher starts.
		this.watcher.Stop();
		return result;
	}

	/// <summary>
	/// When this instance holds a connection, only that one is closed; otherwise every system
	/// connection whose entry name contains the entry name, by ordinal comparison, is closed.
	/// </summary>
	public async Task DisconnectAllAsync()
	{
		if (this.connection != null)
		{
			await this.connection.DisconnectAsync(CancellationToken.None);
			this.connection = null;
			return;
		}
		foreach (RasConnection item in RasConnection.EnumerateConnections())
		{
			if (item.EntryName.IndexOf(AppState.EntryName, StringComparison.Ordinal) != -1)
			{
				await item.DisconnectAsync(CancellationToken.None);
			}
		}
		this.connection = null;
	}

	~VpnConnectionManager()
	{
		this.ReleaseResources(false);
	}

	public void Dispose()
	{
		this.ReleaseResources(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Only the disposing path touches managed objects; the finalizer path does nothing because the
	/// dialer and watcher may already be finalized.
	/// </summary>
	protected void ReleaseResources(bool disposing)
	{
		if (disposing)
		{
			this.dialer.StateChanged -= new EventHandler<StateChangedEventArgs>(this.OnStateChanged);
			this.dialer.Error -= new EventHandler<ErrorEventArgs>(this.OnError);
			if (this.connection != null)
			{
				// The live connection is hung up synchronously because Dispose cannot await.
				this.connection.Disconnect(CancellationToken.None);
				this.connection.ClearStatistics();
			}
			this.dialer.Dispose();
			this.watcher.Connected -= new EventHandler<RasConnectionEventArgs>(this.OnConnected);
			this.watcher.Disconnected -= new EventHandler<RasConnectionEventArgs>(this.OnDisconnected);
			this.watcher.Dispose();
		}
	}

	[Serializable]
	private sealed partial class DeviceFilterCache
	{
		public static readonly VpnConnectionManager.DeviceFilterCache Instance;

		public static Func<RasDevice, bool> deviceFilter;

		static DeviceFilterCache()
		{
			VpnConnectionManager.DeviceFilterCache.Instance = new VpnConnectionManager.DeviceFilterCache();
		}

		public DeviceFilterCache()
		{
		}

		internal bool IsVpnDevice(RasDevice device)
		{
			return device.DeviceType == "vpn";
		}
	}
}
