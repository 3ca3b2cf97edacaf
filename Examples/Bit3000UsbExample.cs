using System.IO;
using TelbeRen.DormeDor.Instruments.Bit3000.ExperimentalAndDebugFeatures;

namespace TelbeRen.DormeDor.Examples
{
    /// <summary>
    /// bit3000-usb: looks for a Bit3000 box on USB and prints whether it was found and its VISA address.
    /// </summary>
    public static class Bit3000UsbExample
    {
        public static void Run(TextWriter output)
        {
            string visaAddress;
            bool found = VFBit3000ExperimentalAndDebug.FindUsbVisaAddress(out visaAddress);
            output.WriteLine("FindUsbVisaAddress = " + found + (found ? ", " + visaAddress : ""));
        }
    }
}
