// Stand-in for Anti-Cheat Toolkit's ObscuredInt: an int kept masked in memory, with implicit
// conversions both ways, so that scripts use it as a plain int.
namespace CodeStage.AntiCheat.ObscuredTypes
{
    public struct ObscuredInt
    {
        readonly int key, masked;

        ObscuredInt(int value)
        {
            key = 0x5A3C96E1;
            masked = value ^ key;
        }

        public static implicit operator ObscuredInt(int value) { return new ObscuredInt(value); }
        public static implicit operator int(ObscuredInt value) { return value.masked ^ value.key; }

        public override string ToString() { return ((int)this).ToString(); }
    }
}
