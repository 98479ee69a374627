/*
 * MemoryPack-serializable game network message carrying one owner's changed stat values.
 */
using System.Collections.Generic;
using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable(GenerateType.Object)]
public partial class PlayerStatsChanged : IGameNetworkMessage
{
    public uint OwnerId { get; set; }
    /// <summary>
    /// Int keys map to float values; starts empty instead of null.
    /// </summary>
    public Dictionary<int, float> Stats { get; set; } = new();
}
