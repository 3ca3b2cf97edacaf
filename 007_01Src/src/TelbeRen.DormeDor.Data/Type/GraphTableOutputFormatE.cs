/*
 * Output targets for a graph table: HTML, Excel or a plug-in viewer.
 */
namespace TelbeRen.DormeDor.Data {
    public enum GraphTableOutputFormatE {
        html,
        excel,
        plugin
    }
}
