/*
 * Carries a spawned reviver's position, owning connection id and reviver id as one game network
 * message serialized by MemoryPack.
 */
using System.Numerics;

using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class SpawnedReviver : IGameNetworkMessage {
	public Vector3 Position { get; set; }
	public uint OwnerConnectionId { get; set; }
	public uint ReviverId { get; set; }
}
