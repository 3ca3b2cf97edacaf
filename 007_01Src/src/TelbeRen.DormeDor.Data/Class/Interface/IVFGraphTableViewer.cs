/*
 * Contract for a viewer window that creates views, shows, hides, closes, prints and saves its
 * contents.
 */
namespace TelbeRen.DormeDor.Data {
    public interface IVFGraphTableViewer {
        System.Drawing.Rectangle WindowPosition { get; set; }
        IVFGraphTableView CreateView();
        bool Show();
        bool Hide();
        bool Close();
        bool Print(bool printGraphs, bool printTables);
        bool SaveTo(string fileName);
    }
}
