using System;
using System.Runtime.InteropServices;

/// <summary>
/// Method order mirrors the native vtable, so reordering or inserting members breaks every later
/// call.
/// </summary>
[ComImport]
[Guid("42F85136-DB7E-439C-85F1-E4075D135FC8")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface IFileDialog : IModalWindow
{
	/// <summary>
	/// Redeclared with new because COM interop requires base interface methods to be repeated in
	/// order.
	/// </summary>
	[PreserveSig]
	new HResult Show([In] IntPtr parent);

	/// <summary>
	/// Methods without PreserveSig turn a failing HRESULT into an exception.
	/// </summary>
	void SetFileTypes([In] uint count, [In][MarshalAs(UnmanagedType.LPArray)] FilterSpec[] filterSpecs);

	void SetFileTypeIndex([In] uint index);

	void GetFileTypeIndex(out uint index);

	/// <summary>
	/// The returned cookie identifies the registration and is what Unadvise takes to remove it.
	/// </summary>
	void Advise([In][MarshalAs(UnmanagedType.Interface)] IFileDialogEvents events, out uint cookie);

	void Unadvise([In] uint cookie);

	void SetOptions([In] FileOpenDialogOptions options);

	void GetOptions(out FileOpenDialogOptions options);

	void SetDefaultFolder([In][MarshalAs(UnmanagedType.Interface)] IShellItem folder);

	void SetFolder([In][MarshalAs(UnmanagedType.Interface)] IShellItem folder);

	void GetFolder([MarshalAs(UnmanagedType.Interface)] out IShellItem folder);

	void GetCurrentSelection([MarshalAs(UnmanagedType.Interface)] out IShellItem item);

	void SetFileName([In][MarshalAs(UnmanagedType.LPWStr)] string name);

	void GetFileName([MarshalAs(UnmanagedType.LPWStr)] out string name);

	void SetTitle([In][MarshalAs(UnmanagedType.LPWStr)] string title);

	void SetOkButtonLabel([In][MarshalAs(UnmanagedType.LPWStr)] string text);

	void SetFileNameLabel([In][MarshalAs(UnmanagedType.LPWStr)] string label);

	void GetResult([MarshalAs(UnmanagedType.Interface)] out IShellItem item);

	void AddPlace([In][MarshalAs(UnmanagedType.Interface)] IShellItem item, FileDialogAddPlace place);

	void SetDefaultExtension([In][MarshalAs(UnmanagedType.LPWStr)] string extension);

	/// <summary>
	/// The value is marshalled as an HRESULT error code.
	/// </summary>
	void Close([MarshalAs(UnmanagedType.Error)] int error);

	void SetClientGuid([In] ref Guid guid);

	void ClearClientData();

	void SetFilter([MarshalAs(UnmanagedType.Interface)] IntPtr filter);
}
