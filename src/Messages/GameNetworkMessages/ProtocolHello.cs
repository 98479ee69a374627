/*
 * MemoryPack-serializable greeting message carrying connection id, protocol version and mod
 * version.
 */
using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable(GenerateType.Object)]
public partial class ProtocolHello : IGameNetworkMessage
{
    public uint ConnectionId { get; set; }
    public int ProtocolVersion { get; set; }
    /// <summary>
    /// No initializer, so this is null unless assigned.
    /// </summary>
    public string ModVersion { get; set; }
}
