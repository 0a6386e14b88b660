/*
 * Captures the UI dispatcher before any window is created, then sets the relative startup URI that
 * WPF loads first.
 */
using SF_VPNClient.Helpers;
using System;
using System.Windows;

namespace VpnClient.Windows
{
	public sealed partial class App : Application
	{
		public App()
		{
			DispatcherHelper.Initialize();
			StartupUri = new Uri(StringTable.Get(-1129070495), UriKind.Relative);
		}
	}
}
