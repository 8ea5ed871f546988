/// <summary>
/// The values run from 0 to 6; a field left at its default holds JalvaNex.
/// </summary>
public enum AccountName {
	JalvaNex = 0,
	GarleTec = 1,
	BrameFen = 2,
	TalriZa = 3,
	BrataLio = 4,
	SelvaLin = 5,
	RenbeBex = 6,
}
