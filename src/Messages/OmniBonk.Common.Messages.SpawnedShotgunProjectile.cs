/*
 * Serializes and deserializes the shotgun spawned-projectile message: the five shared projectile
 * members plus MuzzlePosition and MuzzleRotation. Serialize writes an object header with count 7,
 * then Position, the Id/OwnerId/Weapon block, Rotation, MuzzlePosition and MuzzleRotation in that
 * order. Deserialize reads the count back, reads all seven members directly when it is 7, reads
 * only the first memberCount members when it is smaller, and throws when it is larger. The nested
 * formatter is registered from the static constructor and forwards to these static methods. The
 * union formatter in AbstractSpawnedProjectile sends tag 7 here.
 */
namespace OmniBonk.Common.Messages
{
    using MemoryPack;
    using MemoryPack.Internal;
    using OmniBonk.Common.Models;
    using System;
    using System.Buffers;

    [global::MemoryPack.MemoryPackableAttribute(global::MemoryPack.GenerateType.Object)]
    public class SpawnedShotgunProjectile : global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::MemoryPack.IMemoryPackable<global::OmniBonk.Common.Messages.SpawnedShotgunProjectile>, global::MemoryPack.IMemoryPackFormatterRegister
    {
        static SpawnedShotgunProjectile()
        {
            RegisterFormatter();
        }

        /// <summary>
        /// Hides the base RegisterFormatter and registers only the shotgun formatter and its array
        /// formatter.
        /// </summary>
        [global::MemoryPack.Internal.PreserveAttribute]
        public new static void RegisterFormatter()
        {
            if (!MemoryPackFormatterProvider.IsRegistered<global::OmniBonk.Common.Messages.SpawnedShotgunProjectile>())
            {
                MemoryPackFormatterProvider.Register(new global::OmniBonk.Common.Messages.SpawnedShotgunProjectile.SpawnedShotgunProjectileFormatter());
            }
            if (!MemoryPackFormatterProvider.IsRegistered<global::OmniBonk.Common.Messages.SpawnedShotgunProjectile[]>())
            {
                MemoryPackFormatterProvider.Register(new global::MemoryPack.Formatters.ArrayFormatter<global::OmniBonk.Common.Messages.SpawnedShotgunProjectile>());
            }
        }

        [global::MemoryPack.Internal.PreserveAttribute]
        public new static void Serialize<TBufferWriter>(ref global::MemoryPack.MemoryPackWriter<TBufferWriter> writer, scoped ref global::OmniBonk.Common.Messages.SpawnedShotgunProjectile? value)
            where TBufferWriter : class, global::System.Buffers.IBufferWriter<byte>
        {
            if (value == null)
            {
                writer.WriteNullObjectHeader();
                return;
            }

            // Deserialize compares this count of 7, so the count and the write order below must
            // change together with the read code.
            writer.WriteObjectHeader(7);
            // The first five members are written in the same order as SpawnedProjectile writes
            // them. That puts the 12-byte Id/OwnerId/Weapon block after Position, and the two
            // muzzle vectors are written last.
            writer.WritePackable<global::OmniBonk.Common.Models.QuantizedVector3>(value.Position);
            writer.WriteUnmanaged(value.Id, value.OwnerId, value.Weapon);
            writer.WritePackable<global::OmniBonk.Common.Models.QuantizedVector3>(value.Rotation);
            // The muzzle vectors follow Rotation, so they hold wire positions 5 and 6.
            writer.WritePackable<global::OmniBonk.Common.Models.QuantizedVector3>(value.MuzzlePosition);
            writer.WritePackable<global::OmniBonk.Common.Models.QuantizedVector3>(value.MuzzleRotation);
        }

        [global::MemoryPack.Internal.PreserveAttribute]
        public new static void Deserialize(ref global::MemoryPack.MemoryPackReader reader, scoped ref global::OmniBonk.Common.Messages.SpawnedShotgunProjectile? value)
        {
            // A null object header sets value to null, even if the caller passed an existing
            // shotgun object.
            if (!reader.TryReadObjectHeader(out var memberCount))
            {
                value = null;
                return;
            }

            global::OmniBonk.Common.Models.QuantizedVector3 Position;
            uint Id;
            uint OwnerId;
            int Weapon;
            global::OmniBonk.Common.Models.QuantizedVector3 Rotation;
            global::OmniBonk.Common.Models.QuantizedVector3 MuzzlePosition;
            global::OmniBonk.Common.Models.QuantizedVector3 MuzzleRotation;

            if (memberCount == 7)
            {
                // No existing object, so the members are read straight into locals in wire order,
                // with the three unmanaged fields read as one block.
                if (value == null)
                {
                    Position = reader.ReadPackable<global::OmniBonk.Common.Models.QuantizedVector3>();
                    reader.ReadUnmanaged(out Id, out OwnerId, out Weapon);
                    Rotation = reader.ReadPackable<global::OmniBonk.Common.Models.QuantizedVector3>();
                    MuzzlePosition = reader.ReadPackable<global::OmniBonk.Common.Models.QuantizedVector3>();
                    MuzzleRotation = reader.ReadPackable<global::OmniBonk.Common.Models.QuantizedVector3>();
                }
                else
                {
                    // Locals are seeded from the existing object, so all four vectors go to
                    // ReadPackable by ref with their current values.
                    Position = value.Position;
                    Id = value.Id;
                    OwnerId = value.OwnerId;
                    Weapon = value.Weapon;
                    Rotation = value.Rotation;
                    MuzzlePosition = value.MuzzlePosition;
                    MuzzleRotation = value.MuzzleRotation;
                    reader.ReadPackable(ref Position);
                    reader.ReadUnmanaged(out Id);
                    reader.ReadUnmanaged(out OwnerId);
                    reader.ReadUnmanaged(out Weapon);
                    reader.ReadPackable(ref Rotation);
                    reader.ReadPackable(ref MuzzlePosition);
                    reader.ReadPackable(ref MuzzleRotation);
                }
            }
            else
            {
                // A count above 7 throws with the expected count and the count read, since no
                // properties exist for the extra members.
                if (memberCount > 7)
                {
                    MemoryPackSerializationException.ThrowInvalidPropertyCount(typeof(global::OmniBonk.Common.Messages.SpawnedShotgunProjectile), 7, memberCount);
                    return;
                }

                // For a smaller count, unread members keep default values on a new object or the
                // existing object's values. Example: memberCount 5 reads the five shared members;
                // with value null, MuzzlePosition and MuzzleRotation end as
                // default(QuantizedVector3), not the instances the property initializers create.
                if (value == null)
                {
                    Position = default;
                    Id = default;
                    OwnerId = default;
                    Weapon = default;
                    Rotation = default;
                    MuzzlePosition = default;
                    MuzzleRotation = default;
                }
                else
                {
                    Position = value.Position;
                    Id = value.Id;
                    OwnerId = value.OwnerId;
                    Weapon = value.Weapon;
                    Rotation = value.Rotation;
                    MuzzlePosition = value.MuzzlePosition;
                    MuzzleRotation = value.MuzzleRotation;
                }

                // The loop index is the wire position: member i is read only if i < memberCount,
                // so a count of 6 reads MuzzlePosition but not MuzzleRotation.
                for (int i = 0; i < memberCount; i++)
                {
                    switch (i)
                    {
                        case 0:
                            reader.ReadPackable(ref Position);
                            break;
                        case 1:
                            reader.ReadUnmanaged(out Id);
                            break;
                        case 2:
                            reader.ReadUnmanaged(out OwnerId);
                            break;
                        case 3:
                            reader.ReadUnmanaged(out Weapon);
                            break;
                        case 4:
                            reader.ReadPackable(ref Rotation);
                            break;
                        case 5:
                            reader.ReadPackable(ref MuzzlePosition);
                            break;
                        case 6:
                            reader.ReadPackable(ref MuzzleRotation);
                            break;
                    }
                }
            }

            // The object is updated only after every member has been read into locals. A new
            // object's initializer vectors are then overwritten by the locals.
            if (value == null)
            {
                value = new global::OmniBonk.Common.Messages.SpawnedShotgunProjectile();
                value.Position = Position;
                value.Id = Id;
                value.OwnerId = OwnerId;
                value.Weapon = Weapon;
                value.Rotation = Rotation;
                value.MuzzlePosition = MuzzlePosition;
                value.MuzzleRotation = MuzzleRotation;
            }
            else
            {
                value.Position = Position;
                value.Id = Id;
                value.OwnerId = OwnerId;
                value.Weapon = Weapon;
                value.Rotation = Rotation;
                value.MuzzlePosition = MuzzlePosition;
                value.MuzzleRotation = MuzzleRotation;
            }
        }

        /// <summary>
        /// Both muzzle vectors start as new instances when the object is constructed; Deserialize
        /// always replaces them with the locals it read or defaulted.
        /// </summary>
        public OmniBonk.Common.Models.QuantizedVector3 MuzzlePosition { get; set; } = new OmniBonk.Common.Models.QuantizedVector3();

        public OmniBonk.Common.Models.QuantizedVector3 MuzzleRotation { get; set; } = new OmniBonk.Common.Models.QuantizedVector3();

        [global::MemoryPack.Internal.PreserveAttribute]
        sealed class SpawnedShotgunProjectileFormatter : global::MemoryPack.MemoryPackFormatter<global::OmniBonk.Common.Messages.SpawnedShotgunProjectile>
        {
            [global::MemoryPack.Internal.PreserveAttribute]
            public override void Serialize<TBufferWriter>(ref global::MemoryPack.MemoryPackWriter<TBufferWriter> writer, scoped ref global::OmniBonk.Common.Messages.SpawnedShotgunProjectile? value)
            {
                // Forwards to the static Serialize, so calls through the formatter and calls
                // through the packable interface share one wire layout.
                global::OmniBonk.Common.Messages.SpawnedShotgunProjectile.Serialize(ref writer, ref value);
            }

            [global::MemoryPack.Internal.PreserveAttribute]
            public override void Deserialize(ref global::MemoryPack.MemoryPackReader reader, scoped ref global::OmniBonk.Common.Messages.SpawnedShotgunProjectile? value)
            {
                global::OmniBonk.Common.Messages.SpawnedShotgunProjectile.Deserialize(ref reader, ref value);
            }
        }
    }
}
