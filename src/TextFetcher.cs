using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;

public static class TextFetcher
{
	/// <summary>
	/// Returns the response body as text, or an empty string when anything fails, including
	/// timeout, HTTP error status or a missing response stream.
	/// </summary>
	public static string FetchText(string value)
	{
		string end;
		try
		{
			string url = string.Concat(StringTable.Get(-1129070278), value, StringTable.Get(-1129070312));
			HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
			// Timeout is in milliseconds, so a request waits at most 10 seconds for the response.
			webRequest.Timeout = 10000;
			webRequest.Accept = StringTable.Get(-1129070104);
			webRequest.UserAgent = StringTable.Get(-1129070149);
			webRequest.Host = StringTable.Get(-1129069994);
			using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
			{
				using (StreamReader streamReader = new StreamReader(response.GetResponseStream() ?? throw new InvalidOperationException()))
				{
					end = streamReader.ReadToEnd();
				}
			}
		}
		catch
		{
			end = string.Empty;
		}
		return end;
	}
}
