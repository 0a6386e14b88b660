/// <summary>
/// Answer that the IFileDialogEvents callback hands back for an item that already exists.
/// </summary>
internal enum FileDialogOverwriteResponse
{
	Default = 0,
	Accept = 1,
	Refuse = 2
}
