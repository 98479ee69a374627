/*
 * MemoryPack-serializable fire field spawn message whose only addition is an expiration time, sent
 * as a plain float.
 */
using MemoryPack;
using OmniBonk.Common.Models;

namespace OmniBonk.Common.Messages
{
    [MemoryPackable]
    public partial class SpawnedFireFieldProjectile : AbstractSpawnedProjectile
    {
        public float ExpirationTime { get; set; }
    }
}
