using System;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// The services the DormeDor host gives its plug-ins.
    /// </summary>
    public static class Services
    {
        /// <summary>Questions to the user; the host sets its own, by default they go to the standard output.</summary>
        public static UserInteraction UserInteraction { get; set; } = new UserInteraction(Console.Out);
    }
}
