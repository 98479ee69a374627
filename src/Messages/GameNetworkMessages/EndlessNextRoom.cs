/*
 * Game network message pairing a signed Sequence value with a Room number, both serialized by
 * MemoryPack.
 */
using System;

using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages
{
    [MemoryPackable(GenerateType.Object)]
    public partial class EndlessNextRoom : IGameNetworkMessage
    {
        public int Sequence { get; set; }
        public int Room { get; set; }
    }
}
