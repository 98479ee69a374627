/*
 * Game network message with owner, session and round identifiers, serialized by MemoryPack.
 */
using System;

using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages
{
    [MemoryPackable(GenerateType.Object)]
    public partial class EncounterClosedStamped : IGameNetworkMessage
    {
        /// <summary>
        /// Declaration order sets wire order, so reordering breaks peers.
        /// </summary>
        public uint OwnerId { get; set; }
        public uint SessionId { get; set; }
        public uint RoundId { get; set; }
    }
}
