using MemoryPack;

namespace OmniBonk.Common.Messages.GameNetworkMessages;

[MemoryPackable]
public partial class StartingChargingShrine : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class StoppingChargingShrine : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class ChargeShrineCompleted : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class StartingChargingPylon : IGameNetworkMessage
{
}

[MemoryPackable]
public partial class StoppingChargingPylon : IGameNetworkMessage
{
}
