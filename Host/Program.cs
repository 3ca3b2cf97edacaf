/*
 * Loads a plug-in from the command line and drives its component. Run strips the --address pair
 * from the arguments, sets Services.UserInteraction, and builds the component through
 * CreateComponent. It then either hands over to ViewerHost.Run or connects an instrument and
 * passes each remaining argument to Invoke, printing the result with Format. Invoke walks a dotted
 * chain step by step. A step without parentheses is a property read. Otherwise ParseArguments
 * splits the literals, and Bind tries the target's own methods and then ExtensionMethods, checking
 * candidates with Takes and TryConvert.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using TelbeRen.DormeDor.Base;
using TelbeRen.DormeDor.Instruments;

namespace TelbeRen.DormeDor.Host
{
    /// <summary>
    /// Does the DormeDor host's part: loads a plug-in, creates its component through its VFInstanceCreator,
    /// connects an instrument to --address and runs each call (a member chain with literal arguments) on it.
    /// DormeDorHost.exe &lt;plug-in.dll&gt; [--address &lt;VISA address&gt;] [&lt;call&gt; ...]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            return Run(args, Console.Out, Console.Error);
        }

        /// <summary>
        /// Exit codes: 2 without arguments, 1 after any exception, ViewerHost's code for --table,
        /// and 0 otherwise.
        /// </summary>
        public static int Run(string[] args, TextWriter output, TextWriter error)
        {
            if (args.Length == 0)
            {
                error.WriteLine("usage: DormeDorHost <plug-in.dll> [--address <VISA address>] [<call> ...]");
                return 2;
            }
            IVFInstrument instrument = null;
            try
            {
                List<string> calls = args.Skip(1).ToList();
                string address = null;
                // For "p.dll --address X Foo" this leaves calls ["Foo"] and address "X". A
                // trailing --address with no value makes calls[option + 1] throw, and the catch
                // below turns that into exit code 1.
                int option = calls.IndexOf("--address");
                if (option >= 0)
                {
                    address = calls[option + 1];
                    calls.RemoveRange(option, 2);
                }

                Services.UserInteraction = new UserInteraction(output);
                object component = CreateComponent(args[0]);
                PropertyInfo name = component.GetType().GetProperty("Name");
                output.WriteLine("Created " + component.GetType().FullName + (name == null ? "" : ": " + name.GetValue(component)));
                // --table anywhere among the calls sends the whole list to ViewerHost. No
                // instrument is connected, even when an address was given.
                if (calls.Contains("--table"))
                {
                    return ViewerHost.Run((IVFComponentClass)component, calls, output);
                }

                instrument = component as IVFInstrument;
                // A component that is no IVFInstrument, or a run without --address, skips
                // connecting, and the calls still run on the component.
                if (instrument != null && address != null)
                {
                    instrument.DoNotConnect = false;
                    instrument.Connect(address, TimeSpan.FromSeconds(5), true, false);
                    output.WriteLine("Connected to " + address + ": Model " + instrument.Model + ", Company " + instrument.Company);
                }

                foreach (string call in calls)
                {
                    object result;
                    bool isVoid = Invoke(component, call, out result);
                    output.WriteLine(call + (isVoid ? ": done" : " = " + Format(result)));
                }
                return 0;
            }
            catch (Exception e)
            {
                // Methods run through reflection wrap their exceptions in
                // TargetInvocationException, possibly several deep along a chain. Unwrapping them
                // prints the plug-in's own message.
                while (e is TargetInvocationException && e.InnerException != null)
                {
                    e = e.InnerException;
                }
                error.WriteLine("Error: " + e.Message);
                return 1;
            }
            finally
            {
                // Runs after success and after failure alike, and only disconnects an instrument
                // that Connect actually left connected.
                if (instrument != null && instrument.Connected)
                {
                    instrument.Disconnect();
                }
            }
        }

        /// <summary>Loads the plug-in assembly and creates its component as DormeDor does.</summary>
        public static IVFComponentClass CreateComponent(string pluginPath)
        {
            // The full path resolves a relative plug-in path against the current directory, both
            // for loading and for VFDirectories.Root.
            Assembly plugin = Assembly.LoadFrom(Path.GetFullPath(pluginPath));
            // DormeDor's folders (templates, temp files) are those of the installation, which holds the plug-ins
            VFDirectories.Root = Path.GetDirectoryName(Path.GetFullPath(pluginPath));
            // The first type in GetTypes order with that simple name that derives from VFComponent
            // is chosen. A GetTypes failure here is not caught and ends the run through Run's
            // catch.
            Type creatorType = plugin.GetTypes().FirstOrDefault(t => t.Name == "VFInstanceCreator" && typeof(VFComponent).IsAssignableFrom(t));
            if (creatorType == null)
            {
                throw new InvalidOperationException(pluginPath + " holds no VFInstanceCreator");
            }
            // Passing true also accepts a non-public parameterless constructor.
            VFComponent creator = (VFComponent)Activator.CreateInstance(creatorType, true);
            return creator.CreateInstance();
        }

        /// <summary>Runs a chain such as GetChannel(1).SetVoltage(3.3); false when it ends in a value.</summary>
        public static bool Invoke(object target, string call, out object result)
        {
            // The chain starts at the target, so the first member is looked up on it. Example:
            // "GetChannel(1).SetVoltage(3.3)" calls GetChannel with 1, then SetVoltage on its
            // result, and returns true if SetVoltage is void.
            result = target;
            bool isVoid = false;
            int position = 0;
            while (position < call.Length)
            {
                // Stops before looking up a member on a null left by the previous step, naming the
                // part of the chain that gave it.
                if (result == null)
                {
                    throw new NullReferenceException("'" + call.Substring(0, position) + "' gave null");
                }
                int end = position;
                // A member name is a run of letters, digits and underscores. "A-B" stops at '-',
                // which is neither '(' nor '.', so the check below throws FormatException.
                while (end < call.Length && (char.IsLetterOrDigit(call[end]) || call[end] == '_'))
                {
                    end++;
                }
                string member = call.Substring(position, end - position);
                List<string> arguments = null;
                if (end < call.Length && call[end] == '(')
                {
                    arguments = ParseArguments(call, ref end);
                }
                position = end < call.Length && call[end] == '.' ? end + 1 : end;
                if (end < call.Length && call[end] != '.')
                {
                    throw new FormatException("Cannot read the call '" + call + "' at position " + end);
                }

                // Only a bare name can be a property. A bare name with no such property falls
                // through to Bind with no arguments, so "Reset" and "Reset()" both call a
                // parameterless Reset.
                PropertyInfo property = arguments == null ? result.GetType().GetProperty(member) : null;
                if (property != null)
                {
                    result = property.GetValue(result);
                    isVoid = false;
                    continue;
                }
                MethodInfo method;
                object[] values = Bind(result, member, arguments ?? new List<string>(), out method);
                isVoid = method.ReturnType == typeof(void);
                // Static methods, including extension methods whose target travels in values[0],
                // are invoked without an instance.
                result = method.Invoke(method.IsStatic ? null : result, values);
                // MethodBase.Invoke writes out-parameter values back into the values array. A void
                // method's out values become the result and print joined by ", ". A non-void
                // method keeps its return value.
                if (isVoid && method.GetParameters().Any(p => p.IsOut))
                {
                    // a method that answers through out parameters: their values are its result
                    result = method.GetParameters().Where(p => p.IsOut).Select(p => values[p.Position]).ToArray();
                    isVoid = false;
                }
            }
            return isVoid;
        }

        /// <summary>
        /// Expects position on '(' and leaves it just past the matching ')'. Quotes toggle so that
        /// commas and ')' inside them do not split, but they stay in the argument for TryConvert.
        /// "F()" gives no arguments, "F(1,)" gives ["1", ""]. There is no nesting: "F(G(1))" ends
        /// at the first ')' with "G(1", and the second ')' then fails in Invoke.
        /// </summary>
        private static List<string> ParseArguments(string call, ref int position)
        {
            List<string> arguments = new List<string>();
            int start = ++position;
            bool quoted = false;
            for (; position < call.Length; position++)
            {
                char c = call[position];
                if (c == '"')
                {
                    quoted = !quoted;
                }
                else if (!quoted && (c == ',' || c == ')'))
                {
                    string argument = call.Substring(start, position - start).Trim();
                    if (argument.Length > 0 || c == ',' || arguments.Count > 0)
                    {
                        arguments.Add(argument);
                    }
                    start = position + 1;
                    if (c == ')')
                    {
                        position++;
                        return arguments;
                    }
                }
            }
            // Also reached when a quote is left open, since every later ')' is then inside it.
            throw new FormatException("Missing ')' in '" + call + "'");
        }

        /// <summary>Finds the target's method, or an extension method of a loaded assembly as a C# caller would, that takes the literals.</summary>
        private static object[] Bind(object target, string name, List<string> arguments, out MethodInfo method)
        {
            Type type = target.GetType();
            // Candidates are tried in reflection order: the type's public methods first, then
            // extension methods. Concat is lazy, so extension methods are only searched when no
            // own method accepts the literals. The first candidate whose literals all convert
            // wins, without any ranking of overloads.
            foreach (MethodInfo candidate in type.GetMethods().Where(m => m.Name == name && Takes(m.GetParameters(), arguments.Count))
                .Concat(ExtensionMethods(type, name, arguments.Count + 1)))
            {
                ParameterInfo[] parameters = candidate.GetParameters();
                int first = candidate.IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), false) ? 1 : 0;
                object[] values = new object[parameters.Length];
                if (first == 1)
                {
                    values[0] = target;
                }
                int i = 0;
                // Converts the literals left to right and stops at the first one the parameter
                // type refuses. In that case i stays short of arguments.Count, and the next
                // candidate is tried.
                while (i < arguments.Count && TryConvert(arguments[i], parameters[i + first].ParameterType, out values[i + first]))
                {
                    i++;
                }
                if (i == arguments.Count)
                {
                    // Parameters past the literals are optional or out, as Takes ensured. Optional
                    // ones get their declared default, and out ones start null for Invoke to fill.
                    for (i += first; i < parameters.Length; i++)
                    {
                        values[i] = parameters[i].IsOut ? null : parameters[i].DefaultValue;
                    }
                    method = candidate;
                    return values;
                }
            }
            throw new MissingMethodException(type.Name + " has no member " + name + " taking (" + string.Join(", ", arguments) + ")");
        }

        private static IEnumerable<MethodInfo> ExtensionMethods(Type type, string name, int parameterCount)
        {
            // Rescans every loaded assembly on each lookup, so extension classes in the plug-in
            // and its dependencies are found too.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    // When some types of an assembly fail to load, the ones that did load are
                    // still searched.
                    types = e.Types.Where(t => t != null).ToArray();
                }
                // Static classes are both abstract and sealed in metadata, which is where C#
                // extension methods live.
                foreach (MethodInfo method in types.Where(t => t.IsAbstract && t.IsSealed)
                    .SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                    .Where(m => m.Name == name && m.IsDefined(typeof(System.Runtime.CompilerServices.ExtensionAttribute), false)))
                {
                    ParameterInfo[] parameters = method.GetParameters();
                    // parameterCount counts the this parameter, hence the minus one. The first
                    // parameter must accept the target's runtime type, as with Takes on the rest.
                    if (parameters.Length > 0 && Takes(parameters.Skip(1).ToArray(), parameterCount - 1) && parameters[0].ParameterType.IsAssignableFrom(type))
                    {
                        yield return method;
                    }
                }
            }
        }

        /// <summary>True when the parameters take that many arguments: the ones left out are optional or out parameters.</summary>
        private static bool Takes(ParameterInfo[] parameters, int count)
        {
            // For (int a, int b = 0, out int c), a count of 1 or 2 is accepted. A count of 0 is
            // refused because a is required, and a count of 4 is refused because there are only
            // three parameters.
            return parameters.Length >= count && parameters.Skip(count).All(p => p.IsOptional || p.IsOut);
        }

        private static bool TryConvert(string literal, Type type, out object value)
        {
            value = null;
            // A quoted literal gives a string or object parameter its text without the quotes.
            // Other non-primitive types accept it only through a public static Parse(string) whose
            // result fits the type. A null result counts as a refusal.
            if (literal.Length >= 2 && literal[0] == '"' && literal[literal.Length - 1] == '"')
            {
                value = literal.Substring(1, literal.Length - 2);
                if (type == typeof(string) || type == typeof(object))
                {
                    return true;
                }
                // a "string" is also a value of a type that parses strings (M8000IsiChannel.Parse("5GHz:-3dB,..."))
                MethodInfo parse = type.IsPrimitive ? null : type.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
                value = parse != null && type.IsAssignableFrom(parse.ReturnType) ? parse.Invoke(null, new[] { value }) : null;
                return value != null;
            }
            // Only exact, case-sensitive member names are accepted; numbers and comma-joined flag
            // names are refused.
            if (type.IsEnum)
            {
                if (!Enum.GetNames(type).Contains(literal))
                {
                    return false;
                }
                value = Enum.Parse(type, literal);
                return true;
            }
            if (type == typeof(bool))
            {
                // Only lowercase true and false are accepted; "True" is refused.
                value = literal == "true";
                return literal == "true" || literal == "false";
            }
            double number;
            // Numbers are read invariantly, with a dot as decimal separator and exponents allowed.
            // Integer types take only whole values, so "3.0" gives 3 for an int while "3.5" is
            // refused and can match a double overload instead. An unquoted literal is never
            // accepted as a string.
            if (type.IsPrimitive && double.TryParse(literal, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                && (type == typeof(double) || type == typeof(float) || number == Math.Floor(number)))
            {
                value = Convert.ChangeType(number, type, CultureInfo.InvariantCulture);
                return true;
            }
            return false;
        }

        public static string Format(object value)
        {
            if (value == null)
            {
                return "null";
            }
            // Collections print their items joined by ", ", recursively and without brackets. A
            // string is kept whole rather than printed as its characters.
            if (value is IEnumerable && !(value is string))
            {
                return string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format));
            }
            // Uses the invariant culture, so 3.3 prints as "3.3" whatever the machine's culture.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
