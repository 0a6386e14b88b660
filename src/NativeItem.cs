using System.Runtime.InteropServices;

/// <summary>
/// A name and its item text, as the native collection takes them in an array.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct NativeItem
{
	[MarshalAs(UnmanagedType.LPWStr)]
	private readonly string name;

	[MarshalAs(UnmanagedType.LPWStr)]
	private readonly string spec;

	public NativeItem(string name, string spec)
	{
		this.name = name;
		this.spec = spec;
	}
}
