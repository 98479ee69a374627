using MemoryPack;

namespace OmniBonk.Common.Messages
{
    [MemoryPackable]
    public partial class SpawnedHeroSwordProjectile : AbstractSpawnedProjectile
    {
    }
}
