/*
 * Defines MemoryPackable snapshots of enemies, pickups and boss orbs, each keyed by a uint Id,
 * plus a NetworkMode settings class that is not marked for MemoryPack.
 */
using MemoryPack;
using System.Numerics;
using OmniBonk.Common;

namespace OmniBonk.Common.Models
{
    [MemoryPackable(GenerateType.Object)]
    public partial class EnemyModel
    {
        public uint Id { get; set; }
        public float Hp { get; set; }
        /// <summary>
        /// Enemy position and yaw use the quantized types.
        /// </summary>
        public QuantizedVector3 Position { get; set; } = new();
        public QuantizedRotation Yaw { get; set; } = new();
    }
    [MemoryPackable(GenerateType.Object)]
    public partial class PickupModel
    {
        public uint Id { get; set; }
        /// <summary>
        /// Unlike enemies and boss orbs, pickups keep a full-precision Vector3 position.
        /// </summary>
        public Vector3 Position = Vector3.Zero;
    }

    [MemoryPackable(GenerateType.Object)]
    public partial class BossOrbModel
    {
        public uint Id { get; set; }
        public QuantizedVector3 Position = new();
    }
    public class NetworkMode
    {
        public NetworkModeType Mode { get; set; }
        public Role Role { get; set; }
        /// <summary>
        /// Nullable, so null can be told apart from an explicit false.
        /// </summary>
        public bool? EnabledSharedExperience { get; set; }
        public string RoomCode { get; set; } = "";
    }

}
