/*
 * Command codes for VFViewerCommand, where the Viewer members match IVFGraphTableViewer operations
 * and the View members match IVFGraphTableView operations.
 */
namespace TelbeRen.DormeDor.Data {
    public enum ViewerCommandType {
        ViewerCreateView,
        ViewerShow,
        ViewerSaveTo,
        ViewerPrint,
        ViewerHide,
        ViewerClose,

        ViewInit,
        ViewSetParameter,
        ViewAddEntry,
        ViewSetEntry,
        ViewSetX,
        ViewAddY,
        ViewAddYdY,
        ViewAddXY,
        ViewAddXYdY,
        ViewPrint
    }
}
