/*
 * The contract for the pattern option of the 81150A/81160A. It groups calls to switch pattern mode
 * and its update timing. It sets pattern content from a PRBS polynomial, a clock multiplier or
 * volatile data, and stores, selects and deletes named patterns and bit shapes. It also sets up
 * the external pattern input, with range, impedance, thresholds and sampling, and loads and stores
 * files. Volatile data and bit shapes are copied to memory under a name, after which SelectPattern
 * or SelectBitShape picks them.
 */
namespace TelbeRen.DormeDor.Instruments.Functions
{
    /// <summary>
    /// The pattern option (PAT) of the 81150A/81160A: digital patterns, bit shapes and the external pattern input.
    /// </summary>
    public interface IVFAg81150APatternOption
    {
        void SetPatternModeState(bool state);
        bool GetPatternModeState();
        void SetUpdateMode(VFAg81150AUpdateModeE mode);
        VFAg81150AUpdateModeE GetUpdateMode();
        void SetBitShapeMode(VFAg81150ABitShapeE mode);
        VFAg81150ABitShapeE GetBitShapeMode();
        void SetPrbsPattern(int polynomial);
        void SetClockPattern(int multiplier);
        void SetVolatilePattern(string data);
        void SetPatternFormat(int format);
        void SelectPattern(string name);
        void CopyVolatilePatternToMemory(string name);
        void DeletePattern(string name);
        int GetNumberOfFreePatternSlots();
        int GetPatternLength(string name);
        void SetNumberOfPatternLevels(int number);
        int GetNumberOfPatternLevels();
        void SetLoopIndex(int index);
        void SetUserBitShape(double[] values);
        void SetBitShapInterPolationState(bool state);
        void SelectBitShape(string name);
        void CopyVolatileBitShapeToMemory(string name);
        void DeleteBitShape(string name);
        void SetTriggerType(VFAg81150ATriggerTypeE mode);
        void SetPatternSourceInternalState(bool state);
        void SetExternalPatternRange5V(bool state);
        void SetExternalPatternImpedance(int ohm);
        void SetExternalPatternThresholds(double lower, double upper);
        void SetExtenalSamplingAutomaticState(bool state);
        void LoadPattern(string filename);
        void LoadBitShape(string filename);
        void StorePattern(string filename);
        void StoreBitShape(string filename);
    }
}
