namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// An eye-diagram measurement of a J-BERT: set it up, run it, fetch its results.
    /// </summary>
    public interface IVFAgEyeDiagram
    {
        void SetThresholdBer(double threshold);
        void SetTransitionTimeStateTo8020(bool state);
        void StartMeasurement();
        double GetMeasurementProgress();
        double GetEyeHeight();
        double GetEyeWidth();
        double GetJitterPeakPeak();
        string GetResultList();
    }
}
