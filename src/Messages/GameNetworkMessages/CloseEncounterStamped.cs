/*
 * Game network message holding a session and a round identifier; MemoryPack's generated serializer
 * writes them in declaration order.
 */
using System;

using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages
{
    [MemoryPackable(GenerateType.Object)]
    public partial class CloseEncounterStamped : IGameNetworkMessage
    {
        public uint SessionId { get; set; }
        public uint RoundId { get; set; }
    }
}
