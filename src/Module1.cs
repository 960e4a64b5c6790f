// Stand-in for the program's string hider: the strings handed to SERT are hidden on purpose and
// stay hidden. SERT returns the text as given and decodes nothing.
public static class Module1
{
	public static string SERT(string text, int key)
	{
		return text;
	}
}
