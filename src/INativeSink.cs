/// <summary>
/// Answer that the INativeComparer callback hands back for an item in use elsewhere.
/// </summary>
internal enum INativeSink
{
	Default = 0,
	Accept = 1,
	Refuse = 2
}
