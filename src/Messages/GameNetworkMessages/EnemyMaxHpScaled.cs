/*
 * MemoryPack network message carrying one uint Id and a float Hp.
 */
using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class EnemyMaxHpScaled : IGameNetworkMessage
{
    public uint Id { get; set; }
    public float Hp { get; set; }
}
