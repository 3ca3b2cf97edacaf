namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// A link-training block.
    /// </summary>
    public class ILTDescription : PatternBlockDescription
    {
        public enum LinkTrainingDirectionE
        {
            Up,
            Down
        }

        public enum LinkTrainingBranchSourceE
        {
            BreakIn
        }

        public LinkTrainingDirectionE Direction { get; set; }

        /// <summary>The signal that starts the training sequence.</summary>
        public LinkTrainingBranchSourceE Source { get; set; }

        public int Length { get; set; }
    }
}
