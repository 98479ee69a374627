/*
 * Packs many enemy hits into one MemoryPack network message as parallel per-hit lists, with
 * attacker IDs and damage-source strings stored once in shared tables and referenced by byte
 * index. Clear empties every list, leaving a zero-hit batch. IsWellFormed checks that the list
 * lengths agree and that the indexes are in range before anything reads the data.
 */
using MemoryPack;
using System.Collections.Generic;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class EnemyDamagedBatch : IGameNetworkMessage
{
    // Parallel arrays (SoA), one entry per hit.
    // AttackerIndices and SourceIndices are indexes into AttackerIds and DamageSources.
    public List<string> DamageSources { get; set; } = [];
    public List<uint>   AttackerIds   { get; set; } = [];
    /// <summary>
    /// EnemyIds holds one entry per hit, and its count sets the hit count n for every per-hit list.
    /// </summary>
    public List<uint>   EnemyIds      { get; set; } = [];

    /// <summary>
    /// These are byte indexes, so only the first 256 entries of each shared table can be
    /// referenced.
    /// </summary>
    public List<byte>  AttackerIndices { get; set; } = [];
    public List<byte>  SourceIndices   { get; set; } = [];
    public List<float> Damages         { get; set; } = [];
    public List<int>   DamagesBlockedByArmor { get; set; } = [];
    public List<float> ProcCoefficients{ get; set; } = [];
    public List<float> Knockbacks      { get; set; } = [];
    public List<byte>  DamageEffects   { get; set; } = [];
    public List<byte>  DamageElements  { get; set; } = [];
    public List<int>   DamageFlags     { get; set; } = [];
    public List<bool>  DamageIsCrits   { get; set; } = [];

    public void Clear()
    {
        DamageSources.Clear();
        AttackerIds.Clear();
        EnemyIds.Clear();
        
        AttackerIndices.Clear();
        SourceIndices.Clear();
        Damages.Clear();
        DamagesBlockedByArmor.Clear();
        ProcCoefficients.Clear();
        Knockbacks.Clear();
        DamageEffects.Clear();
        DamageElements.Clear();
        DamageFlags.Clear();
        DamageIsCrits.Clear();
    }

    public bool IsWellFormed()
    {
        // A null EnemyIds becomes -1 and fails the check. An empty batch (n = 0) passes when every
        // per-hit list is also empty.
        int n = EnemyIds?.Count ?? -1;
        if (n < 0 || DamageSources == null || AttackerIds == null
            || AttackerIndices?.Count != n
            || SourceIndices?.Count   != n
            || Damages?.Count         != n
            || DamagesBlockedByArmor?.Count != n
            || ProcCoefficients?.Count != n
            || Knockbacks?.Count      != n
            || DamageEffects?.Count   != n
            || DamageElements?.Count  != n
            || DamageFlags?.Count     != n
            || DamageIsCrits?.Count   != n)
            return false;

        // reject indices pointing past the shared tables
        for (int i = 0; i < n; i++)
            if (AttackerIndices[i] >= AttackerIds.Count || SourceIndices[i] >= DamageSources.Count)
                return false;

        // For example, with 2 AttackerIds only the attacker indexes 0 and 1 pass.
        return true;
    }
}
