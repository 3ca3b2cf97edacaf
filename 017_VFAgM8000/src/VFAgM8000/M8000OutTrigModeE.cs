/*
 * Output trigger modes: clock-driven or sequencer-driven.
 */
namespace TelbeRen.DormeDor.Instruments
{
	public enum M8000OutTrigModeE
	{
		CLOCk,
		SEQuencer
	} // enum M8000OutTrigModeE
}
