using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The program's shared state: the server list and the chosen server, and the name and path of
/// the phonebook entry that VpnConnectionManager dials.
/// </summary>
internal static class AppState
{
	public static string EntryName = "SF_VPNClient";

	public static string PhoneBookPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SF_VPNClient", "SF_VPNClient.pbk");

	public static List<ThumbnailData> Servers = new List<ThumbnailData>()
	{
		new ThumbnailData("de", "Germany", "de.vpn.example"),
		new ThumbnailData("nl", "Netherlands", "nl.vpn.example"),
		new ThumbnailData("us", "United States", "us.vpn.example")
	};

	public static int SelectedIndex = 0;

	public static bool SelectionMade = false;
}
