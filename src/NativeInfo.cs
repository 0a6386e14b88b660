using System;

/// <summary>
/// Option flags that INativeCollection.Insert sets and Fetch reads.
/// </summary>
[Flags]
internal enum NativeInfo
{
	None = 0
}
