/*
 * Base for every M8000 module: it holds the module's name, owning system, identifier and option
 * codes, builds its channels once at construction, and passes transaction calls on to the owning
 * system. Subclasses supply IsOptionInstalled and can replace CreateChannels and
 * GetActiveChannels. The constructor assigns its fields in an order that lets those overrides read
 * Identifier and AvailableOptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelbeRen.DormeDor.Logging;

namespace TelbeRen.DormeDor.Instruments
{
    // This class defines an M8000 module, which has one or more M8000 channels
    // -----------------------------------------------------------------------
    public abstract class M8000Module
    {
        public string Name { get;}
        public VFAgM8000 System { get; }
        public string Identifier { get; }
        protected IEnumerable<string> AvailableOptions { get; }
        public IEnumerable<VFAgM8000Channel> Channels { get; }
        
        /// <summary>
        /// Virtual so a subclass can report false; here it is fixed at true.
        /// </summary>
        public virtual bool BoundSequenceCanBeRestarted
        {
            get { return true; }
        }

        // -------------------------------------------------------------------
        public M8000Module(string name,
                           VFAgM8000 system,
                           string identifier,
                           IEnumerable<string> availableOptions,
                           IEnumerable<string> channelIdentifiers)
        {
            Name = name;
            System = system;
            Identifier = identifier;
            AvailableOptions = availableOptions;
            // Runs last because CreateChannels is virtual and overrides read Identifier and
            // AvailableOptions. The subclass constructor bodies have not run yet at this point, so
            // their own fields are still unset.
            Channels = CreateChannels(channelIdentifiers);
        }

        // -------------------------------------------------------------------
        internal void LogModuleIdentityAndOptions()
        {
            // Writes two internal log lines; for options G32 and 0G2 on module M1, the second
            // reads "Installed options for M1: G32,0G2".
            VFLogger.Instance.Internal("M8000 module " + Identifier + " is " + Name + ".");
            VFLogger.Instance.Internal("Installed options for " + Identifier
                + ": " + GetOptionsAsString());
        }

        // -------------------------------------------------------------------
        private string GetOptionsAsString()
        {
            return string.Join(",", AvailableOptions);
        }

        // -------------------------------------------------------------------
        internal virtual IEnumerable<VFAgM8000Channel> GetActiveChannels(List<VFAgM8000Channel> allChannels)
        {
            // Prefix match on the module identifier; the filter is lazy, so it is evaluated again
            // each time the result is enumerated.
            return allChannels.Where(channel => channel.Identifier.StartsWith(Identifier));
        }

        // -------------------------------------------------------------------
        internal virtual IEnumerable<VFAgM8000Channel> CreateChannels(IEnumerable<string> channelIdentifiers)
        {
            // A module type that does not override this gets an empty Channels list.
            var channels = new List<VFAgM8000Channel>();
            return channels;
        }
        
        // -------------------------------------------------------------------
        // Interface to VFAgM8000
        // -------------------------------------------------------------------
        public void BeginTransaction()
        {
            // All transaction calls go to the owning system; the module keeps no transaction state
            // of its own.
            System.BeginTransaction();
        }

        // -------------------------------------------------------------------
        public void ClearTransaction()
        {
            ((VFBaseInstrument)System).Clear();
        }

        // -------------------------------------------------------------------
        public void ExecuteTransaction()
        {
            System.ExecuteTransaction();
        }

        // -------------------------------------------------------------------
        public bool IsTransactionActive()
        {
            return System.IsTransactionActive();
        }

        // -------------------------------------------------------------------
        public abstract bool IsOptionInstalled(M8000OptionE option);



    }
}
