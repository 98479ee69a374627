/*
 * Defines a MemoryPack-serializable lobby settings message holding six boolean options, each false
 * unless set.
 */
using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class LobbySettings: IGameNetworkMessage
{
    public bool NoProjectileCap { get; set; }
    public bool EndlessEnabled { get; set; }
    public bool SharedExperience { get; set; }
    public bool NoEnemyCap { get; set; }
    public bool SkipChestAnimation { get; set; }
    public bool ShrineDuoBoost { get; set; }
}
