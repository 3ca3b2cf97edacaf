namespace TelbeRen.DormeDor.Instruments
{
    /// <summary>
    /// Extension methods for M8000 modules with a configurable memory.
    /// </summary>
    public static class IM8000ConfigurableMemoryModuleExtensionMethods
    {
        /// <summary>
        /// Enables sinusoidal interference on the given module.
        /// </summary>
        public static void EnableSinusoidalInterference(this IM8000ConfigurableMemoryModule module)
        {
            EnableInterference(module);
        }

        /// <summary>
        /// Enables random interference on the given module.
        /// </summary>
        public static void EnableRandomInterferenceInterference(this IM8000ConfigurableMemoryModule module)
        {
            EnableInterference(module);
        }

        /// <summary>
        /// Writes only when the configuration differs, so calling this repeatedly sends no
        /// redundant set.
        /// </summary>
        private static void EnableInterference(IM8000ConfigurableMemoryModule module)
        {
            if (module.MemoryConfiguration.Get() != M8000MemoryConfigurationE.INT)
            {
                module.MemoryConfiguration.Set(M8000MemoryConfigurationE.INT);
            }
        }
    }
}
