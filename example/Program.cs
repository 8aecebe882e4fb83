// The control system's part, as the processor's SIMPL program does it: creates the eight modules,
// sets their parameters, joins their signals, drives the inputs named on standard input and prints
// every output change. An input line is "INSTANCE SIGNAL VALUE"; a parameter on the command line
// is "INSTANCE.PARAM=value".
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using Crestron.Logos.SplusObjects;

namespace Example
{
    /// <summary>
    /// Builds every module listed in Instances, joins the switcher modules to the TCP module, and
    /// files each module field under a name that Handle and SetParameter look up.
    /// </summary>
    public class ControlSystem
    {
        /// <summary>
        /// Each entry holds the instance name, the module class and its default parameters as
        /// space-separated PARAM=value pairs. The constructor creates, sets and starts the modules
        /// in this order. The name also prefixes every signal of that module, as in "TCP
        /// TODEVICE$".
        /// </summary>
        static readonly (string Name, Type Module, string Parameters)[] Instances =
        {
            ("SINGLEOUTPUT", typeof(UserModule_G_M24SINGLEOUTPUTLREV1_1.UserModuleClass_G_M24SINGLEOUTPUTLREV1_1), "OUTPUT=3 SCALERCONFIG=H06"),
            ("ROUTEASSEMBLE", typeof(UserModule_G_M24ROUTEASSEMBLELREV1_1.UserModuleClass_G_M24ROUTEASSEMBLELREV1_1), "CECSTART=1 CECSTOP=8"),
            ("TCP", typeof(UserModule_TCP_CONNECTION_V1_2.UserModuleClass_TCP_CONNECTION_V1_2), ""),
            ("EDID", typeof(UserModule_G_M24EDIDLREV1_1.UserModuleClass_G_M24EDIDLREV1_1), ""),
            ("PRESETS", typeof(UserModule_G_M24PRESETSLREV1_1.UserModuleClass_G_M24PRESETSLREV1_1), ""),
            ("QUADVIEW", typeof(UserModule_G_M24QUADVIEWLREV1_1.UserModuleClass_G_M24QUADVIEWLREV1_1), "QUADOUTSTART=009 QUADRES=H06"),
            ("VIDEOWALL", typeof(UserModule_G_M24VIDEOWALLLREV1_1.UserModuleClass_G_M24VIDEOWALLLREV1_1), "WALLOUTSTART=005 WALLRES=H09 WALLSIZEH=02 WALLSIZEV=02 WALLTYPE=Type1"),
            ("STRINGLENGTH", typeof(UserModule_STRING_LENGTH_V1_1.UserModuleClass_STRING_LENGTH_V1_1), "LENGTH=5"),
        };

        /// <summary>The modules that talk to the switcher through TCP.</summary>
        static readonly string[] SwitcherModules = { "SINGLEOUTPUT", "ROUTEASSEMBLE", "EDID", "PRESETS", "QUADVIEW", "VIDEOWALL" };

        /// <summary>
        /// Receives each printed output change and each message about an input line or parameter
        /// that could not be applied.
        /// </summary>
        readonly Action<string> print;
        /// <summary>Each module field under "INSTANCE NAME", array elements as "INSTANCE NAME[n]".</summary>
        readonly Dictionary<string, object> signals = new Dictionary<string, object>();

        /// <summary>
        /// The order matters. Signals must be discovered before parameters can be looked up.
        /// Parameters and joins must be in place before InitializationComplete lets FunctionMain go
        /// on. Overrides come after every default, so they win.
        /// </summary>
        public ControlSystem(Action<string> print, params string[] overrides)
        {
            this.print = print;
            List<SplusObject> modules = new List<SplusObject>();
            foreach ((string name, Type type, string parameters) in Instances)
            {
                // The instance name is passed both as InstanceName and as ReferenceID.
                SplusObject module = (SplusObject)Activator.CreateInstance(type, name, name, CrestronStringEncoding.eEncodingASCII);
                module.LogosSplusInitialize();
                // Discover reads the field values, so it follows LogosSplusInitialize.
                Discover(name, module);
                // RemoveEmptyEntries turns an empty list, as TCP, EDID and PRESETS have, into no
                // settings. Each pair becomes INSTANCE.PARAM=value, e.g. "QUADVIEW.QUADRES=H06".
                foreach (string setting in parameters.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                    SetParameter(name + "." + setting);
                modules.Add(module);
            }
            // A command-line setting such as "QUADVIEW.QUADOUTSTART=001" replaces the default 009
            // because it is applied later. A bad setting is only printed, and construction goes
            // on.
            foreach (string setting in overrides)
                SetParameter(setting);
            // These lookups and casts throw if the TCP instance has no such signal, or has one of
            // another type, and that stops construction.
            StringInput toDevice = (StringInput)signals["TCP TODEVICE$"];
            StringOutput fromDevice = (StringOutput)signals["TCP FROMDEVICE$"];
            // Every switcher module's OUTTX$ feeds the single TODEVICE$, and each FROMDEVICE$
            // change goes to all six INRX$ inputs, so every module sees every reply. These
            // handlers are added after Add's print handlers, so an OUTTX$ change is printed before
            // it is forwarded.
            foreach (string name in SwitcherModules)
            {
                ((StringOutput)signals[name + " OUTTX$"]).Changed += toDevice.Set;
                fromDevice.Changed += ((StringInput)signals[name + " INRX$"]).Set;
            }
            // InitializationComplete releases the wait in FunctionMain. FunctionMain is then
            // called on this thread, one module after another, in Instances order.
            foreach (SplusObject module in modules)
            {
                module.InitializationComplete();
                module.FunctionMain(null);
            }
        }

        /// <summary>
        /// Command-line arguments are parameter overrides. Each line from standard input goes to
        /// Handle until the input ends.
        /// </summary>
        public static void Main(string[] args)
        {
            ControlSystem system = new ControlSystem(Console.WriteLine, args);
            string line;
            while ((line = Console.ReadLine()) != null)
                system.Handle(line);
            // Events run on background threads, so without this wait the process could end while
            // queued events or delays are still pending.
            SplusObject.WaitForIdle();
        }

        /// <summary>Drives the input that the line names; digital 1 after 0 is a push, 0 after 1 a release.</summary>
        public void Handle(string line)
        {
            // The split makes at most three parts and the value keeps its spaces, so "EDID INRX$
            // input 3 EDID:2" gives the value "input 3 EDID:2".
            string[] parts = line.Split(' ', 3);
            string value = parts.Length > 2 ? parts[2] : "";
            // A one-word line has no name to look up, and a name that is not found also leaves
            // signal null. Both cases land in default.
            signals.TryGetValue(parts.Length > 1 ? parts[0] + " " + parts[1] : "", out object signal);
            switch (signal)
            {
                // Only an exact "0" or "1" drives a digital input. Anything else, even "01", falls
                // to the DigitalInput case below.
                case DigitalInput digital when value == "0" || value == "1":
                    digital.Set(value == "1");
                    break;
                // Negative numbers, values above 65535 and non-numbers fail TryParse and fall to
                // the error case below.
                case AnalogInput analog when ushort.TryParse(value, out ushort number):
                    analog.Set(number);
                    break;
                // There is no guard here, so a string input takes any value, including an empty
                // one.
                case StringInput text:
                    // One left-to-right pass turns the escapes \r, \n and \\ into CR, LF and a
                    // single backslash; any other backslash stays. Typed \\n therefore becomes a
                    // backslash followed by n, because the pair \\ is consumed first.
                    text.Set(Regex.Replace(value, @"\\([rn\\])", escape => escape.Groups[1].Value == "r" ? "\r" : escape.Groups[1].Value == "n" ? "\n" : "\\"));
                    break;
                case DigitalInput:
                case AnalogInput:
                    print("value does not fit " + parts[0] + " " + parts[1] + ": " + value);
                    break;
                // Reached by unknown names and by names of outputs, parameters or other fields,
                // which are stored in signals but are not inputs.
                default:
                    print("no such instance or input: " + line);
                    break;
            }
        }

        /// <summary>
        /// Reflection returns the module class's instance fields, public or not, including
        /// inherited protected ones. Fields that are not signals are stored too; Handle and
        /// SetParameter skip them by type.
        /// </summary>
        void Discover(string instance, SplusObject module)
        {
            foreach (FieldInfo field in module.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                // "__DOLLAR__" in a field name turns back into "$", so a field named
                // FROMDEVICE__DOLLAR__ on TCP is filed as "TCP FROMDEVICE$".
                string name = instance + " " + field.Name.Replace("__DOLLAR__", "$");
                object value = field.GetValue(module);
                // Anything that is not an InOutArray<T> is stored as one entry, whatever its type
                // or value.
                if (!field.FieldType.IsGenericType || field.FieldType.GetGenericTypeDefinition() != typeof(InOutArray<>))
                {
                    Add(name, value);
                    continue;
                }
                // The element type varies, so Count and the uint indexer are read through
                // reflection. The indexer is 1-based, so an array of 4 yields NAME[1] to NAME[4].
                PropertyInfo item = field.FieldType.GetProperty("Item");
                int count = (int)field.FieldType.GetProperty("Count").GetValue(value);
                for (uint n = 1; n <= count; n++)
                    Add(name + "[" + n + "]", item.GetValue(value, new object[] { n }));
            }
        }

        /// <summary>
        /// Attaches a printer to each output before any join is made, then stores the signal.
        /// AnalogOutput derives from DigitalOutput, so analog outputs print their number the same
        /// way.
        /// </summary>
        void Add(string name, object signal)
        {
            // String outputs escape the backslash first, then CR and LF, so "a" followed by CR
            // prints as a\r and can be typed back to Handle. Escaping CR first would double the
            // backslash it adds.
            if (signal is DigitalOutput number)
                number.Changed += value => print(name + " = " + value);
            else if (signal is StringOutput text)
                text.Changed += value => print(name + " = " + value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n"));
            // A repeated name overwrites the earlier entry instead of throwing.
            signals[name] = signal;
        }

        /// <summary>
        /// The setting needs a dot at index 1 or later and an '=' after it.
        /// "QUADVIEW.QUADOUTSTART=009" gives the key "QUADVIEW QUADOUTSTART" and the value "009".
        /// Without '=', or with '=' before the dot, nothing is found and the setting is reported.
        /// </summary>
        void SetParameter(string setting)
        {
            int dot = setting.IndexOf('.'), equals = setting.IndexOf('=');
            signals.TryGetValue(dot > 0 && equals > dot ? setting.Substring(0, dot) + " " + setting.Substring(dot + 1, equals - dot - 1) : "", out object parameter);
            string value = equals < 0 ? "" : setting.Substring(equals + 1);
            // A string parameter keeps at most 255 characters. A ushort parameter takes only text
            // that parses as 0-65535, so "H06" given to one is reported and the old value stays.
            if (parameter is StringParameter text)
                text.UpdateValue(value);
            else if (parameter is UShortParameter number && ushort.TryParse(value, out ushort parsed))
                number.Value = parsed;
            else
                print("no such parameter or value: " + setting);
        }
    }
}
