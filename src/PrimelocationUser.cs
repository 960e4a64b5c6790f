using System.Diagnostics;

namespace Obsalin;

public class PrimelocationUser
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private PrimelocationUser _data;

	public PrimelocationUser data
	{
		get
		{
			return _data;
		}
		set
		{
			_data = value;
		}
	}

	public PrimelocationUser()
	{
	}
}
