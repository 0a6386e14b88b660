using System.Net;

/// <summary>
/// The profile that VpnConnectionManager dials: the server and the credentials to dial it with.
/// </summary>
public sealed class ConnectionProfile
{
	public ThumbnailData Server;

	public NetworkCredential Credentials;
}
