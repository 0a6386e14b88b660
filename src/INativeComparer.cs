using System.Runtime.InteropServices;

/// <summary>
/// Callback interface implemented by managed code and invoked by the native collection.
/// </summary>
[ComImport]
[Guid("973510DB-7D7F-452B-8975-74A85828D354")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface INativeComparer
{
	/// <summary>
	/// The overloads share a name, but each is a separate vtable slot in declared order.
	/// </summary>
	[PreserveSig]
	HResult Compare([In][MarshalAs(UnmanagedType.Interface)] INativeCollection collection);

	[PreserveSig]
	HResult Compare([In][MarshalAs(UnmanagedType.Interface)] INativeCollection collection, [In][MarshalAs(UnmanagedType.Interface)] INativeObject item);

	void Attach([In][MarshalAs(UnmanagedType.Interface)] INativeCollection collection);

	void Release([In][MarshalAs(UnmanagedType.Interface)] INativeCollection collection);

	void Compare([In][MarshalAs(UnmanagedType.Interface)] INativeCollection collection, [In][MarshalAs(UnmanagedType.Interface)] INativeObject item, out INativeSink result);

	void Unlink([In][MarshalAs(UnmanagedType.Interface)] INativeCollection collection);

	/// <summary>
	/// Slot order is fixed; changing this overload's position shifts every later call.
	/// </summary>
	void Compare([In][MarshalAs(UnmanagedType.Interface)] INativeCollection collection, [In][MarshalAs(UnmanagedType.Interface)] INativeObject item, out NativeHandle result);
}
