/*
 * Checks the damage batch and hit-effect messages. A filled batch survives a union round trip and
 * passes IsWellFormed. Clear empties every list and leaves the message well formed, and each kind
 * of length or index mismatch is refused.
 */
using MemoryPack;
using OmniBonk.Common.Messages;
using OmniBonk.Common.Messages.GameNetworkMessages;

namespace OmniBonk.Common.Tests;

public class DamageMessageTests
{
    [Fact]
    public void FilledBatchIsWellFormedAfterPackingAndClearEmptiesIt()
    {
        var batch = Assert.IsType<EnemyDamagedBatch>(MemoryPackSerializer.Deserialize<IGameNetworkMessage>(
            MemoryPackSerializer.Serialize<IGameNetworkMessage>(Batch())));

        Assert.True(batch.IsWellFormed());
        Assert.Equal([101u, 102u], batch.EnemyIds);
        Assert.Equal([12.5f, 30f], batch.Damages);
        Assert.Equal([false, true], batch.DamageIsCrits);

        batch.Clear();

        Assert.All(Lists(batch), list => Assert.Empty(list));
        Assert.True(batch.IsWellFormed());
    }

    [Fact]
    public void MalformedBatchIsRefused()
    {
        // Each copy breaks one rule. Knockbacks has one entry for two hits, and AttackerIndices[1]
        // = 2 points past the two-entry AttackerIds. SourceIndices[0] = 1 points past the
        // one-entry DamageSources, and EnemyIds is null.
        var shortList = Batch();
        shortList.Knockbacks.RemoveAt(1);
        var attackerPastTable = Batch();
        attackerPastTable.AttackerIndices[1] = 2;
        var sourcePastTable = Batch();
        sourcePastTable.SourceIndices[0] = 1;
        var noEnemies = Batch();
        noEnemies.EnemyIds = null!;

        Assert.All([shortList, attackerPastTable, sourcePastTable, noEnemies], batch => Assert.False(batch.IsWellFormed()));
    }

    [Fact]
    public void HitEffectsWithThreeValuesPerWeaponAreWellFormedAndClearEmptiesThem()
    {
        // Two weapons with six position and six direction values, three per weapon; removing one
        // position leaves five, which is refused below.
        var effects = HitEffects();
        Assert.True(effects.IsWellFormed());

        effects.Clear();

        Assert.Empty(effects.Weapons);
        Assert.Empty(effects.Flags);
        Assert.Empty(effects.Positions);
        Assert.Empty(effects.Directions);
    }

    [Fact]
    public void MalformedHitEffectsAreRefused()
    {
        var positionsShort = HitEffects();
        positionsShort.Positions.RemoveAt(5);
        var noWeapons = HitEffects();
        noWeapons.Weapons = null!;

        Assert.False(positionsShort.IsWellFormed());
        Assert.False(noWeapons.IsWellFormed());
    }

    /// <summary>
    /// Hit 0 is by attacker 7 and hit 1 by attacker 8, both from the single source Axe.
    /// </summary>
    static EnemyDamagedBatch Batch() => new()
    {
        DamageSources = ["Axe"],
        AttackerIds = [7, 8],
        EnemyIds = [101, 102],
        AttackerIndices = [0, 1],
        SourceIndices = [0, 0],
        Damages = [12.5f, 30f],
        DamagesBlockedByArmor = [0, 4],
        ProcCoefficients = [1f, 0.5f],
        Knockbacks = [0f, 2f],
        DamageEffects = [0, 1],
        DamageElements = [2, 0],
        DamageFlags = [0, 1],
        DamageIsCrits = [false, true],
    };

    /// <summary>
    /// Typed as non-generic IEnumerable so lists of different element types fit one array for
    /// Assert.All. A list added to the batch must also be added here for the Clear check to cover
    /// it.
    /// </summary>
    static System.Collections.IEnumerable[] Lists(EnemyDamagedBatch b) =>
    [
        b.DamageSources, b.AttackerIds, b.EnemyIds, b.AttackerIndices, b.SourceIndices, b.Damages,
        b.DamagesBlockedByArmor, b.ProcCoefficients, b.Knockbacks, b.DamageEffects, b.DamageElements,
        b.DamageFlags, b.DamageIsCrits,
    ];

    static EnemyHitEffects HitEffects() => new()
    {
        Weapons = [3, 9],
        Flags = [EnemyHitEffects.WEAPON_PREFAB, EnemyHitEffects.WEAPON_PREFAB | EnemyHitEffects.USE_SFX],
        Positions = [1, 2, 3, 4, 5, 6],
        Directions = [0, 1, 0, -1, 0, 0],
    };
}
