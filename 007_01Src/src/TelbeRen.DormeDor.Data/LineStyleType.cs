/*
 * Line styles for plotted series, from no line through dotted patterns.
 */
namespace TelbeRen.DormeDor.Data{
        public enum LineStyleType
    {
        NoLine,
        Continuous,
        Dashed,
        DashDotted,
        Dotted
    

    }
}
