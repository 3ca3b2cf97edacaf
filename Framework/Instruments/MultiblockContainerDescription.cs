using System.Collections.Generic;

namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Block data given per channel: one block of descriptions for each channel.
    /// </summary>
    public class MultiblockContainerDescription : PatternBlockDescription
    {
        public List<PatternBlock> Channels { get; } = new List<PatternBlock>();
    }
}
