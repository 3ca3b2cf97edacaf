/*
 * Maps a module type value to a new module object, passing the system, identifier, option codes
 * and channel identifiers through unchanged. One type yields null, and unlisted types throw.
 */
using System;
namespace TelbeRen.DormeDor.Instruments
{
    internal static class M8000ModuleFactory
    {
        public static M8000Module CreateModule(M8000ModuleTypeE type,
                                               VFAgM8000 system,
                                               string identifier,
                                               System.Collections.Generic.IEnumerable<string> availableOptions,
                                               System.Collections.Generic.IEnumerable<string> channelIdentifiers)
        {

            switch (type)
            {
                // Each case constructs the matching module class. That constructor runs
                // CreateChannels, so any exception thrown while building channels passes out
                // through this factory.
                case M8000ModuleTypeE.M8041A:
                    return new M8041AModule(system, identifier, availableOptions, channelIdentifiers);
                case M8000ModuleTypeE.M8051A:
                    return new M8051AModule(system, identifier, availableOptions, channelIdentifiers);
                case M8000ModuleTypeE.M8045A:
                    return new M8045AModule(system, identifier, availableOptions, channelIdentifiers);
                case M8000ModuleTypeE.M8046A:
                    return new M8046AModule(system, identifier, availableOptions, channelIdentifiers);
                case M8000ModuleTypeE.M8047A:
                    return new M8047AModule(system, identifier, availableOptions, channelIdentifiers);
                case M8000ModuleTypeE.M8062A:
                    return new M8062AModule(system, identifier, availableOptions, channelIdentifiers);
                case M8000ModuleTypeE.M8194A:
                    return new M8194AModule(system, identifier, availableOptions, channelIdentifiers);
                case M8000ModuleTypeE.M8195A:
                    return new M8195AModule(system, identifier, availableOptions, channelIdentifiers);
                case M8000ModuleTypeE.M8196A:
                    return new M8196AModule(system, identifier, availableOptions, channelIdentifiers);
                case M8000ModuleTypeE.M8054A:
                    return new M8054AModule(system, identifier, availableOptions, channelIdentifiers);
                case M8000ModuleTypeE.M8061A:
                    // M8061A is recognized but produces no module: the caller gets null and has to
                    // handle it.
                    return null;
                default:
                    // Any type without a case throws NotImplementedException with the type named
                    // in the message.
                    throw new NotImplementedException(
                        string.Format("Not implemented module '{0}' in M8000ModuleFactory.", type));
            }
        }
    }
}
