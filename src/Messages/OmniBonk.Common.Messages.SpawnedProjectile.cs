/*
 * Serializes and deserializes the plain spawned-projectile message, which carries only the five
 * members shared by all projectile subtypes. Serialize writes an object header with member count 5
 * and then the members in a fixed wire order. Deserialize reads the count back, takes a direct
 * path when it is 5, reads only the first memberCount members when it is smaller, and throws when
 * it is larger. The nested formatter, registered from the static constructor, forwards to these
 * static methods. The union formatter in AbstractSpawnedProjectile sends tag 0 here.
 */
namespace OmniBonk.Common.Messages
{
    using MemoryPack;
    using MemoryPack.Internal;
    using OmniBonk.Common.Models;
    using System;
    using System.Buffers;

    [global::MemoryPack.MemoryPackableAttribute(global::MemoryPack.GenerateType.Object)]
    public class SpawnedProjectile : global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::MemoryPack.IMemoryPackable<global::OmniBonk.Common.Messages.SpawnedProjectile>, global::MemoryPack.IMemoryPackFormatterRegister
    {
        static SpawnedProjectile()
        {
            RegisterFormatter();
        }

        /// <summary>
        /// Declared with new, so it hides the base method and registers only this type's formatter
        /// and array formatter, not the union one.
        /// </summary>
        [global::MemoryPack.Internal.PreserveAttribute]
        public new static void RegisterFormatter()
        {
            if (!MemoryPackFormatterProvider.IsRegistered<global::OmniBonk.Common.Messages.SpawnedProjectile>())
            {
                MemoryPackFormatterProvider.Register(new global::OmniBonk.Common.Messages.SpawnedProjectile.SpawnedProjectileFormatter());
            }
            if (!MemoryPackFormatterProvider.IsRegistered<global::OmniBonk.Common.Messages.SpawnedProjectile[]>())
            {
                MemoryPackFormatterProvider.Register(new global::MemoryPack.Formatters.ArrayFormatter<global::OmniBonk.Common.Messages.SpawnedProjectile>());
            }
        }

        [global::MemoryPack.Internal.PreserveAttribute]
        public new static void Serialize<TBufferWriter>(ref global::MemoryPack.MemoryPackWriter<TBufferWriter> writer, scoped ref global::OmniBonk.Common.Messages.SpawnedProjectile? value)
            where TBufferWriter : class, global::System.Buffers.IBufferWriter<byte>
        {
            if (value == null)
            {
                writer.WriteNullObjectHeader();
                return;
            }

            // Deserialize checks this count of 5, so changing the number or order of written
            // members means changing both methods together.
            writer.WriteObjectHeader(5);
            // Wire order is Position, then Id, OwnerId and Weapon as one 12-byte unmanaged block,
            // then Rotation. This is not the order the properties are declared in, and Deserialize
            // reads in exactly this order.
            writer.WritePackable<global::OmniBonk.Common.Models.QuantizedVector3>(value.Position);
            writer.WriteUnmanaged(value.Id, value.OwnerId, value.Weapon);
            writer.WritePackable<global::OmniBonk.Common.Models.QuantizedVector3>(value.Rotation);
        }

        [global::MemoryPack.Internal.PreserveAttribute]
        public new static void Deserialize(ref global::MemoryPack.MemoryPackReader reader, scoped ref global::OmniBonk.Common.Messages.SpawnedProjectile? value)
        {
            // A null object header yields null, replacing any instance the caller passed in.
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

            if (memberCount == 5)
            {
                // No existing object, so each member is read straight into a local, with the three
                // unmanaged fields read as one block.
                if (value == null)
                {
                    Position = reader.ReadPackable<global::OmniBonk.Common.Models.QuantizedVector3>();
                    reader.ReadUnmanaged(out Id, out OwnerId, out Weapon);
                    Rotation = reader.ReadPackable<global::OmniBonk.Common.Models.QuantizedVector3>();
                }
                else
                {
                    // Locals are seeded from the existing object so its current QuantizedVector3
                    // values go to ReadPackable by ref.
                    Position = value.Position;
                    Id = value.Id;
                    OwnerId = value.OwnerId;
                    Weapon = value.Weapon;
                    Rotation = value.Rotation;
                    reader.ReadPackable(ref Position);
                    reader.ReadUnmanaged(out Id);
                    reader.ReadUnmanaged(out OwnerId);
                    reader.ReadUnmanaged(out Weapon);
                    reader.ReadPackable(ref Rotation);
                }
            }
            else
            {
                // More than five members cannot be mapped to properties, so this throws with the
                // expected count 5 and the count read.
                if (memberCount > 5)
                {
                    MemoryPackSerializationException.ThrowInvalidPropertyCount(typeof(global::OmniBonk.Common.Messages.SpawnedProjectile), 5, memberCount);
                    return;
                }

                // With fewer than five members, unread fields keep default values on a new object
                // or the existing object's values. Example: memberCount 3 reads Position, Id and
                // OwnerId; with value null, Weapon stays 0 and Rotation stays
                // default(QuantizedVector3).
                if (value == null)
                {
                    Position = default;
                    Id = default;
                    OwnerId = default;
                    Weapon = default;
                    Rotation = default;
                }
                else
                {
                    Position = value.Position;
                    Id = value.Id;
                    OwnerId = value.OwnerId;
                    Weapon = value.Weapon;
                    Rotation = value.Rotation;
                }

                // i is the member's wire position, so member i is read only when i < memberCount.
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
                    }
                }
            }

            // Properties are set only after every member has been read into locals.
            if (value == null)
            {
                value = new global::OmniBonk.Common.Messages.SpawnedProjectile();
                value.Position = Position;
                value.Id = Id;
                value.OwnerId = OwnerId;
                value.Weapon = Weapon;
                value.Rotation = Rotation;
            }
            else
            {
                value.Position = Position;
                value.Id = Id;
                value.OwnerId = OwnerId;
                value.Weapon = Weapon;
                value.Rotation = Rotation;
            }
        }

        [global::MemoryPack.Internal.PreserveAttribute]
        sealed class SpawnedProjectileFormatter : global::MemoryPack.MemoryPackFormatter<global::OmniBonk.Common.Messages.SpawnedProjectile>
        {
            [global::MemoryPack.Internal.PreserveAttribute]
            public override void Serialize<TBufferWriter>(ref global::MemoryPack.MemoryPackWriter<TBufferWriter> writer, scoped ref global::OmniBonk.Common.Messages.SpawnedProjectile? value)
            {
                // Forwards to the static Serialize, so calls through the formatter and calls
                // through the packable interface produce the same bytes.
                global::OmniBonk.Common.Messages.SpawnedProjectile.Serialize(ref writer, ref value);
            }

            [global::MemoryPack.Internal.PreserveAttribute]
            public override void Deserialize(ref global::MemoryPack.MemoryPackReader reader, scoped ref global::OmniBonk.Common.Messages.SpawnedProjectile? value)
            {
                global::OmniBonk.Common.Messages.SpawnedProjectile.Deserialize(ref reader, ref value);
            }
        }
    }
}
