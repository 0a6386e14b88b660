/// <summary>
/// Answer that the IFileDialogEvents callback hands back for an item in use elsewhere.
/// </summary>
internal enum FileDialogShareViolationResponse
{
	Default = 0,
	Accept = 1,
	Refuse = 2
}
