using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

internal static class IniFile
{
	/// <summary>
	/// Sets key=value in the file at path: the line that starts with key and '=' is replaced, or
	/// the pair is added at the end when there is none. The rest of the file stays as it was.
	/// </summary>
	public static async Task SetValueAsync(string path, string key, string value)
	{
		string text;
		using (StreamReader reader = new StreamReader(path))
		{
			text = await reader.ReadToEndAsync();
		}
		string line = key + "=" + value;
		Regex regex = new Regex("^" + Regex.Escape(key + "=") + "[^\r\n]*", RegexOptions.Multiline);
		if (regex.IsMatch(text))
		{
			text = regex.Replace(text, match => line, 1);
		}
		else
		{
			text = text + (text.Length == 0 || text.EndsWith("\n") ? string.Empty : "\r\n") + line + "\r\n";
		}
		using (StreamWriter writer = new StreamWriter(path))
		{
			await writer.WriteAsync(text);
		}
	}
}
