// Stand-in for DotRas, the wrapper of Windows' Remote Access Service, which no registry here serves:
// what RasDialer.Error hands its handlers, the exception that failed the dial.
using System;

namespace DotRas
{
	public sealed class ErrorEventArgs : EventArgs
	{
		public ErrorEventArgs(Exception exception)
		{
			this.Exception = exception;
		}

		public Exception Exception { get; }
	}
}
