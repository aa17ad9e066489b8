/*
 * Holds the options for one conversion job and turns them into text and back. ToString("C") writes
 * every non-null public field and writable property as -name="value", and BuildFrom parses such
 * arguments into a fresh instance, setting members by exact name through reflection. ToString("N")
 * gives a sorted, readable listing that leaves out members marked with SensitiveAttribute.
 * Copying, both formats and parsing all enumerate public instance members by reflection. So any
 * public field or settable property added to the class passes through all of them, and it can be
 * parsed back only if it is a string, int, bool or enum.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Linq;
using log4net;

namespace Autodesk.ExtractorUtility
{
    /// <summary>
    /// Marks a member whose value must not be written to logs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class SensitiveAttribute : System.Attribute
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SensitiveAttribute()
        {
        }
    }

    /// <summary>
    /// ConvertionOptions class.
    /// </summary>
    public class ConvertionOptions
    {
        /// <summary>
        /// Public fields like this one are matched by their exact, case-sensitive name when
        /// parsing, so renaming one changes its command-line switch.
        /// </summary>
        public string outdir;

        public string outdirRoot;

        public string indexJsonFile;

        /// <summary>
        /// Auto-properties with setters are treated like the public fields: copied, written and
        /// parsed by name.
        /// </summary>
        public string OriginalRvtPath { get; set; }

        public string RvtPath { get; set; }

        public string JournalPath { get; set; }

        /// <summary>
        /// bubbleid and taskid start as empty strings, so they are written as -bubbleid="" instead
        /// of being left out as null members are.
        /// </summary>
        public string bubbleid;

        public string taskid;

        /// <summary>
        /// Has no setter, so the copy constructor, both string formats and BuildFrom all skip it;
        /// it is true whenever dwfx or svf is true.
        /// </summary>
        public bool propDb
        {
            get
            {
                return this.dwfx || this.svf;
            }
        }

        /// <summary>
        /// The constructor sets dwfx, svf and postPropDb to true and aecModelData and isCloudModel
        /// to false. A switch given without a value, such as -svf, is parsed as "true".
        /// </summary>
        public bool dwfx;
        public bool isCloudModel;
        public bool svf;
        public bool postPropDb;
        public bool aecModelData;

        /// <summary>
        /// An int property: BuildFrom uses int.Parse, so non-numeric text logs a warning and leaves
        /// the default 0.
        /// </summary>
        public int ProcessNum
        {
            get;
            set;
        }

        public int RevitExtractorProcessId { get; set; }

        public int ClientType { get; set; }

        /// <summary>
        /// The constructor leaves this at 0; DEFAULT_SVF_GEOMETRYPACK_SIZE is not applied to it
        /// here.
        /// </summary>
        public int svfGeometryPackSize;

        public bool exportInstanceofAttribute;

        public string rasterImageType;

        public string DocGUID { get; set; }

        public string RCEPath { get; set; }

        public string TempRoot;

        public string LogPath { get; set; }

        /// <summary>
        /// SensitiveAttribute keeps this property, and CredentialSecret below, out of the "N"
        /// listing.
        /// </summary>
        [Sensitive]
        public string CredentialKey { get; set; }

        [Sensitive]
        public string CredentialSecret { get; set; }

        /// <summary>
        /// Looked up on each access rather than stored; log4net hands back the same logger for the
        /// same type.
        /// </summary>
        private static ILog Log => LogManager.GetLogger(typeof(ConvertionOptions));

        public ConvertionOptions()
        {
            // Runs after the field initializers, so rvtLanguageWhenSaved and fileSavedVersion
            // already hold their defaults here.
            this.dwfx = this.svf = this.postPropDb = true;
            this.aecModelData = false;
            this.isCloudModel = false;
            this.RevitExtractorProcessId = 0;
            this.bubbleid = this.taskid = "";
            this.RCEPath = null;
            this.LogPath = DEFAULT_LOG_PATH;
            this.CredentialKey = null;
            this.CredentialSecret = null;
        }

        /// <summary>
        /// Create a copy of options.
        /// </summary>
        /// <param name="options">Options to copy.</param>
        public ConvertionOptions(ConvertionOptions options)
        {
            // Copies every public instance field, then every writable public property. All of them
            // are strings, ints or bools, so the copy shares no mutable state with the source.
            foreach (var fi in typeof(ConvertionOptions).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                fi.SetValue(this, fi.GetValue(options));
            }

            foreach (var pi in typeof(ConvertionOptions).GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                // Skips propDb, which is derived from dwfx and svf and so is reproduced by copying
                // those two.
                if (pi.CanWrite == false)
                    continue;

                pi.SetValue(this, pi.GetValue(options, null), null);
            }
        }

        /// <summary>
        /// Performs a string conversion on an object of this class.
        /// </summary>
        /// <returns>The string representing this class.</returns>
        public override string ToString()
        {
            // The parameterless override uses the command-line form.
            return this.ToString("C");
        }

        /// <summary>
        /// Escapes a string so it can sit inside a double-quoted Windows command-line argument;
        /// values of other types are returned unchanged.
        /// </summary>
        private object EscapeValue(object value)
        {
            var stringValue = value as string;
            // Each quote gets a backslash, and any backslashes just before it are doubled: a"b
            // becomes a\"b, and a\"b becomes a\\\"b.
            if (stringValue != null && stringValue.Contains("\""))
                value = stringValue = Regex.Replace(stringValue, @"(\\*)""", @"$1$1\""");
            // A trailing backslash gets one more, so it does not escape the closing quote the
            // caller adds: C:\out\ becomes C:\out\\.
            if (stringValue != null && stringValue.EndsWith(@"\", StringComparison.Ordinal))
                value = value + @"\";

            return value;
        }

        private string ToCommandLineArgumentsString()
        {
            List<string> commandLineArguments = new List<string>();

            // Fields are written first, then properties, each in the order reflection returns
            // them.
            foreach (FieldInfo fi in typeof(ConvertionOptions).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                object value = fi.GetValue(this);

                // Null members are left out entirely, while empty strings are written as -name="".
                // Ints and bools are formatted by String.Format, e.g. -dwfx="True", which
                // bool.Parse in BuildFrom accepts.
                if (value != null)
                {
                    commandLineArguments.Add(String.Format("-{0}=\"{1}\"", fi.Name, EscapeValue(value)));
                }
            }

            foreach (PropertyInfo pi in typeof(ConvertionOptions).GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (pi.CanWrite == false)
                    continue;

                object value = pi.GetValue(this, null);

                if (value != null)
                {
                    commandLineArguments.Add(String.Format("-{0}=\"{1}\"", pi.Name, EscapeValue(value)));
                }
            }
            // Arguments are separated by single spaces, forming one command-line string.
            return String.Join(" ", commandLineArguments);
        }

        private string ToNameValuePairsString()
        {
            // Keyed by member name, so the listing is sorted by name below regardless of
            // reflection order.
            Dictionary<string, string> nameValuePairs = new Dictionary<string, string>();

            foreach (FieldInfo fi in typeof(ConvertionOptions).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                // Members marked Sensitive are omitted entirely, not masked.
                if (Attribute.IsDefined(fi, typeof(SensitiveAttribute))) continue;

                object value = fi.GetValue(this);

                // Three cases are told apart, so the listing shows the text, "(empty)" for an
                // empty string, or "(null)" for null.
                if (value != null && value.ToString() != String.Empty)
                {
                    nameValuePairs[fi.Name] = value.ToString();
                }
                else if (value != null)
                {
                    nameValuePairs[fi.Name] = "(empty)";
                }
                else
                {
                    nameValuePairs[fi.Name] = "(null)";
                }
            }

            foreach (PropertyInfo pi in typeof(ConvertionOptions).GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (Attribute.IsDefined(pi, typeof(SensitiveAttribute))) continue;
                if (pi.CanWrite == false) continue;

                object value = pi.GetValue(this, null);

                if (value != null && value.ToString() != String.Empty)
                {
                    nameValuePairs[pi.Name] = value.ToString();
                }
                else if (value != null)
                {
                    nameValuePairs[pi.Name] = "(empty)";
                }
                else
                {
                    nameValuePairs[pi.Name] = "(null)";
                }
            }

            // Produces one "name = value" line per member, sorted by name and joined with \n.
            return String.Join("\n", nameValuePairs.OrderBy(kv => kv.Key).Select(kv => String.Format("{0} = {1}", kv.Key, kv.Value)));
        }

        /// <summary>
        /// Performs a string conversion on an object of this class.
        /// </summary>
        /// <param name="format">The format string flag. "C" for command line, "N" for name-value pairs.</param>
        /// <returns>The string representing this class.</returns>
        public string ToString(string format)
        {
            // Format letters are case-sensitive: "c", null or any other value falls through to
            // ArgumentOutOfRangeException.
            if (format == "C")
            {
                return ToCommandLineArgumentsString();
            }
            else if (format == "N")
            {
                return ToNameValuePairsString();
            }

            throw new ArgumentOutOfRangeException("format");
        }

        /// <summary>
        /// Contains all the keyval pair from cli input
        /// </summary>
        public static Dictionary<string, string> ParseCommandLineArguments(string[] args)
        {
            // build a map from args
            Dictionary<string, string> result = new Dictionary<string, string>();

            // Splits on a leading -, -- or /, and on = or :. With a limit of 3 parts, a later : or
            // = stays inside the value. For example, -outdir=C:\x gives "", "outdir", "C:\x"; -svf
            // gives "", "svf"; a bare word gives one part.
            Regex splitter = new Regex(@"^-{1,2}|^/|=|:", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Removes at most one leading and one trailing quote, single or double, so "abc" and
            // 'abc' both become abc.
            Regex quoteRemover = new Regex(@"^['""]?(.*?)['""]?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            // Name of a switch that is still waiting for its value from the next argument.
            String currentName = null;

            foreach (String arg in args)
            {
                String[] parts = splitter.Split(arg, 3);

                switch (parts.Length)
                {
                    // A value for the preceding switch
                    case 1:
                        // A bare value is kept only if a switch came just before it; otherwise it
                        // is ignored.
                        if (currentName != null)
                        {
                            // For duplicate names the first value seen is kept and later ones are
                            // dropped without notice.
                            if (!result.ContainsKey(currentName))
                            {
                                parts[0] = quoteRemover.Replace(parts[0], "$1");
                                result.Add(currentName, parts[0]);
                            }
                            currentName = null;
                        }
                        continue;

                    case 2:
                        // If we are dealing with case 2 we've got a new name so we have to
                        // finish off the prior name.  Or all names are single value so then
                        // we want to set it as "true".
                        if (currentName != null && !result.ContainsKey(currentName))
                            result.Add(currentName, "true");

                        // Now we set the name to prepare for the next loop
                        currentName = parts[1];
                        continue;

                    case 3:
                        // A switch with its value after the : or =
                        if (currentName != null && !result.ContainsKey(currentName))
                            result.Add(currentName, "true");

                        currentName = parts[1];

                        // Here too the first occurrence of a name wins.
                        if (!result.ContainsKey(currentName))
                        {
                            parts[2] = quoteRemover.Replace(parts[2], "$1");
                            result.Add(currentName, parts[2]);
                        }

                        // The value was given inline, so the next bare argument is not attached to
                        // this switch.
                        currentName = null;
                        continue;
                    default:
                        continue;
                }
            }
            // In the case where we have a trailing single value specifcation
            // We need to add curentName as a key with default value, if it is not already there.
            if (currentName != null && !result.ContainsKey(currentName))
                result.Add(currentName, "true");

            // Keys are case-sensitive, so -svf=false and -SVF=true produce two separate entries.
            return result;
        }

        public static ConvertionOptions BuildFrom(string[] args)
        {
            IDictionary<string, string> argsMap = ParseCommandLineArguments(args);

            // An empty args array yields an empty map, and then null is returned instead of an
            // instance filled with defaults.
            if (argsMap == null || argsMap.Count == 0)
                return null;

            Type currentType = typeof(ConvertionOptions);

            // Maps member names to their reflection info. Lookups are case-sensitive, so an
            // argument that matches no member, including a miscased one, is ignored without a log
            // entry.
            var currentFields = currentType.GetFields(BindingFlags.Instance | BindingFlags.Public).ToDictionary(fld => fld.Name);

            var currentProps = currentType.GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(prp => prp.CanWrite).ToDictionary(prp => prp.Name);

            // Starts from the defaults, so members absent from the arguments keep their
            // constructor values.
            ConvertionOptions options = new ConvertionOptions();
            foreach (var argKeyValPair in argsMap)
            {
                // Try to set field's value
                try
                {
                    // A failure for one pair, such as -ProcessNum=abc or a member of an
                    // unsupported type, is logged as a warning and the remaining pairs are still
                    // applied.
                    if (currentFields.ContainsKey(argKeyValPair.Key))
                    {
                        SetValue(options, currentFields[argKeyValPair.Key], argKeyValPair.Value);
                    }
                    if (currentProps.ContainsKey(argKeyValPair.Key))
                    {
                        SetValue(options, currentProps[argKeyValPair.Key], argKeyValPair.Value);
                    }
                }
                catch (Exception ex)
                {
                    Log.Warn($"Cannot set ConvertionOptions field or property value ({argKeyValPair.Key} = {argKeyValPair.Value})", ex);
                }
            }

            return options;
        }

        /// <summary>
        /// Converts the argument text to the property's type: strings as is, ints with int.Parse,
        /// bools with bool.Parse, and enums by name or number with Enum.Parse. Any other type
        /// throws NotSupportedException, which BuildFrom logs.
        /// </summary>
        static void SetValue(ConvertionOptions options, PropertyInfo propertyInfo, string value)
        {
            if (options == null)
                throw new ArgumentNullException("options");

            if (propertyInfo == null)
                throw new ArgumentNullException("propertyInfo");

            // Guards direct calls; BuildFrom already passes only writable properties.
            if (propertyInfo.CanWrite == false)
                throw new InvalidOperationException();

            Type propType = propertyInfo.PropertyType;
            if (propType == typeof(string))
            {
                propertyInfo.SetValue(options, value, null);
            }
            else if (propType == typeof(int))
            {
                propertyInfo.SetValue(options, int.Parse(value), null);
            }
            else if (propType == typeof(bool))
            {
                propertyInfo.SetValue(options, bool.Parse(value), null);
            }
            else if (propType.IsEnum)
            {
                propertyInfo.SetValue(options, Enum.Parse(propType, value), null);
            }
            else
                throw new NotSupportedException(String.Format("Not supported property type {0} for ConvertionOptions", propType.Name));
        }

        /// <summary>
        /// Field counterpart of the property overload, with the same four supported types and the
        /// same exceptions on bad text.
        /// </summary>
        static void SetValue(ConvertionOptions options, FieldInfo fieldInfo, string value)
        {
            if (options == null)
                throw new ArgumentNullException("options");

            if (fieldInfo == null)
                throw new ArgumentNullException("fieldInfo");

            Type filedType = fieldInfo.FieldType;
            if (filedType == typeof(string))
            {
                fieldInfo.SetValue(options, value);
            }
            else if (filedType == typeof(int))
            {
                fieldInfo.SetValue(options, int.Parse(value));
            }
            else if (filedType == typeof(bool))
            {
                fieldInfo.SetValue(options, bool.Parse(value));
            }
            else if (filedType.IsEnum)
            {
                fieldInfo.SetValue(options, Enum.Parse(filedType, value));
            }
            else
                throw new NotSupportedException(String.Format("Not supported field type {0} for ConvertionOptions", filedType.Name));
        }

        // Default SVF geometry pack size
        public static readonly int DEFAULT_SVF_GEOMETRYPACK_SIZE = 65535;

        // Default export instanceof attribute
        public static readonly bool DEFAULT_EXPORTINSTANCEOF = false;

        // Default raster option type for 2D views
        public static readonly string DEFAULT_RASTERQUALITYTYPE2D = "Presentation";

        // RevitExtrator log path.
        public static readonly string DEFAULT_LOG_PATH = @"C:\Log\rvt";

        // Ipc Pipe Name for main process to client process
        public static readonly string IPC_PIPE_TEMPLATE = "Main_Process_to_Client_{0}_Pipe";

        /// <summary>
        /// A public instance field with an initializer, so like the others it is copied, written in
        /// both formats and parsed by name; the language defaults to "English_USA".
        /// </summary>
        public string rvtLanguageWhenSaved = "English_USA";
        /// <summary>
        /// Holds -1 until a caller or a -fileSavedVersion argument sets it.
        /// </summary>
        public int fileSavedVersion = -1;
    }
}
