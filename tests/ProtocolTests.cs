/*
 * Checks protocol compatibility and the Steam id to connection id mapping.
 */
namespace OmniBonk.Common.Tests;

public class ProtocolTests
{
    [Fact]
    public void OnlyTheSameProtocolNumberIsCompatible()
    {
        Assert.True(Protocol.IsCompatible("1"));
        Assert.False(Protocol.IsCompatible("2"));
        // Empty, null and non-numeric strings are refused without throwing.
        Assert.False(Protocol.IsCompatible(""));
        Assert.False(Protocol.IsCompatible(null!));
        Assert.False(Protocol.IsCompatible("one"));
    }

    [Fact]
    public void SteamIdMapsToItsLower32Bits()
    {
        Assert.Equal(0u, SteamConnectionId.FromSteamId(0));
        // 0x0110_0001_8012_3456 keeps its low half, 0x8012_3456; the upper 32 bits are dropped.
        Assert.Equal(0x8012_3456u, SteamConnectionId.FromSteamId(0x0110_0001_8012_3456UL));
    }
}
