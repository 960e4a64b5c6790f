/*
 * Starts by showing the settings dialog modally for a session with default settings.
 */
using System;

namespace Obsalin;

internal static class Program
{
	[STAThread]
	private static void Main()
	{
		new FrmPrimelocationComSetting(new AppSession("", "", new AppSettings())).ShowDialog();
	}
}
