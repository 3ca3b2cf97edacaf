namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// PAM4 symbol mapping.
	/// </summary>
	public enum M8000SymbolMappingE
	{
		NONE,
		CUSTom
	}
}
