/*
 * MemoryPack-serializable spawn message for an axe projectile that adds quantized start and
 * desired positions to the base spawn message.
 */
using MemoryPack;
using OmniBonk.Common.Models;

namespace OmniBonk.Common.Messages
{
    [MemoryPackable]
    public partial class SpawnedAxeProjectile : AbstractSpawnedProjectile
    {
        public QuantizedVector3 StartPosition { get; set; } = new QuantizedVector3();
        public QuantizedVector3 DesiredPosition { get; set; } = new QuantizedVector3();
    }
}
