/*
 * Runs a small command-line check of the shared protocol. It reports whether a peer's protocol
 * string is compatible and which connection id a Steam id maps to. It then packs three sample
 * messages through the IGameNetworkMessage union and unpacks them again. Each message is
 * serialized with the interface as its static type, so its first byte is the union tag.
 * Deserializing as the interface then yields the concrete kind for the switch.
 */
using MemoryPack;
using OmniBonk.Common;
using OmniBonk.Common.Messages;
using OmniBonk.Common.Messages.GameNetworkMessages;
using OmniBonk.Common.Models;

// Usage: dotnet run --project example [protocol version] [steam id]
string peerVersion = args.Length > 0 ? args[0] : Protocol.Version.ToString();
ulong steamId = args.Length > 1 ? ulong.Parse(args[1]) : 76561198000000042UL;

Console.WriteLine($"peer protocol \"{peerVersion}\" compatible: {Protocol.IsCompatible(peerVersion)}");
Console.WriteLine($"steam id {steamId} -> connection id {SteamConnectionId.FromSteamId(steamId)}");

// Both hits share one attacker and one source: AttackerIndices and SourceIndices are 0 into
// single-entry tables. Every per-hit list has two entries, so IsWellFormed reports true after the
// round trip.
var batch = new EnemyDamagedBatch
{
    DamageSources = ["Axe"],
    AttackerIds = [SteamConnectionId.FromSteamId(steamId)],
    EnemyIds = [101, 102],
    AttackerIndices = [0, 0],
    SourceIndices = [0, 0],
    Damages = [12.5f, 30f],
    DamagesBlockedByArmor = [0, 4],
    ProcCoefficients = [1f, 0.5f],
    Knockbacks = [0f, 2f],
    DamageEffects = [0, 1],
    DamageElements = [0, 0],
    DamageFlags = [0, 0],
    DamageIsCrits = [false, true],
};

IGameNetworkMessage[] messages =
[
    new LobbySettings { SharedExperience = true, NoEnemyCap = true },
    batch,
    new SpawnedShotgunProjectile
    {
        Id = 7, OwnerId = 1, Weapon = 3,
        Position = new QuantizedVector3 { QuantizedX = 100, QuantizedY = 20, QuantizedZ = -50 },
        MuzzlePosition = new QuantizedVector3 { QuantizedX = 101, QuantizedY = 21, QuantizedZ = -49 },
    },
];

foreach (var message in messages)
{
    byte[] bytes = MemoryPackSerializer.Serialize(message);
    Console.WriteLine($"{message.GetType().Name}: tag {bytes[0]}, {bytes.Length} bytes");

    // Kinds not matched here are only named and sized above, with no further output.
    switch (MemoryPackSerializer.Deserialize<IGameNetworkMessage>(bytes))
    {
        case LobbySettings s:
            Console.WriteLine($"  shared experience {s.SharedExperience}, no enemy cap {s.NoEnemyCap}, endless {s.EndlessEnabled}");
            break;
        case EnemyDamagedBatch b:
            Console.WriteLine($"  {b.EnemyIds.Count} hits on enemies {string.Join(", ", b.EnemyIds)}, damages {string.Join(", ", b.Damages)}, well formed: {b.IsWellFormed()}");
            break;
        case SpawnedShotgunProjectile p:
            Console.WriteLine($"  projectile {p.Id} of owner {p.OwnerId}, weapon {p.Weapon}, at ({p.Position.QuantizedX}, {p.Position.QuantizedY}, {p.Position.QuantizedZ}), muzzle ({p.MuzzlePosition.QuantizedX}, {p.MuzzlePosition.QuantizedY}, {p.MuzzlePosition.QuantizedZ})");
            break;
    }
}
