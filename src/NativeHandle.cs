/// <summary>
/// Answer that the INativeComparer callback hands back for an item that already exists.
/// </summary>
internal enum NativeHandle
{
	Default = 0,
	Accept = 1,
	Refuse = 2
}
