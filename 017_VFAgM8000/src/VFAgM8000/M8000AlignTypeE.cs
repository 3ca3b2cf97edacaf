/*
 * Names alignment kinds matching the AutoAlignFull, AutoAlignTime and AutoAlignVoltage actions.
 */
namespace TelbeRen.DormeDor.Instruments
{
	public enum M8000AlignTypeE
	{
		Full,
		Time,
		Voltage
	} // M8000AlignTypeE
}
