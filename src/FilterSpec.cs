using System.Runtime.InteropServices;

/// <summary>
/// A filter's name and its pattern text, as IFileDialog.SetFileTypes takes them in an array.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct FilterSpec
{
	[MarshalAs(UnmanagedType.LPWStr)]
	private readonly string name;

	[MarshalAs(UnmanagedType.LPWStr)]
	private readonly string spec;

	public FilterSpec(string name, string spec)
	{
		this.name = name;
		this.spec = spec;
	}
}
