// Stand-in for DotRas, the wrapper of Windows' Remote Access Service, which no registry here serves:
// the states a connection can be in, as far as the program reads them.
namespace DotRas
{
	public enum RasConnectionState
	{
		Connected,
		Disconnected
	}
}
