using System;

/// <summary>
/// Flags that INativeCollection.Initialize takes with an item.
/// </summary>
[Flags]
internal enum NativeOptions
{
	None = 0
}
