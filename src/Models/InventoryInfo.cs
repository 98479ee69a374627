/*
 * Describes an inventory as collections of weapon and tome entries, each a uint type code with a
 * level, all marked MemoryPackable so they serialize as objects.
 */
using System.Collections.Generic;
using MemoryPack;

namespace OmniBonk.Common.Models;

[MemoryPackable(GenerateType.Object)]
public partial class InventoryInfo
{
    /// <summary>
    /// Starts as an empty list, so a new instance never holds null collections.
    /// </summary>
    public ICollection<WeaponInfo> WeaponInfos { get; set; } = new List<WeaponInfo>();
    public ICollection<TomeInfo> TomeInfos { get; set; } = new List<TomeInfo>();
}

[MemoryPackable(GenerateType.Object)]

public partial class WeaponInfo
{
    public uint EWeapon;
    public uint Level;
}

[MemoryPackable(GenerateType.Object)]
public partial class TomeInfo
{
    public uint ETome;
    public uint Level;
}
