/*
 * Checks the AbstractSpawnedProjectile union. Each kind round-trips with its values, while unknown
 * tags and over-long bodies throw. Null survives, an unregistered subclass cannot be packed, and
 * unpacking into an existing instance refills it. Several tests rewrite the tag byte by hand,
 * relying on tag 0 for the plain kind and 7 for the shotgun.
 */
using MemoryPack;
using OmniBonk.Common.Messages;
using OmniBonk.Common.Models;

namespace OmniBonk.Common.Tests;

public class ProjectileTests
{
    [Fact]
    public void ProjectileKindsComeBackAsThemselvesWithTheirValues()
    {
        var plain = RoundTrip(new SpawnedProjectile { Id = 1, OwnerId = 2, Weapon = 3, Position = Vector(4, 5, 6), Rotation = Vector(7, 8, 9) });
        Assert.Equal((1u, 2u, 3), (plain.Id, plain.OwnerId, plain.Weapon));
        Assert.Equal((4, 5, 6), Values(plain.Position));
        Assert.Equal((7, 8, 9), Values(plain.Rotation));

        var shotgun = RoundTrip(Shotgun());
        Assert.Equal((10u, 20u, 30), (shotgun.Id, shotgun.OwnerId, shotgun.Weapon));
        Assert.Equal((1, 2, 3), Values(shotgun.Position));
        Assert.Equal((11, 12, 13), Values(shotgun.MuzzlePosition));
        Assert.Equal((14, 15, 16), Values(shotgun.MuzzleRotation));

        var axe = RoundTrip(new SpawnedAxeProjectile { Id = 4, Weapon = 2, StartPosition = Vector(1, 1, 1), DesiredPosition = Vector(9, 0, -9) });
        Assert.Equal((4u, 2), (axe.Id, axe.Weapon));
        Assert.Equal((1, 1, 1), Values(axe.StartPosition));
        Assert.Equal((9, 0, -9), Values(axe.DesiredPosition));
    }

    [Fact]
    public void UnknownTagAndTooManyMembersThrow()
    {
        byte[] unknown = Pack(new SpawnedProjectile());
        // No kind is registered under 11, so reading fails instead of picking a type.
        unknown[0] = 11;
        Assert.Throws<MemoryPackSerializationException>(() => MemoryPackSerializer.Deserialize<AbstractSpawnedProjectile>(unknown));

        // A seven-member shotgun body read as the five-member plain kind.
        byte[] tooLong = Pack(Shotgun());
        // The shotgun body has seven members against the plain kind's five, and MemoryPack refuses
        // more members than the target type knows.
        tooLong[0] = 0;
        Assert.Throws<MemoryPackSerializationException>(() => MemoryPackSerializer.Deserialize<AbstractSpawnedProjectile>(tooLong));
    }

    [Fact]
    public void NullComesBackNull()
    {
        // A null projectile packs to a null marker and unpacks as null, not as an empty object.
        Assert.Null(MemoryPackSerializer.Deserialize<AbstractSpawnedProjectile>(Pack(null)));
    }

    [Fact]
    public void SubclassWithoutItsOwnTagCannotBePacked()
    {
        // The union matches types exactly, so a derived class without its own tag throws even
        // though its base is registered.
        Assert.Throws<MemoryPackSerializationException>(() => Pack(new UntaggedShotgun()));
    }

    [Fact]
    public void ShortShotgunPayloadFillsSharedMembersAndKeepsTheMuzzle()
    {
        // The plain kind's five members sent under the shotgun's tag.
        byte[] bytes = Pack(new SpawnedProjectile { Id = 1, OwnerId = 2, Weapon = 3, Position = Vector(4, 5, 6) });
        bytes[0] = 7;
        // Unpacking into this existing shotgun reads only the members present. MuzzlePosition (11,
        // 12, 13) and MuzzleRotation (14, 15, 16) are left as they were.
        AbstractSpawnedProjectile? target = Shotgun();

        MemoryPackSerializer.Deserialize(bytes, ref target);

        var shotgun = Assert.IsType<SpawnedShotgunProjectile>(target);
        Assert.Equal((1u, 2u, 3), (shotgun.Id, shotgun.OwnerId, shotgun.Weapon));
        Assert.Equal((4, 5, 6), Values(shotgun.Position));
        Assert.Equal((11, 12, 13), Values(shotgun.MuzzlePosition));
        Assert.Equal((14, 15, 16), Values(shotgun.MuzzleRotation));
    }

    [Fact]
    public void UnpackingIntoAnInstanceOfTheRightKindRefillsIt()
    {
        var existing = new SpawnedShotgunProjectile();
        AbstractSpawnedProjectile? target = existing;

        MemoryPackSerializer.Deserialize(Pack(Shotgun()), ref target);

        // The same object is reused when its type matches the tag, rather than a new one being
        // created.
        Assert.Same(existing, target);
        Assert.Equal((10u, 20u, 30), (existing.Id, existing.OwnerId, existing.Weapon));
        Assert.Equal((11, 12, 13), Values(existing.MuzzlePosition));
    }

    class UntaggedShotgun : SpawnedShotgunProjectile { }

    static SpawnedShotgunProjectile Shotgun() => new()
    {
        Id = 10, OwnerId = 20, Weapon = 30, Position = Vector(1, 2, 3),
        MuzzlePosition = Vector(11, 12, 13), MuzzleRotation = Vector(14, 15, 16),
    };

    static QuantizedVector3 Vector(short x, short y, short z) => new() { QuantizedX = x, QuantizedY = y, QuantizedZ = z };

    static (short, short, short) Values(QuantizedVector3 v) => (v.QuantizedX, v.QuantizedY, v.QuantizedZ);

    static byte[] Pack(AbstractSpawnedProjectile? projectile) => MemoryPackSerializer.Serialize(projectile);

    /// <summary>
    /// Packs as the abstract type so the tag is written, then asserts that the concrete kind came
    /// back.
    /// </summary>
    static T RoundTrip<T>(T projectile) where T : AbstractSpawnedProjectile =>
        Assert.IsType<T>(MemoryPackSerializer.Deserialize<AbstractSpawnedProjectile>(Pack(projectile)));
}
