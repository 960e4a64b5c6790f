using System;

namespace Obsalin;

public static class StringHelper
{
	public static string Left(string text, int length)
	{
		return text.Length <= length ? text : text.Substring(0, length);
	}

	public static string Right(string text, int length)
	{
		return text.Length <= length ? text : text.Substring(text.Length - length);
	}

	/// <summary>
	/// The text between the first start mark and the next end mark; empty when either is missing.
	/// </summary>
	public static string GetBetween(string text, string start, string end)
	{
		int from = text.IndexOf(start, StringComparison.Ordinal);
		if (from < 0) return "";
		from += start.Length;
		int to = text.IndexOf(end, from, StringComparison.Ordinal);
		return to < 0 ? "" : text.Substring(from, to - from);
	}

	/// <summary>
	/// .NET Framework 4.8 has no string.Split(string, StringSplitOptions).
	/// </summary>
	public static string[] Split(this string text, string separator, StringSplitOptions options)
	{
		return text.Split(new[] { separator }, options);
	}
}
