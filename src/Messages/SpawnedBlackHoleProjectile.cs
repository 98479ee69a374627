/*
 * MemoryPack-serializable spawn message for a black hole projectile that carries quantized start
 * and desired positions, plus the starting scale, on top of the base fields.
 */
using MemoryPack;
using OmniBonk.Common.Models;

namespace OmniBonk.Common.Messages
{
    [MemoryPackable]
    public partial class SpawnedBlackHoleProjectile : AbstractSpawnedProjectile
    {
        public QuantizedVector3 StartPosition { get; set; } = new QuantizedVector3();
        public QuantizedVector3 DesiredPosition { get; set; } = new QuantizedVector3();
        public QuantizedVector3 StartScaleSize { get; set; } = new QuantizedVector3();
    }
}
