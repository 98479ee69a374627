/*
 * Enums naming the network transport and whether this side hosts or joins.
 */
namespace OmniBonk.Common;

public enum NetworkModeType
{
	Steam,
}

public enum Role
{
	Host,
	Client,
}
