/*
 * MemoryPack-serializable spawn message for the CringeSword projectile that carries the moving
 * part's quantized position and a quantized four-component rotation.
 */
using MemoryPack;
using OmniBonk.Common.Models;

namespace OmniBonk.Common.Messages
{
    [MemoryPackable]
    public partial class SpawnedCringeSwordProjectile : AbstractSpawnedProjectile
    {
        public QuantizedVector3 MovingProjectilePosition { get; set; } = new QuantizedVector3();
        public QuantizedVector4 MovingProjectileRotation { get; set; } = new QuantizedVector4();
    }
}
