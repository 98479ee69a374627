/*
 * Reports that a timer started, whether it is the dungeon timer, and the sender's id.
 */
using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class TimerStarted : IGameNetworkMessage {
	public bool IsDungeonTimer { get; set; }
	public uint SenderId { get; set; }
}
