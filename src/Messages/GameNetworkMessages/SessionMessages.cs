using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class LobbyUpdates : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class ClientInGameReady : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class SelectedCharacter : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class Introduced : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class PlayerDisconnected : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class RunStarted : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class GameOver : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class ClientReadyStamped : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class HatChanged : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class CloseEncounter : IGameNetworkMessage
{
}
