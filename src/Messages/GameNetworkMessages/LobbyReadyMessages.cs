/*
 * Defines MemoryPack-serializable lobby ready messages: one connection's ready toggle, and a
 * snapshot listing each connection's ready flag.
 */
using System.Collections.Generic;
using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class LobbyReadyChanged: IGameNetworkMessage
{
    public uint ConnectionId { get; set; }
    public bool IsReady { get; set; }
}

[MemoryPackable]
public partial class LobbyReadyState: IGameNetworkMessage
{
    /// <summary>
    /// A newly constructed snapshot starts with an empty list, not null.
    /// </summary>
    public List<LobbyReadyEntry> Entries { get; set; } = new();
}

[MemoryPackable]
public partial class LobbyReadyEntry
{
    public uint ConnectionId { get; set; }
    public bool IsReady { get; set; }
}
