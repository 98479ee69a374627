using MemoryPack;
using OmniBonk.Common.Messages;

namespace OmniBonk.Common.Models
{
    [MemoryPackable]
    public partial class Player
    {
        public uint ConnectionId;
        public bool IsHost;
        public uint Character;
        public string Skin = "";
        public bool IsReady;
        public string Name = "Player";
        public QuantizedVector3 Position = new QuantizedVector3();
        public AnimatorState AnimatorState { get; set; } = new AnimatorState();
        public MovementState MovementState { get; set; } = new MovementState();
        public InventoryInfo Inventory { get; set; } = new InventoryInfo();
        public uint Hp = 100u;
        public uint MaxHp = 100u;
        public uint Shield;
        public uint MaxShield;
        public uint Hat;
    }
}
