using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin;

public static class App
{
	/// <summary>
	/// The open forms that take translated captions.
	/// </summary>
	public static List<Form> TranslateForms { get; } = new List<Form>();

	public static void Debug(string text, string tag)
	{
		Console.WriteLine("[" + tag + "] " + text);
	}
}
