using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class SpawnedObject : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class SpawnedObjectInCrypt : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class SpawnedPickupOrb : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class SpawnedPickup : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class PickupApplied : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class PickupFollowingPlayer : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class WantToStartFollowingPickup : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class SpawnedChest : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class ChestOpened : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class InteractableUsed : IGameNetworkMessage
{
}
