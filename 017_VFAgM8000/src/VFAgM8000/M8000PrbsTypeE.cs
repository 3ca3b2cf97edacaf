namespace TelbeRen.DormeDor.Instruments
{
	/// <summary>
	/// Different PRBS types.
	/// </summary>
	public enum M8000PrbsTypeE
	{
		/// <summary>
		/// This set is smaller than the BUJ PRBS type and has no PRBS8 or PRBS9.
		/// </summary>
		PRBS7,
		PRBS10,
		PRBS11,
		PRBS15,
		PRBS23,
		PRBS31
	} // M8000PrbsTypeE
}
