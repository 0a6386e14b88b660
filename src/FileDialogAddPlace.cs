/// <summary>
/// Where IFileDialog.AddPlace puts an item in the list of places.
/// </summary>
internal enum FileDialogAddPlace
{
	Bottom = 0
}
