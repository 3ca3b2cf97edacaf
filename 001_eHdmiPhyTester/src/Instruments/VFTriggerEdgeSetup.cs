namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// The setup of the scope's edge trigger: the source and the slope.
    /// </summary>
    public struct VFTriggerEdgeSetup
    {
        public ScopeSourceE Source;
        public DsoTriggerSlopeE Slope;
    }
}
