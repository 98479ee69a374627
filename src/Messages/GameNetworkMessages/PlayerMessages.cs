using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class PlayerUpdate : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class PlayerDied : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class PlayersStateUpdate : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class AddXp : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class GoldChanged : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class WeaponAdded : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class WeaponToggled : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class TomeAdded : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class ItemAdded : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class ItemRemoved : IGameNetworkMessage
{
}
