// Stand-in for DotRas, the wrapper of Windows' Remote Access Service, which no registry here serves:
// this machine's dial devices, a VPN device and a modem, since no RAS service exists to list real ones.
using System.Collections.Generic;

namespace DotRas
{
	public sealed class RasDevice
	{
		private RasDevice(string name, string deviceType)
		{
			this.Name = name;
			this.DeviceType = deviceType;
		}

		public string Name { get; }

		public string DeviceType { get; }

		public static IEnumerable<RasDevice> EnumerateDevices()
		{
			return new RasDevice[]
			{
				new RasDevice("Standard Modem", "modem"),
				new RasDevice("WAN Miniport (IKEv2)", "vpn")
			};
		}
	}
}
