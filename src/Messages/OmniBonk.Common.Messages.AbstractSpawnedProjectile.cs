/*
 * Defines the shared spawned-projectile network message and the MemoryPack union formatter that
 * lets any of eleven concrete projectile types travel through one AbstractSpawnedProjectile slot.
 * On write, the formatter maps the object's exact runtime type to a numeric tag, writes that tag
 * as a union header, and hands the object to the subtype's own packable serializer. On read, it
 * reads the tag back and calls the matching subtype's deserializer. The static constructor
 * registers this formatter and an array formatter with MemoryPackFormatterProvider, so callers do
 * not register them by hand. Every subtype carries Id, OwnerId, Weapon, Position and Rotation, but
 * each subtype's own Serialize fixes their byte order on the wire.
 */
namespace OmniBonk.Common.Messages
{
    using MemoryPack;
    using MemoryPack.Internal;
    using OmniBonk.Common.Models;
    using System;
    using System.Buffers;

    /// <summary>
    /// The tag numbers in these union attributes are what goes on the wire, so both ends agree only
    /// while each subtype keeps its number. The same pairs are repeated in __typeToTag and in both
    /// switch statements below, and all four places must change together when a subtype is added or
    /// renumbered.
    /// </summary>
    [global::MemoryPack.MemoryPackableAttribute(global::MemoryPack.GenerateType.Object)]
    [global::MemoryPack.MemoryPackUnionAttribute(0, typeof(global::OmniBonk.Common.Messages.SpawnedProjectile))]
    [global::MemoryPack.MemoryPackUnionAttribute(1, typeof(global::OmniBonk.Common.Messages.SpawnedAxeProjectile))]
    [global::MemoryPack.MemoryPackUnionAttribute(2, typeof(global::OmniBonk.Common.Messages.SpawnedBlackHoleProjectile))]
    [global::MemoryPack.MemoryPackUnionAttribute(3, typeof(global::OmniBonk.Common.Messages.SpawnedCringeSwordProjectile))]
    [global::MemoryPack.MemoryPackUnionAttribute(4, typeof(global::OmniBonk.Common.Messages.SpawnedFireFieldProjectile))]
    [global::MemoryPack.MemoryPackUnionAttribute(5, typeof(global::OmniBonk.Common.Messages.SpawnedHeroSwordProjectile))]
    [global::MemoryPack.MemoryPackUnionAttribute(6, typeof(global::OmniBonk.Common.Messages.SpawnedRocketProjectile))]
    [global::MemoryPack.MemoryPackUnionAttribute(7, typeof(global::OmniBonk.Common.Messages.SpawnedShotgunProjectile))]
    [global::MemoryPack.MemoryPackUnionAttribute(8, typeof(global::OmniBonk.Common.Messages.SpawnedDexecutionerProjectile))]
    [global::MemoryPack.MemoryPackUnionAttribute(9, typeof(global::OmniBonk.Common.Messages.SpawnedRevolverProjectile))]
    [global::MemoryPack.MemoryPackUnionAttribute(10, typeof(global::OmniBonk.Common.Messages.SpawnedSniperProjectile))]
    public abstract class AbstractSpawnedProjectile : global::OmniBonk.Common.Messages.IGameNetworkMessage, global::MemoryPack.IMemoryPackFormatterRegister
    {
        // The subtypes write Id, OwnerId and Weapon as one contiguous unmanaged block of three
        // 4-byte values (uint, uint, int), 12 bytes in all, placed right after Position.
        public uint Id { get; set; }

        public uint OwnerId { get; set; }

        // Weapon is a plain int with no range check on write or read, so any int value round-trips
        // unchanged, negative numbers included.
        public int Weapon { get; set; }

        // Runs once, when the type is first initialized, so the union formatter is in the provider
        // before instances of this type are serialized through it.
        static AbstractSpawnedProjectile()
        {
            RegisterFormatter();
        }

        // Each Register call is guarded by IsRegistered, so calling this method again, from the
        // static constructor or by hand, does not add a second formatter.
        [global::MemoryPack.Internal.PreserveAttribute]
        public static void RegisterFormatter()
        {
            if (!MemoryPackFormatterProvider.IsRegistered<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile>())
            {
                MemoryPackFormatterProvider.Register(new global::OmniBonk.Common.Messages.AbstractSpawnedProjectile.AbstractSpawnedProjectileFormatter());
            }
            // Arrays of the abstract type get their own formatter, so an
            // AbstractSpawnedProjectile[] holding mixed subtypes is written element by element
            // through the union formatter.
            if (!MemoryPackFormatterProvider.IsRegistered<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile[]>())
            {
                MemoryPackFormatterProvider.Register(new global::MemoryPack.Formatters.ArrayFormatter<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile>());
            }
        }

        // Position and Rotation start as fresh QuantizedVector3 instances, but a subtype's
        // Deserialize replaces them with whatever it read, or with default when the stream holds
        // too few members and no existing object was passed in.
        public OmniBonk.Common.Models.QuantizedVector3 Position { get; set; } = new OmniBonk.Common.Models.QuantizedVector3();

        public OmniBonk.Common.Models.QuantizedVector3 Rotation { get; set; } = new OmniBonk.Common.Models.QuantizedVector3();

        // Writes none of the base fields itself, only the union tag, and leaves the whole body to
        // the subtype's serializer.
        [global::MemoryPack.Internal.PreserveAttribute]
        sealed class AbstractSpawnedProjectileFormatter : global::MemoryPack.MemoryPackFormatter<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile>
        {
            [global::MemoryPack.Internal.PreserveAttribute]
            public override void Serialize<TBufferWriter>(ref global::MemoryPack.MemoryPackWriter<TBufferWriter> writer, scoped ref global::OmniBonk.Common.Messages.AbstractSpawnedProjectile? value)
            {
                // A null reference becomes a null union header with no body; on read,
                // TryReadUnionHeader returns false for it and Deserialize yields null.
                if (value == null)
                {
                    writer.WriteNullUnionHeader();
                    return;
                }

                // The lookup uses the exact runtime type from GetType, not assignability, so a
                // class derived from a listed subtype but not listed itself goes to the else
                // branch and throws. Example: a SpawnedRocketProjectile maps to 6, so header 6 is
                // written, followed by the rocket's own object body.
                if (__typeToTag.TryGetValue(value.GetType(), out var tag))
                {
                    writer.WriteUnionHeader(tag);

                    switch (tag)
                    {
                        case 0:
                            // Unsafe.As reinterprets the reference without a cast check; the tag
                            // was found from the exact runtime type, so value here is a
                            // SpawnedProjectile. Each case below follows the same pattern for its
                            // own tag and type.
                            writer.WritePackable(global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedProjectile>(ref value));
                            break;
                        case 1:
                            writer.WritePackable(global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedAxeProjectile>(ref value));
                            break;
                        case 2:
                            writer.WritePackable(global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedBlackHoleProjectile>(ref value));
                            break;
                        case 3:
                            writer.WritePackable(global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedCringeSwordProjectile>(ref value));
                            break;
                        case 4:
                            writer.WritePackable(global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedFireFieldProjectile>(ref value));
                            break;
                        case 5:
                            writer.WritePackable(global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedHeroSwordProjectile>(ref value));
                            break;
                        case 6:
                            writer.WritePackable(global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedRocketProjectile>(ref value));
                            break;
                        case 7:
                            writer.WritePackable(global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedShotgunProjectile>(ref value));
                            break;
                        case 8:
                            writer.WritePackable(global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedDexecutionerProjectile>(ref value));
                            break;
                        case 9:
                            writer.WritePackable(global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedRevolverProjectile>(ref value));
                            break;
                        case 10:
                            writer.WritePackable(global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedSniperProjectile>(ref value));
                            break;
                        // __typeToTag holds only tags 0 to 10, and each has a case above, so a
                        // successful lookup never lands here.
                        default:
                            break;
                    }
                }
                else
                {
                    // Throws a MemoryPackSerializationException naming the unlisted runtime type
                    // and the union base type; no union header has been written for this value on
                    // this path.
                    MemoryPackSerializationException.ThrowNotFoundInUnionType(value.GetType(), typeof(global::OmniBonk.Common.Messages.AbstractSpawnedProjectile));
                }
            }

            /// <summary>
            /// value may arrive holding an existing instance. It is filled in place when its type
            /// matches the tag; otherwise a new instance of the tagged subtype replaces it.
            /// </summary>
            [global::MemoryPack.Internal.PreserveAttribute]
            public override void Deserialize(ref global::MemoryPack.MemoryPackReader reader, scoped ref global::OmniBonk.Common.Messages.AbstractSpawnedProjectile? value)
            {
                // The null marker written by WriteNullUnionHeader makes this return false, and
                // value is set to null even if the caller passed an object in.
                if (!reader.TryReadUnionHeader(out var tag))
                {
                    value = null;
                    return;
                }

                switch (tag)
                {
                    // Tag 0 example: if value is already a SpawnedProjectile, that object is
                    // reused and its properties are overwritten from the stream, then the method
                    // returns. If value is null or another subtype, such as a
                    // SpawnedAxeProjectile, a new SpawnedProjectile is read and assigned, and the
                    // old reference is dropped. Cases 1 to 10 repeat this.
                    case 0:
                        if (value is global::OmniBonk.Common.Messages.SpawnedProjectile)
                        {
                            // value is passed by ref through Unsafe.As, so the subtype's
                            // Deserialize writes straight into the caller's variable. That is why
                            // a return follows instead of the assignment below.
                            reader.ReadPackable(ref global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedProjectile>(ref value));
                            return;
                        }

                        value = reader.ReadPackable<global::OmniBonk.Common.Messages.SpawnedProjectile>();
                        break;
                    case 1:
                        if (value is global::OmniBonk.Common.Messages.SpawnedAxeProjectile)
                        {
                            reader.ReadPackable(ref global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedAxeProjectile>(ref value));
                            return;
                        }

                        value = reader.ReadPackable<global::OmniBonk.Common.Messages.SpawnedAxeProjectile>();
                        break;
                    case 2:
                        if (value is global::OmniBonk.Common.Messages.SpawnedBlackHoleProjectile)
                        {
                            reader.ReadPackable(ref global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedBlackHoleProjectile>(ref value));
                            return;
                        }

                        value = reader.ReadPackable<global::OmniBonk.Common.Messages.SpawnedBlackHoleProjectile>();
                        break;
                    case 3:
                        if (value is global::OmniBonk.Common.Messages.SpawnedCringeSwordProjectile)
                        {
                            reader.ReadPackable(ref global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedCringeSwordProjectile>(ref value));
                            return;
                        }

                        value = reader.ReadPackable<global::OmniBonk.Common.Messages.SpawnedCringeSwordProjectile>();
                        break;
                    case 4:
                        if (value is global::OmniBonk.Common.Messages.SpawnedFireFieldProjectile)
                        {
                            reader.ReadPackable(ref global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedFireFieldProjectile>(ref value));
                            return;
                        }

                        value = reader.ReadPackable<global::OmniBonk.Common.Messages.SpawnedFireFieldProjectile>();
                        break;
                    case 5:
                        if (value is global::OmniBonk.Common.Messages.SpawnedHeroSwordProjectile)
                        {
                            reader.ReadPackable(ref global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedHeroSwordProjectile>(ref value));
                            return;
                        }

                        value = reader.ReadPackable<global::OmniBonk.Common.Messages.SpawnedHeroSwordProjectile>();
                        break;
                    case 6:
                        if (value is global::OmniBonk.Common.Messages.SpawnedRocketProjectile)
                        {
                            reader.ReadPackable(ref global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedRocketProjectile>(ref value));
                            return;
                        }

                        value = reader.ReadPackable<global::OmniBonk.Common.Messages.SpawnedRocketProjectile>();
                        break;
                    case 7:
                        if (value is global::OmniBonk.Common.Messages.SpawnedShotgunProjectile)
                        {
                            reader.ReadPackable(ref global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedShotgunProjectile>(ref value));
                            return;
                        }

                        value = reader.ReadPackable<global::OmniBonk.Common.Messages.SpawnedShotgunProjectile>();
                        break;
                    case 8:
                        if (value is global::OmniBonk.Common.Messages.SpawnedDexecutionerProjectile)
                        {
                            reader.ReadPackable(ref global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedDexecutionerProjectile>(ref value));
                            return;
                        }

                        value = reader.ReadPackable<global::OmniBonk.Common.Messages.SpawnedDexecutionerProjectile>();
                        break;
                    case 9:
                        if (value is global::OmniBonk.Common.Messages.SpawnedRevolverProjectile)
                        {
                            reader.ReadPackable(ref global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedRevolverProjectile>(ref value));
                            return;
                        }

                        value = reader.ReadPackable<global::OmniBonk.Common.Messages.SpawnedRevolverProjectile>();
                        break;
                    case 10:
                        if (value is global::OmniBonk.Common.Messages.SpawnedSniperProjectile)
                        {
                            reader.ReadPackable(ref global::System.Runtime.CompilerServices.Unsafe.As<global::OmniBonk.Common.Messages.AbstractSpawnedProjectile, global::OmniBonk.Common.Messages.SpawnedSniperProjectile>(ref value));
                            return;
                        }

                        value = reader.ReadPackable<global::OmniBonk.Common.Messages.SpawnedSniperProjectile>();
                        break;
                    default:
                        // Any tag outside 0 to 10, for example 11, throws with the tag and the
                        // union type, so reading stops instead of picking a subtype.
                        MemoryPackSerializationException.ThrowInvalidTag(tag, typeof(global::OmniBonk.Common.Messages.AbstractSpawnedProjectile));
                        break;
                }
            }

            /// <summary>
            /// Capacity 11 equals the number of union members, so the dictionary never grows while
            /// it is filled. After the static initializer it is only read. Its keys are exact
            /// types, which is why Serialize does not match derived classes.
            /// </summary>
            static readonly global::System.Collections.Generic.Dictionary<global::System.Type, ushort> __typeToTag = new global::System.Collections.Generic.Dictionary<global::System.Type, ushort>(11)
            {
                {typeof(global::OmniBonk.Common.Messages.SpawnedProjectile), 0},
                {typeof(global::OmniBonk.Common.Messages.SpawnedAxeProjectile), 1},
                {typeof(global::OmniBonk.Common.Messages.SpawnedBlackHoleProjectile), 2},
                {typeof(global::OmniBonk.Common.Messages.SpawnedCringeSwordProjectile), 3},
                {typeof(global::OmniBonk.Common.Messages.SpawnedFireFieldProjectile), 4},
                {typeof(global::OmniBonk.Common.Messages.SpawnedHeroSwordProjectile), 5},
                {typeof(global::OmniBonk.Common.Messages.SpawnedRocketProjectile), 6},
                {typeof(global::OmniBonk.Common.Messages.SpawnedShotgunProjectile), 7},
                {typeof(global::OmniBonk.Common.Messages.SpawnedDexecutionerProjectile), 8},
                {typeof(global::OmniBonk.Common.Messages.SpawnedRevolverProjectile), 9},
                {typeof(global::OmniBonk.Common.Messages.SpawnedSniperProjectile), 10},
            };
        }
    }
}
