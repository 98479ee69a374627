/*
 * MemoryPack-serializable game network message naming the session and round whose readiness round
 * started.
 */
using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable(GenerateType.Object)]
public partial class ReadinessRoundStarted : IGameNetworkMessage
{
    public uint SessionId { get; set; }
    public uint RoundId { get; set; }
}
