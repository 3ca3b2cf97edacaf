/*
 * Contract for creating viewers, loading a viewer from a file, and controlling its window.
 */
namespace TelbeRen.DormeDor.Data {
    public interface IVFGraphTableViewerFactory {
        System.Drawing.Rectangle WindowPosition { get; set; }
        IVFGraphTableViewer CreateViewer();
        bool LoadViewer(string fileName);
        bool Show();
        bool Hide();
        bool Close();

    }
}
