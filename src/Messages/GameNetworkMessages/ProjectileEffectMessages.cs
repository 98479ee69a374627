using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class ProjectileDone : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class ProjectilesUpdate : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class ItemProjectilesSpawned : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class FlaskExploded : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class ItemVisualEffects : IGameNetworkMessage
{
}
