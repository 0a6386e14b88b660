using System;
using System.Runtime.InteropServices;

/// <summary>
/// Method order mirrors the native vtable, so reordering or inserting members breaks every later
/// call.
/// </summary>
[ComImport]
[Guid("42F85136-DB7E-439C-85F1-E4075D135FC8")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface INativeCollection : INativeHandle
{
	/// <summary>
	/// Redeclared with new because COM interop requires base interface methods to be repeated in
	/// order.
	/// </summary>
	[PreserveSig]
	new HResult Detach([In] IntPtr handle);

	/// <summary>
	/// Methods without PreserveSig turn a failing HRESULT into an exception.
	/// </summary>
	void GetItems([In] uint count, [In][MarshalAs(UnmanagedType.LPArray)] NativeItem[] items);

	void Reserve([In] uint index);

	void GetCount(out uint count);

	/// <summary>
	/// The returned cookie identifies the registration and is what Skip takes to remove it.
	/// </summary>
	void Append([In][MarshalAs(UnmanagedType.Interface)] INativeComparer comparer, out uint cookie);

	void Skip([In] uint cookie);

	void Insert([In] NativeInfo info);

	void Fetch(out NativeInfo info);

	void Add([In][MarshalAs(UnmanagedType.Interface)] INativeObject item);

	void Select([In][MarshalAs(UnmanagedType.Interface)] INativeObject item);

	void Get([MarshalAs(UnmanagedType.Interface)] out INativeObject item);

	void Pick([MarshalAs(UnmanagedType.Interface)] out INativeObject item);

	void SetName([In][MarshalAs(UnmanagedType.LPWStr)] string name);

	void GetName([MarshalAs(UnmanagedType.LPWStr)] out string name);

	void Find([In][MarshalAs(UnmanagedType.LPWStr)] string text);

	void SetTitle([In][MarshalAs(UnmanagedType.LPWStr)] string title);

	void SetPath([In][MarshalAs(UnmanagedType.LPWStr)] string path);

	void Open([MarshalAs(UnmanagedType.Interface)] out INativeObject item);

	void Initialize([In][MarshalAs(UnmanagedType.Interface)] INativeObject item, NativeOptions options);

	void Rename([In][MarshalAs(UnmanagedType.LPWStr)] string name);

	/// <summary>
	/// The value is marshalled as an HRESULT error code.
	/// </summary>
	void SetError([MarshalAs(UnmanagedType.Error)] int error);

	void SetId([In] ref Guid id);

	void Clear();

	void Bind([MarshalAs(UnmanagedType.Interface)] IntPtr handle);
}
