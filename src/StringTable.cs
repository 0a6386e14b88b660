using System.Globalization;

/// <summary>
/// Stand-in for the program's string table, which is not part of this source: the strings stay
/// hidden, so each lookup gives back its key as invariant text to show where that string stands.
/// </summary>
internal static class StringTable
{
	public static string Get(int key)
	{
		return key.ToString(CultureInfo.InvariantCulture);
	}
}
