using DotRas;
using System.Diagnostics;

/// <summary>
/// Holds the outcome of one dial attempt: the RAS state reached and, when dialing failed, the
/// exception message; on success the message is null.
/// </summary>
public sealed class ConnectionResult
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private RasConnectionState state;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string errorMessage;

	public ConnectionResult(RasConnectionState state, string errorMessage)
	{
		this.SetState(state);
		this.SetErrorMessage(errorMessage);
	}

	public RasConnectionState GetState()
	{
		return this.state;
	}

	public void SetState(RasConnectionState value)
	{
		this.state = value;
	}

	public string GetErrorMessage()
	{
		return this.errorMessage;
	}

	public void SetErrorMessage(string value)
	{
		this.errorMessage = value;
	}
}
