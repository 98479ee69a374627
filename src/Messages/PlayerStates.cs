using MemoryPack;

namespace OmniBonk.Common.Messages;

[MemoryPackable]
public partial class AnimatorState
{
}

[MemoryPackable]
public partial class MovementState
{
}
