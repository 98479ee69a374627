/*
 * Defines a MemoryPack-serializable lobby roster message pairing each connection ID with a name.
 */
using System.Collections.Generic;
using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class LobbyRoster: IGameNetworkMessage
{
    public List<LobbyRosterEntry> Entries { get; set; } = new();
}

[MemoryPackable]
public partial class LobbyRosterEntry
{
    public uint ConnectionId { get; set; }
    /// <summary>
    /// Nullable, so an entry may carry no name.
    /// </summary>
    public string? Name { get; set; }
}
