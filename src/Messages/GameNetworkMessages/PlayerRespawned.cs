/*
 * MemoryPack-serializable game network message giving a respawned player's owner id and position.
 */
using MemoryPack;
using OmniBonk.Common.Models;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable(GenerateType.Object)]
public partial class PlayerRespawned : IGameNetworkMessage
{
    public uint OwnerId { get; set; }
    public QuantizedVector3 Position { get; set; }
}
