/*
 * Declares the COM shell enumerator of item ID lists; PreserveSig makes each method return its
 * HResult rather than throw, so callers must check it.
 */
using System;
using System.Runtime.InteropServices;

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("000214F2-0000-0000-C000-000000000046")]
internal interface IEnumIDList
{
	[PreserveSig]
	HResult Next(uint count, out IntPtr items, out uint fetched);

	[PreserveSig]
	HResult Skip([In] uint count);

	[PreserveSig]
	HResult Reset();

	[PreserveSig]
	HResult Clone([MarshalAs(UnmanagedType.Interface)] out IEnumIDList enumerator);
}
