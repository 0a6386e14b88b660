using System;

/// <summary>
/// Option flags that IFileDialog.SetOptions sets and GetOptions reads.
/// </summary>
[Flags]
internal enum FileOpenDialogOptions
{
	None = 0
}
