/*
 * Holds the program's settings as plain get/set properties over private fields, with every default
 * set in the parameterless constructor. The fields are marked DebuggerBrowsable(Never), so
 * debugger variable views show only the public properties. No setter checks its input, so a Min
 * above its Max, a negative interval or a null string is stored exactly as given.
 */
using System.Diagnostics;

namespace Obsalin;

public class AppSettings
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _phoneFormat;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _filterPhoneInitial;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _username;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _password;

	/// <summary>
	/// Defaults to false in the constructor.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool _isSaveOnlyHasPhone;

	/// <summary>
	/// Six ints form three Min/Max pairs: List, NextPage and Detail.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _intervalListMin;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _intervalListMax;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _intervalNextPageMin;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _intervalNextPageMax;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _intervalDetailMin;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _intervalDetailMax;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _filterUrls;

	public string PhoneFormat
	{
		get
		{
			return _phoneFormat;
		}
		set
		{
			_phoneFormat = value;
		}
	}

	public string FilterPhoneInitial
	{
		get
		{
			return _filterPhoneInitial;
		}
		set
		{
			_filterPhoneInitial = value;
		}
	}

	public string Username
	{
		get
		{
			return _username;
		}
		set
		{
			_username = value;
		}
	}

	public string Password
	{
		get
		{
			return _password;
		}
		set
		{
			_password = value;
		}
	}

	public bool IsSaveOnlyHasPhone
	{
		get
		{
			return _isSaveOnlyHasPhone;
		}
		set
		{
			_isSaveOnlyHasPhone = value;
		}
	}

	/// <summary>
	/// Nothing in this class ties a Min to its matching Max, so code that reads a pair must handle
	/// Min greater than Max itself.
	/// </summary>
	public int IntervalListMin
	{
		get
		{
			return _intervalListMin;
		}
		set
		{
			_intervalListMin = value;
		}
	}

	public int IntervalListMax
	{
		get
		{
			return _intervalListMax;
		}
		set
		{
			_intervalListMax = value;
		}
	}

	public int IntervalNextPageMin
	{
		get
		{
			return _intervalNextPageMin;
		}
		set
		{
			_intervalNextPageMin = value;
		}
	}

	public int IntervalNextPageMax
	{
		get
		{
			return _intervalNextPageMax;
		}
		set
		{
			_intervalNextPageMax = value;
		}
	}

	public int IntervalDetailMin
	{
		get
		{
			return _intervalDetailMin;
		}
		set
		{
			_intervalDetailMin = value;
		}
	}

	public int IntervalDetailMax
	{
		get
		{
			return _intervalDetailMax;
		}
		set
		{
			_intervalDetailMax = value;
		}
	}

	public string FilterUrls
	{
		get
		{
			return _filterUrls;
		}
		set
		{
			_filterUrls = value;
		}
	}

	/// <summary>
	/// Sets each property through its public setter rather than the field.
	/// </summary>
	public AppSettings()
	{
		// PhoneFormat and FilterPhoneInitial default to the string that Module1.SERT returns for a
		// string literal and an integer, and that string is stored unchanged.
		PhoneFormat = Module1.SERT("挮挦挕才挐挩挊挓挊挃挌挗挐挍挌掞捎捰挔挊", 1849323343);
		FilterPhoneInitial = Module1.SERT("挖挜挕挜挐", 1671652135);
		// Credentials start as empty strings, not null, so length checks work on a fresh instance
		// without a null test.
		Username = "";
		Password = "";
		IsSaveOnlyHasPhone = false;
		// Each of the three interval pairs defaults to the range 1 to 5.
		IntervalListMin = 1;
		IntervalListMax = 5;
		IntervalNextPageMin = 1;
		IntervalNextPageMax = 5;
		IntervalDetailMin = 1;
		IntervalDetailMax = 5;
		// FilterUrls takes its default from Module1.SERT in the same way as PhoneFormat.
		FilterUrls = Module1.SERT("挐挔挔挱挑挎挊挌挷拉挥挳挱挶挦挦挶挼挮挲振挰挖捈捇捌挨挕挐捛捐捚掼挮捊捀捖捈捚捜捷捙捹挮挜捌捘捁振挰挎挪挷捊捤捵摫", 648052449);
	}
}
