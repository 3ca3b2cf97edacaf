/*
 * Contract for building a graph table: axes and columns are defined and parameters attached, while
 * title, caption, specification-limit flags and the pass/fail column mode are read and set as
 * properties.
 */
namespace TelbeRen.DormeDor.Data {
    public interface IVFGraphTable {
        /// <summary>
        /// Each axis is given a name, a start and end for its range, a unit, an exponent and a
        /// scale type.
        /// </summary>
        void DefineXAxis(string name, double start, double end, TelbeRen.DormeDor.Base.UnitType unit, int exponent, TelbeRen.DormeDor.Base.ScaleType scale);
        void DefineY1Axis(string name, double start, double end, TelbeRen.DormeDor.Base.UnitType unit, int exponent, TelbeRen.DormeDor.Base.ScaleType scale);
        void AddXColumn(string name, int precision, int width);
        void AddY1Plot(string name, int precision, int width, bool uncertain, bool visibleInEssentialGraphTable);
        void AddFurtherColumn(string name, int width, bool visibleInEssentialGraphTable, bool isLinkColumn);
        void AddParameter(string parameterName, string parameterValue, bool visibleInEssentialGraphTable);
        /// <summary>
        /// This overload also takes a category name for the parameter.
        /// </summary>
        void AddParameter(string parameterName, string parameterValue, bool visibleInEssentialGraphTable, string categoryName);

        string Title { get; set; }
        string SubTitle { get; set; }
        string Caption { get; set; }
        bool UpperSpecY1 { get; set; }
        bool LowerSpecY1 { get; set; }
        bool CustomerUpperSpecY1 { get; set; }
        bool CustomerLowerSpecY1 { get; set; }
        PassFailColumnType PassFailColumn { get; set; }
    }
}
