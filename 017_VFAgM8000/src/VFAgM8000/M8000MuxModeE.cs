/*
 * Mux modes: none, MUX, DMUX, or BOTH of them.
 */
namespace TelbeRen.DormeDor.Instruments
{
	public enum M8000MuxModeE
	{
		NONe,
		MUX,
		DMUX,
		BOTH,
	}
}
