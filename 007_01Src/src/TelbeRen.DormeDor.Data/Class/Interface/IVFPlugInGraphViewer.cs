/*
 * Contract for a plug-in viewer that is handed its main view model.
 */
namespace TelbeRen.DormeDor.Data {
    public interface IVFPlugInGraphViewer {
        void SetMainView(object viewModel);
    }
}
