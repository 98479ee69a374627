using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class LightningStrike : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class TornadoesSpawned : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class StormStarted : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class StormStopped : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class TumbleWeedSpawned : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class TumbleWeedsUpdate : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class TumbleWeedDespawned : IGameNetworkMessage
{
}
