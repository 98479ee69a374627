using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class LobbyStartRequested: IGameNetworkMessage
{
}
