using System.Diagnostics;

/// <summary>
/// One VPN server of the list: the name of its flag image, its caption and its address.
/// </summary>
public sealed class ThumbnailData
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string imageName;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string caption;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string address;

	public ThumbnailData(string imageName, string caption, string address)
	{
		this.imageName = imageName;
		this.caption = caption;
		this.address = address;
	}

	public string GetImageName()
	{
		return this.imageName;
	}

	public string GetCaption()
	{
		return this.caption;
	}

	public string GetAddress()
	{
		return this.address;
	}
}
