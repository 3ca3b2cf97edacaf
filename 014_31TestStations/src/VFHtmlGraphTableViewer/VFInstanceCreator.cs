/*
 * Component entry point: builds a `VFHtmlGraphTableViewerFactory`, runs its `OnCreate` through the
 * interface, and returns it as the instance.
 */
using TelbeRen.DormeDor.Base;

namespace TelbeRen.DormeDor.HtmlGraphTableViewer
{
    public class VFInstanceCreator : VFComponent
    {
        public override IVFComponentClass CreateInstance()
        {
            VFHtmlGraphTableViewerFactory factory;

            factory = new VFHtmlGraphTableViewerFactory();
            ((IVFComponentClass)factory).OnCreate();

            return factory;
        }
    }
}
