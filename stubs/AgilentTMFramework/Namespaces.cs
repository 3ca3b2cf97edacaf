// Stand-in for namespaces of the Agilent T&M Programmer's Toolkit that the HP 81200 wrapper names in using lines
// but takes no type from; each holds only this placeholder so that the using lines resolve.
namespace Agilent.TMFramework.InstTypes
{
	internal static class NamespaceDoc { }
}

namespace Agilent.TMFramework.InstrumentInterfaces
{
	internal static class NamespaceDoc { }
}

namespace Agilent.TMFramework.InstrumentDriverInterop.Generic
{
	internal static class NamespaceDoc { }
}

namespace Agilent.TMFramework.InstrumentDriverInterop.VxipnpInterop
{
	internal static class NamespaceDoc { }
}
