namespace OmniBonk.Common;

public static class Protocol
{
	public const string VersionKey = "omnibonk_protocol";
	public const int Version = 1;
	/// <summary>
	/// Only an exact integer match with Version counts as compatible; null, empty or non-numeric
	/// strings return false.
	/// </summary>
	public static bool IsCompatible(string publishedVersion) =>
		int.TryParse(publishedVersion, out int v) && v == Version;
}
public static class SteamConnectionId
{
	/// <returns><c>0</c> for a zero Steam ID; otherwise lower 32 bits of the Steam ID.</returns>
	public static uint FromSteamId(ulong steamId) => steamId == 0 ? 0 : (uint)(steamId & 0xFFFF_FFFFUL);
}
