/*
 * COM modal window interface whose Show returns an HResult directly, given a parent window handle.
 */
using System;
using System.Runtime.InteropServices;

[ComImport]
[Guid("B4DB1657-70D7-485E-8E3E-6FCB5A5C1802")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface IModalWindow
{
	[PreserveSig]
	HResult Show([In] IntPtr parent);
}
