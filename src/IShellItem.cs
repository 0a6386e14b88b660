using System.Runtime.InteropServices;

/// <summary>
/// COM item that the file dialog hands over and takes back; no member of it is called.
/// </summary>
[ComImport]
[Guid("43826D1E-E718-42EE-BC55-A1E261C37BFE")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface IShellItem
{
}
