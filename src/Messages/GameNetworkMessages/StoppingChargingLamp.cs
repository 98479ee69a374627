/*
 * Announces that a player stopped charging a lamp, with the same two ids as the start message.
 */
using System.Numerics;

using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class StoppingChargingLamp : IGameNetworkMessage {
	public uint LampNetplayId { get; set; }
	public uint PlayerChargingId { get; set; }
}
