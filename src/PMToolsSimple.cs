using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// The plugin manager's helpers for names made from URLs.
/// </summary>
public static class PMToolsSimple
{
	/// <summary>
	/// The MD5 hash of the text, in lower-case hex.
	/// </summary>
	public static string MD5Code(string text)
	{
		byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text));
		StringBuilder code = new StringBuilder();
		foreach (byte b in hash)
		{
			code.Append(b.ToString("x2"));
		}
		return code.ToString();
	}

	/// <summary>
	/// The extension of the URL's file with its dot (".png"), or "" where it has none.
	/// </summary>
	public static string GetExtensionWithDotFromUrl(string url)
	{
		return Path.GetExtension(GetNameFromUrl(url));
	}

	/// <summary>
	/// The file name the URL ends with, without its query.
	/// </summary>
	public static string GetNameFromUrl(string url)
	{
		return Path.GetFileName(new System.Uri(url).AbsolutePath);
	}
}
