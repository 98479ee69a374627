/*
 * MemoryPack-serializable game network message reporting where a mine exploded and at what scale.
 */
using MemoryPack;
using OmniBonk.Common.Models;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable(GenerateType.Object)]
public partial class MineExploded : IGameNetworkMessage
{
    /// <summary>
    /// Starts as a fresh instance rather than left unset.
    /// </summary>
    public QuantizedVector3 Position { get; set; } = new QuantizedVector3();
    public float Scale { get; set; }
}
