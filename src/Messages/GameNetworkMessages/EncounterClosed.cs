/*
 * Game network message carrying one unsigned owner identifier, serialized through MemoryPack's
 * generated code.
 */
using System;

using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages
{
    [MemoryPackable(GenerateType.Object)]
    public partial class EncounterClosed : IGameNetworkMessage
    {
        public uint OwnerId { get; set; }
    }
}
