/*
 * Sums up game state for one sequence number: tracked enemy and pickup counts, barrier session and
 * round ids, player level, and uses per interactable.
 */
using System.Collections.Generic;

using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class StateDigest : IGameNetworkMessage {
	public uint Sequence { get; set; }
	public int TrackedEnemies { get; set; }
	public int TrackedPickups { get; set; }
	public uint BarrierSessionId { get; set; }
	public uint BarrierRoundId { get; set; }
	public int PlayerLevel { get; set; }
	/// <summary>
	/// Starts as an empty map, so a newly built digest holds no null here.
	/// </summary>
	public Dictionary<string, int> InteractablesUsed { get; set; } = new();
}
