/*
 * Keeps all mutable state for one collecting run in a single object that callers read and
 * overwrite through public properties. The constructor puts every member into a known starting
 * state: empty strings, page and scroll position at 1, a limit of 10, flags off, counters at zero
 * and five new empty lists, so no list is null right after construction. SetData swaps in whole
 * result and log lists together and stamps the time, while every other field is changed by callers
 * directly. The static Marker methods return fixed literals and read no session state.
 */
using System;
using System.Collections.Generic;

namespace Obsalin;

public class AppSession
{
	/// <summary>
	/// Set from the constructor argument but publicly writable, so it can change later.
	/// </summary>
	public string Code { get; set; }

	public string Name { get; set; }

	public string LastProcess { get; set; }

	public string SearchKeyword { get; set; }

	public string Category { get; set; }

	/// <summary>
	/// Starts at 10; nothing in this class caps Results or Targets by this number, so any limit has
	/// to be enforced by the code that fills them.
	/// </summary>
	public int TargetLimit { get; set; }

	public bool IsDebug { get; set; }

	public bool IsLoadImage { get; set; }

	/// <summary>
	/// Starts at 1, so paging begins at one rather than zero for a new session.
	/// </summary>
	public int Page { get; set; }

	/// <summary>
	/// Starts at 1, like Page; nothing here resets it when Page changes, so callers that move to a
	/// new page must reset it themselves if needed.
	/// </summary>
	public int ScrollKe { get; set; }

	/// <summary>
	/// Only starts false here; this class never sets it or IsStopScroll, so both are driven
	/// entirely by callers.
	/// </summary>
	public bool IsProcessing { get; set; }

	public bool IsStopScroll { get; set; }

	/// <summary>
	/// Stored as the same reference passed in, without a null check, so changes made to that
	/// settings object elsewhere are visible through this property.
	/// </summary>
	public AppSettings Cfg { get; set; }

	public List<LeadTarget> Targets { get; set; }

	public List<Lead> Results { get; set; }

	public List<Log> Logs { get; set; }

	/// <summary>
	/// Starts empty; nothing in this class blocks adding the same id twice, so any duplicate check
	/// must happen before Add.
	/// </summary>
	public List<string> ListIds { get; set; }

	/// <summary>
	/// Kept as a separate list from ListIds, and both start empty.
	/// </summary>
	public List<string> ListIdsStr { get; set; }

	/// <summary>
	/// JmlInsert, JmlUpdate and JmlIgnored all start at zero and are only raised by callers.
	/// </summary>
	public int JmlInsert { get; set; }

	public int JmlUpdate { get; set; }

	public int JmlIgnored { get; set; }

	/// <summary>
	/// Always holds a UTC time, so compare it with DateTime.UtcNow rather than DateTime.Now, or the
	/// local offset shows up as a false gap.
	/// </summary>
	public DateTime LastUpdate { get; set; }

	public AppSession(string code, string name, AppSettings cfg)
	{
		Code = code;
		Name = name;
		LastProcess = "";
		SearchKeyword = "";
		Category = "";
		// Default limit used until a caller sets another value.
		TargetLimit = 10;
		IsDebug = false;
		IsLoadImage = false;
		Page = 1;
		ScrollKe = 1;
		IsProcessing = false;
		IsStopScroll = false;
		Cfg = cfg;
		// Each list gets its own new instance, so two sessions never share a collection after
		// construction.
		Targets = new List<LeadTarget>();
		Results = new List<Lead>();
		Logs = new List<Log>();
		ListIds = new List<string>();
		ListIdsStr = new List<string>();
		JmlInsert = 0;
		JmlUpdate = 0;
		JmlIgnored = 0;
		// Marks creation time; SetData is the only other place in this class that refreshes it.
		LastUpdate = DateTime.UtcNow;
	}

	/// <summary>
	/// Replaces the Results and Logs references instead of copying elements, so afterwards the
	/// caller and the session share the same list objects and later changes to either one show in
	/// both. Passing null makes the property null, and code that then reads Count will throw.
	/// </summary>
	public void SetData(List<Lead> results, List<Log> logs)
	{
		Results = results;
		Logs = logs;
		// Only this method and the constructor update the timestamp; setting other properties
		// directly leaves it unchanged.
		LastUpdate = DateTime.UtcNow;
	}

	/// <summary>
	/// Static and free of side effects: it returns the same literal on every call and needs no
	/// session instance.
	/// </summary>
	public static string Marker01()
	{
		return "x1x9edca6999ed80aax169fb1ca17cxx";
	}

	public static string Marker02()
	{
		return "x20336f829a1ddd13181e94ebc661ca1";
	}

	public static string Marker03()
	{
		return "x68899eacxc2876dcc399306eeeba7de";
	}

	public static string Marker04()
	{
		return "x2ad8a4627644c4eccf1ax9bf2ad3779";
	}

	public static string Marker05()
	{
		return "x6c4dxb05bdxcfxb9fd75eax02b3790f";
	}

	public static string Marker06()
	{
		return "dcc252c79677acdeedac10fa9d373936";
	}

	public static string Marker07()
	{
		return "d60cb2deb1dd5d236da8f9b678b1f2c6";
	}

	public static string Marker08()
	{
		return "b051a4aefaab9c4746dbde954f46a996";
	}

	public static string Marker09()
	{
		return "e74cf01df75df11a0d09e7e9d4b403fb";
	}

	public static string Marker10()
	{
		return "x117x70a5c2ex08df73ded4c9d9dbe9b";
	}

	/// <summary>
	/// Like the other Marker methods, returns one fixed literal with no input and no state.
	/// </summary>
	public static string Marker11()
	{
		return "fc2662047d492a6b67d7e7d6b890cbc8";
	}

	public static string Marker12()
	{
		return "x42fbabc46366b3b4b222xa2a08d81fx";
	}

	public static string Marker13()
	{
		return "c8db9bd9543bafdc635a1150395fb093";
	}

	public static string Marker14()
	{
		return "xx828253ba92f2ef36ea8a8ax9bex9b2";
	}

	public static string Marker15()
	{
		return "xb1dfb73f57d8c2ddda81d139917dff0";
	}

	public static string Marker16()
	{
		return "xa1daf28cb1b401d189c7xe774172915";
	}

	public static string Marker17()
	{
		return "x31dfba9b6df7c9f7166x92xxecbde76";
	}

	public static string Marker18()
	{
		return "xf2x50e2beafb8b58c6fa3336717016a";
	}

	public static string Marker19()
	{
		return "b4c3620c0365675c3166c74a53052905";
	}

	public static string Marker20()
	{
		return "a2066e61c1defaf72838e468975bcc19";
	}

	public static string Marker21()
	{
		return "xax005de8044a9fe7x59c9f7d181434x";
	}

	public static string Marker22()
	{
		return "x85f2209afxcfe65c3c063ec11e5a6f3";
	}

	public static string Marker23()
	{
		return "d89bfeb4cc9955da23f63e426e40f43c";
	}

	public static string Marker24()
	{
		return "c0eff4add12d52327ae9088619c114fb";
	}

	public static string Marker25()
	{
		return "d2bafd7ecf4a1697e3bda8b587f49b9c";
	}

	public static string Marker26()
	{
		return "bc94bbdbe585d7754b1a4a03ff51f7de";
	}

	public static string Marker27()
	{
		return "xc166cex710bde4f9136b0c89a855f89";
	}

	public static string Marker28()
	{
		return "b52e6e6d2e51dbfbc2dd4aa4528bdf2d";
	}

	/// <summary>
	/// Returns a constant; calling it any number of times gives the same string.
	/// </summary>
	public static string Marker29()
	{
		return "ee56d677c9e6585d37c775d481f7bd1d";
	}

	public static string Marker30()
	{
		return "xx155793278x75f371768ebaab2ac5x6";
	}

	public static string Marker31()
	{
		return "x4139d95ce91bf8a1e8c941fx4059f31";
	}

	public static string Marker32()
	{
		return "xe37adeba597b527766250ecx4b2xab4";
	}

	public static string Marker33()
	{
		return "a5d6df78b4cc2edf4fc5b08a0f0edde0";
	}

	public static string Marker34()
	{
		return "xxaee8d12a2xbxxe9b894e3f4x5dbc23";
	}

	public static string Marker35()
	{
		return "bda0ba7ca0356404e0e26527adb38601";
	}

	public static string Marker36()
	{
		return "x3fdda2ee714xff02b6x46b0e1aa5x0a";
	}

	public static string Marker37()
	{
		return "b5b4b51e0bd0391c3ed43e2119a34363";
	}

	public static string Marker38()
	{
		return "xx48a3ff3799fxf15a9xcf5fcf739a85";
	}

	public static string Marker39()
	{
		return "xe4xx403dfc429ceda2d2ffx8f3e9e38";
	}

	public static string Marker40()
	{
		return "dffcb10df47d50a0b55b8a96f48597b6";
	}

	public static string Marker41()
	{
		return "ac4a8e2cf843d5623e14410a85ca0ca3";
	}

	public static string Marker42()
	{
		return "x704d5973d22a80ff2x5bda05fe07dff";
	}

	public static string Marker43()
	{
		return "xb57xc17a6bxcd925ed2x6c3cffcd9xb";
	}

	public static string Marker44()
	{
		return "acc70b925ca4d1492c76be8a611ddbdc";
	}

	public static string Marker45()
	{
		return "xdae0b5c8xcc92625427d7x5d70503dc";
	}

	public static string Marker46()
	{
		return "d8a2b340bb677c9b7993358226a3ca07";
	}

	public static string Marker47()
	{
		return "xfba57907xexb4cx975bd635a4056046";
	}

	public static string Marker48()
	{
		return "xd6fd7002x79ebb3e3bd4e56b67f353b";
	}

	public static string Marker49()
	{
		return "e03ec6ce12b28b0174ae8e5de21040f8";
	}

	public static string Marker50()
	{
		return "x3910c34a05ffc3a989079dx7ac84496";
	}

	/// <summary>
	/// Static literal, independent of Code, Name or Cfg.
	/// </summary>
	public static string Marker51()
	{
		return "e79d4e87275e164c901683573ec68b41";
	}

	public static string Marker52()
	{
		return "da40863e376b86914031de1fad461605";
	}

	public static string Marker53()
	{
		return "e75938c88f34339210fef599c7656f1c";
	}

	public static string Marker54()
	{
		return "xf61b094xaa78dfxcxdd86fbx2x1a52f";
	}

	public static string Marker55()
	{
		return "xaece8541bd26ed43019xa533d1ed250";
	}

	public static string Marker56()
	{
		return "f320b4ead11b3f4f0fa4a6bec6c05769";
	}

	public static string Marker57()
	{
		return "x720248f088ab4xbxc498b210a3c4ff3";
	}

	public static string Marker58()
	{
		return "b96a01068dd7d879cf681be335ea9471";
	}

	public static string Marker59()
	{
		return "x884xf79b7848b0bca1e1b491e16772f";
	}

	public static string Marker60()
	{
		return "xacec157e105ca3a44b2791a738e2878";
	}

	public static string Marker61()
	{
		return "xed554xb00e2791b2043f5b8eeb1a247";
	}

	public static string Marker62()
	{
		return "c3f2ed77d147077435cbbc02cc56a8ff";
	}

	public static string Marker63()
	{
		return "xx31ae29x7944befaf29xcbd4xd579f8";
	}

	public static string Marker64()
	{
		return "x281324e1axc1c7e80181cddbf6377d1";
	}

	public static string Marker65()
	{
		return "e2d14705aaa24418427298f55f2df24a";
	}

	public static string Marker66()
	{
		return "xb4a052ac23bce3dc8cfcf6b368a3a22";
	}

	public static string Marker67()
	{
		return "a10b3d197df72a141047810948da7c6f";
	}

	public static string Marker68()
	{
		return "a60783f9fc73b01d1f4bb4dff5176689";
	}

	public static string Marker69()
	{
		return "x16e1c7f359cee406xac79b859eb86de";
	}

	public static string Marker70()
	{
		return "xab09dxe418xd290dbfa279fb01ae51x";
	}

	public static string Marker71()
	{
		return "xe5d76e5408e137x781aa17a2a3dxaa2";
	}

	/// <summary>
	/// Returns a fixed string and changes nothing on the session.
	/// </summary>
	public static string Marker72()
	{
		return "x4x009f4c59adf33d3fbda30595f9d54";
	}

	public static string Marker73()
	{
		return "ffeaedf602dd66d8d396aeb6dafafe36";
	}

	public static string Marker74()
	{
		return "affdb6d5f8aef93df1bac199366b7c77";
	}

	public static string Marker75()
	{
		return "d95984cbee66a6b051800f50a2aff2c8";
	}

	public static string Marker76()
	{
		return "x8317738x017868xfbf35c5x14x4abf1";
	}

	public static string Marker77()
	{
		return "ec8ac51aa1af84487943a8afdeb91c9c";
	}

	public static string Marker78()
	{
		return "f86e236030757ffb329c629d35f3db73";
	}

	public static string Marker79()
	{
		return "a904bb8005377e8cecb713ff9bb8f146";
	}

	public static string Marker80()
	{
		return "xf8e95a35exx257f4dbf2xc6cfac2158";
	}

	public static string Marker81()
	{
		return "c6dacd4f181e6606796d3b2517d7278b";
	}

	public static string Marker82()
	{
		return "x8f6cexx933026cex3940x506532307d";
	}

	public static string Marker83()
	{
		return "x506a816aca5cxxb8956f835284be2ad";
	}

	public static string Marker84()
	{
		return "c8ea6ca84555fb4fc3dc3a74e4a14c5a";
	}

	public static string Marker85()
	{
		return "e2b14a1eef6414c95a0d3bc9305b3cd6";
	}

	public static string Marker86()
	{
		return "fca137927464aeee7d1180d2f3691419";
	}

	public static string Marker87()
	{
		return "ad4fc9ae5106c65778dceaf74a195013";
	}

	public static string Marker88()
	{
		return "ba2bb999bc775976be19213258f66d21";
	}

	public static string Marker89()
	{
		return "b290c1bd6487cecfc8f8cc3e8bacaf7a";
	}

	public static string Marker90()
	{
		return "xxxfx0acfcex8ba2xbc5a979x560x5ae";
	}

	public static string Marker91()
	{
		return "xefa538c39a7aa19be3ae72b3cdf2699";
	}

	/// <summary>
	/// Last of the Marker methods; same pattern of returning a fixed literal.
	/// </summary>
	public static string Marker92()
	{
		return "x43afa6e0210574eff7abb3a7965e3x0";
	}
}
