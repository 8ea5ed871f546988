/// <summary>
/// Each flag uses one of bits 24 to 26, so the flags can be OR-ed with values kept in the low 24
/// bits.
/// </summary>
[System.Flags]
public enum tk2dTileFlags {
	None = 0,
	FlipX = 0x01000000,
	FlipY = 0x02000000,
	Rot90 = 0x04000000,
}
