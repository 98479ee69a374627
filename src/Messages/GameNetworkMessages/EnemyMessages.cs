using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class SpawnedEnemy : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class EnemyDied : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class EnemyExploder : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class EnemyDamaged : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class SpawnedEnemySpecialAttack : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class RetargetedEnemies : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class InteractableCharacterFightEnemySpawned : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class FinalBossOrbSpawned : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class FinalBossOrbDestroyed : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class StartedSwarmEvent : IGameNetworkMessage
{
}
