// The 021 files name this namespace in their using lines but take no type from it (the Bit3000's events are
// defined through VFBit3000 and its extension methods); this placeholder lets the using lines resolve.
namespace TelbeRen.DormeDor.Instruments.Bit3000.Eventing
{
	internal static class NamespaceDoc { }
}
