/*
 * Checks the IGameNetworkMessage union as a whole and a few message bodies. Every registered kind
 * must pack and unpack behind its own tag. Flags, dictionaries and null strings must survive a
 * round trip, and a full player snapshot must come back field by field.
 */
using System.Reflection;
using MemoryPack;
using OmniBonk.Common.Messages;
using OmniBonk.Common.Messages.GameNetworkMessages;
using OmniBonk.Common.Models;

namespace OmniBonk.Common.Tests;

public class GameMessageTests
{
    [Fact]
    public void EveryMessageKindComesBackAsItselfBehindItsTag()
    {
        var union = typeof(IGameNetworkMessage).GetCustomAttributes<MemoryPackUnionAttribute>().ToList();
        // Pins the count of registered kinds; adding or removing a MemoryPackUnion entry must
        // update this number.
        Assert.Equal(91, union.Count);

        foreach (var kind in union)
        {
            // Each kind is built through its parameterless constructor, so every registered type
            // needs one, and its first serialized byte must equal its tag.
            var message = (IGameNetworkMessage)Activator.CreateInstance(kind.Type)!;
            byte[] bytes = MemoryPackSerializer.Serialize(message);

            Assert.Equal(kind.Tag, bytes[0]);
            Assert.IsType(kind.Type, MemoryPackSerializer.Deserialize<IGameNetworkMessage>(bytes));
        }
    }

    [Fact]
    public void MessagesKeepTheirValues()
    {
        var settings = RoundTrip(new LobbySettings { EndlessEnabled = true, ShrineDuoBoost = true });
        // Only the two flags that were set come back true; the others keep their default false.
        Assert.Equal((false, true, false, false, false, true),
            (settings.NoProjectileCap, settings.EndlessEnabled, settings.SharedExperience,
             settings.NoEnemyCap, settings.SkipChestAnimation, settings.ShrineDuoBoost));

        var digest = RoundTrip(new StateDigest
        {
            Sequence = 9, TrackedEnemies = 3, PlayerLevel = 4,
            InteractablesUsed = new() { ["shrine"] = 2, ["chest"] = 1 },
        });
        Assert.Equal((9u, 3, 4), (digest.Sequence, digest.TrackedEnemies, digest.PlayerLevel));
        Assert.Equal(new Dictionary<string, int> { ["shrine"] = 2, ["chest"] = 1 }, digest.InteractablesUsed);

        var roster = RoundTrip(new LobbyRoster
        {
            Entries = [new() { ConnectionId = 1, Name = "Host" }, new() { ConnectionId = 2, Name = null }],
        });
        // A null Name stays null rather than becoming empty.
        Assert.Equal([(1u, "Host"), (2u, null)], roster.Entries.Select(e => (e.ConnectionId, e.Name)));
    }

    [Fact]
    public void PlayerSnapshotComesBackWhole()
    {
        var player = new Player
        {
            ConnectionId = 5, IsHost = true, Character = 2, Skin = "red", Name = "Bonk",
            Position = new QuantizedVector3 { QuantizedX = 1, QuantizedY = -2, QuantizedZ = 3 },
            Hp = 40, MaxHp = 120, Shield = 10, MaxShield = 20, Hat = 7,
            Inventory = new InventoryInfo
            {
                WeaponInfos = [new WeaponInfo { EWeapon = 3, Level = 2 }, new WeaponInfo { EWeapon = 8, Level = 1 }],
                TomeInfos = [new TomeInfo { ETome = 4, Level = 5 }],
            },
        };

        // Player is packed as its own type, not through the union, so these bytes carry no tag.
        var copy = MemoryPackSerializer.Deserialize<Player>(MemoryPackSerializer.Serialize(player))!;

        Assert.Equal((5u, true, 2u, "red", "Bonk"), (copy.ConnectionId, copy.IsHost, copy.Character, copy.Skin, copy.Name));
        Assert.Equal((1, -2, 3), (copy.Position.QuantizedX, copy.Position.QuantizedY, copy.Position.QuantizedZ));
        Assert.Equal((40u, 120u, 10u, 20u, 7u), (copy.Hp, copy.MaxHp, copy.Shield, copy.MaxShield, copy.Hat));
        Assert.Equal([(3u, 2u), (8u, 1u)], copy.Inventory.WeaponInfos.Select(w => (w.EWeapon, w.Level)));
        Assert.Equal([(4u, 5u)], copy.Inventory.TomeInfos.Select(t => (t.ETome, t.Level)));
    }

    /// <summary>
    /// Packs through the interface so the union tag is written, then checks that the concrete type
    /// came back and returns it typed for field checks.
    /// </summary>
    static T RoundTrip<T>(T message) where T : IGameNetworkMessage =>
        Assert.IsType<T>(MemoryPackSerializer.Deserialize<IGameNetworkMessage>(MemoryPackSerializer.Serialize<IGameNetworkMessage>(message)));
}
