/*
 * Declares the controls of a signal source: frequency, amplitude, offset and termination, each
 * with a getter, a minimum, a maximum and a setter, plus combined level setters and output
 * switches.
 */
namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A signal source with a frequency, levels and an output.
    /// </summary>
    public interface IVFStimulus
    {
        double GetAmplitude();
        double GetMinAmplitude();
        double GetMaxAmplitude();
        void SetAmplitude(double amplitude);
        double GetFrequency();
        double GetMinFrequency();
        double GetMaxFrequency();
        void SetFrequency(double frequency);
        double GetOffset();
        double GetMinOffset();
        double GetMaxOffset();
        void SetOffset(double offset);
        double GetTermination();
        double GetMinTermination();
        double GetMaxTermination();
        void SetTermination(double dcTermAmplitude);
        /// <summary>
        /// The level overloads take amplitude and offset together, and optionally the termination,
        /// in one call.
        /// </summary>
        void SetLevels(double amplitude, double offset);
        void SetLevels(double amplitude, double offset, double termination);
        void SetOutput(bool enable);
        bool GetOutput();
        void SetOutputNormal(bool enable);
        void SetOutputComplement(bool enable);
    }
}
