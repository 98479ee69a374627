using MemoryPack;
using System.Collections.Generic;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class EnemyHitEffects : IGameNetworkMessage
{
    // Bits for Flags, combinable, e.g. WEAPON_PREFAB | USE_SFX
    public const byte WEAPON_PREFAB = 1;
    public const byte USE_SFX = 2;

    public List<short> Weapons { get; set; } = [];
    public List<byte> Flags { get; set; } = [];
    /// <summary>
    /// Entry i occupies 3*i to 3*i+2; for example, entry 2 uses 6, 7 and 8.
    /// </summary>
    public List<short> Positions { get; set; } = []; // uniform array, 3 values per weapon
    public List<sbyte> Directions { get; set; } = []; // 3 values per weapon, same offset as positions

    public void Clear()
    {
        Weapons.Clear();
        Flags.Clear();
        Positions.Clear();
        Directions.Clear();
    }

    public bool IsWellFormed()
    {
        // Null Weapons maps to -1 and fails; an empty message passes.
        int n = Weapons?.Count ?? -1;
        return n >= 0
            && Flags?.Count == n
            && Positions?.Count == n * 3
            && Directions?.Count == n * 3;
    }
}
