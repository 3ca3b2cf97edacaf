/*
 * Contract for one view of a graph table, which is initialised from table data, filled cell by
 * cell and point by point, given parameter values, and can be printed.
 */
namespace TelbeRen.DormeDor.Data {
    public interface IVFGraphTableView {
       
        bool Init(VFTableData table, bool importColumnData);
        System.Drawing.Rectangle WindowPosition { get; set;}
        bool Print(bool printGraph, bool printTable);
        DataTransferModeType DataTransferMode { get; set; }

        /// <summary>
        /// Entries are addressed by column ID, and the second overload also takes red, green and
        /// blue colour values.
        /// </summary>
        bool AddEntry(long columnID, string entry);
        bool AddEntry(long columnID, string entry, int Red, int Green, int Blue);
        bool AddEntry(long columnID, TelbeRen.DormeDor.Base.VFValue entry);

        bool SetEntry(long columnID, int rowNumber, string entry);
        bool SetEntry(long columnID, int rowNumber, TelbeRen.DormeDor.Base.VFValue entry);
        bool SetX(TelbeRen.DormeDor.Base.VFValue x);
        /// <summary>
        /// Here plots are addressed by a numeric ID rather than by plot name.
        /// </summary>
        bool AddY(long plotID, TelbeRen.DormeDor.Base.VFValue y);
        bool AddYdY(long plotID, TelbeRen.DormeDor.Base.VFUncertainValue y);
        bool AddXY(long plotID, TelbeRen.DormeDor.Base.VFValue x, TelbeRen.DormeDor.Base.VFValue y);
        bool AddXYdY(long plotID, TelbeRen.DormeDor.Base.VFValue x, TelbeRen.DormeDor.Base.VFUncertainValue y);
        bool SetParameter(string parameterName, string parameterValue);
    }
}
