/*
 * MemoryPack-serializable message reporting a shrine's charger count and speed multiplier.
 */
using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable(GenerateType.Object)]
public partial class ShrineChargersChanged : IGameNetworkMessage
{
    public uint ShrineNetplayId { get; set; }
    /// <summary>
    /// A byte holds counts from 0 to 255.
    /// </summary>
    public byte ChargerCount { get; set; }
    public float SpeedMultiplier { get; set; }
}
