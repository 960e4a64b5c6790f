/*
 * Wraps one PrimelocationUserData in a property named data, with no logic.
 */
using System.Diagnostics;

namespace Obsalin;

public class PrimelocationUser
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private PrimelocationUserData _data;

	public PrimelocationUserData data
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
}
