using System.Runtime.InteropServices;

/// <summary>
/// Callback interface implemented by managed code and invoked by the file dialog.
/// </summary>
[ComImport]
[Guid("973510DB-7D7F-452B-8975-74A85828D354")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface IFileDialogEvents
{
	/// <summary>
	/// Each method is a separate vtable slot in declared order.
	/// </summary>
	[PreserveSig]
	HResult OnFileOk([In][MarshalAs(UnmanagedType.Interface)] IFileDialog dialog);

	[PreserveSig]
	HResult OnFolderChanging([In][MarshalAs(UnmanagedType.Interface)] IFileDialog dialog, [In][MarshalAs(UnmanagedType.Interface)] IShellItem folder);

	void OnFolderChange([In][MarshalAs(UnmanagedType.Interface)] IFileDialog dialog);

	void OnSelectionChange([In][MarshalAs(UnmanagedType.Interface)] IFileDialog dialog);

	void OnShareViolation([In][MarshalAs(UnmanagedType.Interface)] IFileDialog dialog, [In][MarshalAs(UnmanagedType.Interface)] IShellItem item, out FileDialogShareViolationResponse response);

	void OnTypeChange([In][MarshalAs(UnmanagedType.Interface)] IFileDialog dialog);

	/// <summary>
	/// Slot order is fixed; changing this method's position shifts every later call.
	/// </summary>
	void OnOverwrite([In][MarshalAs(UnmanagedType.Interface)] IFileDialog dialog, [In][MarshalAs(UnmanagedType.Interface)] IShellItem item, out FileDialogOverwriteResponse response);
}
