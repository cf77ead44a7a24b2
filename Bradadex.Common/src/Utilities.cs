/*
 * Gathers static helpers for argument checks, JSON, XML and CSV conversion, stream reading and
 * Base64. Every argument check funnels into the two-type ParamRequireCondition, which builds the
 * chosen exception by reflection, and the serializers run those checks before any work. JSON calls
 * pass optional Json.NET settings straight through, and XML calls share a process-wide cache of
 * serializers keyed by type and attribute overrides. The JSON ReadStreamAs overload wraps the
 * general one with UTF-8 and a deserializing reader.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Bradadex.Common.Models;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Bradadex.Common
{
    public static class Utilities
    {
        /// <summary>
        /// Null and empty both fail; the default text names parameterName, and a given message
        /// replaces it.
        /// </summary>
        public static void ParamRequireStringNotNullOrEmpty(string currentString, string parameterName, string message = null)
        {
            ParamRequireCondition<string, ArgumentNullException>(currentString, a => !string.IsNullOrEmpty(a), parameterName, message);
        }

        public static void ParamRequireNotNull(object currentObject, string parameterName, string message = null)
        {
            ParamRequireCondition<object, ArgumentNullException>(currentObject, a => a != null, parameterName, message);
        }

        /// <summary>
        /// Fails when the value equals its type's default, so 0 for an int or Guid.Empty throws
        /// ArgumentNullException though nothing is null.
        /// </summary>
        public static void ParamRequireNotDefault<T>(T currentObject, string parameterName, string message = null) where T : struct
        {
            ParamRequireCondition<T, ArgumentNullException>(currentObject, a => !a.Equals(default(T)), parameterName, message);
        }

        /// <summary>
        /// Same check as the two-type overload but throws ArgumentException, whose one-string
        /// constructor takes the text as its message.
        /// </summary>
        public static void ParamRequireCondition<T>(T input, Predicate<T> predicate, string parameterName, string errorMessage = null)
        {
            ParamRequireCondition<T, ArgumentException>(input, predicate, parameterName, errorMessage);
        }

        /// <summary>
        /// U is built by reflection with a single string argument, so it needs a public constructor
        /// taking one string. For ArgumentNullException that string becomes the parameter name, not
        /// the message.
        /// </summary>
        public static void ParamRequireCondition<T, U>(T input, Predicate<T> predicate, string parameterName, string errorMessage = null) where U : Exception
        {
            {
                if (predicate == null) { throw new ArgumentNullException($"ParamRequireCondition requires a valid predicate"); }

                if (!predicate(input))
                {
                    // The default message says "is null" even when another condition failed.
                    var errorMesg = errorMessage ?? string.Format("The parameter " + parameterName + " is null");
                    // A U with no public constructor taking one string makes CreateInstance throw
                    // MissingMethodException in place of the intended exception.
                    throw Activator.CreateInstance(typeof(U), BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public, null, new string[] { errorMesg }, CultureInfo.CurrentCulture) as U;
                }
            }
        }

        /// <summary>
        /// A null sequence gives false instead of throwing, and a given predicate asks whether any
        /// element matches it.
        /// </summary>
        public static bool IsAny<T>(this IEnumerable<T> data, Func<T, bool> predicate = null)
        {
            if (predicate == null)
                return data != null && data.Any();
            return data != null && data.Any(predicate);
        }

        public static string SerializeToJson<T>(T data, JsonSerializerSettings serializerSettings = null)
        {
            ParamRequireNotNull(data, nameof(data));
            // Null settings fall back to Json.NET defaults; null data is rejected first, so the
            // text "null" is never produced here.
            return JsonConvert.SerializeObject(data, serializerSettings);
        }

        /// <summary>
        /// An empty string throws here rather than reaching Json.NET, while the text "null" still
        /// gives default(T).
        /// </summary>
        public static T DeserializeFromJson<T>(string serializedText, JsonSerializerSettings serializerSettings = null)
        {
            ParamRequireStringNotNullOrEmpty(serializedText, nameof(serializedText));
            return JsonConvert.DeserializeObject<T>(serializedText, serializerSettings);
        }

        // A serializer built with attribute overrides generates an assembly that is never unloaded,
        // so one is kept per type and overrides.
        private static readonly ConcurrentDictionary<(Type, XmlAttributeOverrides), XmlSerializer> xmlSerializers = new();

        /// <summary>
        /// GetOrAdd may build a serializer twice under contention, but only one is stored and
        /// returned for each key.
        /// </summary>
        private static XmlSerializer XmlSerializerFor<T>(XmlSerializerOptions options) =>
            xmlSerializers.GetOrAdd((typeof(T), options.xmlAttributeOverrides), key => new XmlSerializer(key.Item1, key.Item2));

        public static string SerializeToXml<T>(T xmlObject, XmlSerializerOptions options)
        {
            ParamRequireNotNull(xmlObject, nameof(xmlObject));
            ParamRequireNotNull(options, nameof(options));

            var serializer = XmlSerializerFor<T>(options);
            using var stringWriter = new StringWriter();
            // Formatting comes from options.xmlWriterSettings and the namespace prefixes from
            // options.xmlSerializerNamespaces.
            using var xmlWriter = XmlWriter.Create(stringWriter, options.xmlWriterSettings);
            serializer.Serialize(xmlWriter, xmlObject, options.xmlSerializerNamespaces);
            return stringWriter.ToString();
        }

        public static T DeserializeFromXML<T>(string xml, XmlSerializerOptions options)
        {
            ParamRequireStringNotNullOrEmpty(xml, nameof(xml));
            ParamRequireNotNull(options, nameof(options));

            var serializer = XmlSerializerFor<T>(options);
            // XML whose root does not match the type T makes Deserialize throw
            // InvalidOperationException.
            return (T)serializer.Deserialize(new StringReader(xml));
        }

        public static string SerializeToCsv<T>(IEnumerable<T> data, ClassMap classMap = null, CultureInfo cultureInfo = null)
        {
            ParamRequireNotNull(data, nameof(data));

            string result = null;
            // With no culture given, InvariantCulture is used, so formatted numbers and dates do
            // not change with the machine's settings.
            using (StringWriter stringWriter = new())
            using (CsvWriter csvWriter = new(stringWriter, cultureInfo ?? CultureInfo.InvariantCulture))
            {
                // A registered ClassMap sets which members become columns and their headers;
                // without one CsvHelper maps the public members of T.
                if (classMap != null)
                    csvWriter.Context.RegisterClassMap(classMap);

                csvWriter.WriteRecords(data);
                result = stringWriter.ToString();

            }

            return result;
        }

        /// <summary>
        /// Example: ("Accept", "accept") is true, and ("x", null) is false.
        /// </summary>
        public static bool IsCaseInsensitiveEqual(this string x, string y)
        {
            // Null and empty count as equal to each other.
            if (x == null && y == null || (string.IsNullOrEmpty(x) && string.IsNullOrEmpty(y)))
                return true;

            // Exactly one side null or empty means the strings differ.
            if (string.IsNullOrEmpty(x) || string.IsNullOrEmpty(y))
                return false;

            ParamRequireStringNotNullOrEmpty(x, "baseString");
            ParamRequireStringNotNullOrEmpty(y, "CompareTo");
            return x.Equals(y, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// This is a deep copy through JSON, so only members the serializer writes survive the
        /// copy.
        /// </summary>
        public static T Clone<T>(this T input, JsonSerializerSettings jsonSerializerSettings = null)
        {
            // The copy is created as the declared T, so a derived runtime object comes back as T
            // unless the settings carry type names.
            var serialized = JsonConvert.SerializeObject(input, jsonSerializerSettings);
            var deserialized = JsonConvert.DeserializeObject<T>(serialized, jsonSerializerSettings);
            return deserialized;
        }

        public static async Task<T> ReadStreamAs<T>(Stream stream, JsonSerializerSettings jsonSerializerSettings = null) where T : class
        {
            // The lambda runs only for non-empty text, since an empty stream returns null first
            // and DeserializeFromJson would throw on empty input.
            return await ReadStreamAs(stream, System.Text.Encoding.UTF8, stringValue => DeserializeFromJson<T>(stringValue, jsonSerializerSettings));
        }

        public static async Task<T> ReadStreamAs<T>(Stream stream, System.Text.Encoding encoding, Func<string, T> readerAction = null) where T : class
        {
            ParamRequireNotNull(encoding, nameof(encoding));
            ParamRequireNotNull(stream, nameof(stream));

            // A seekable stream is rewound so it is read whole. The StreamReader disposes the
            // stream afterwards.
            if (stream.CanSeek) { stream.Position = 0; }

            T returnValue = null;
            string stringData = null;

            // A byte order mark in the stream takes precedence over the given encoding.
            using (var readStream = new StreamReader(stream, encoding))
            {
                stringData = await readStream.ReadToEndAsync();
            }

            if (stringData == null || string.IsNullOrEmpty(stringData))
            {
                return returnValue;
            }

            // With no readerAction, a T other than string gives null.
            returnValue = readerAction == null ? stringData as T : readerAction(stringData);
            return returnValue;
        }

        public static string Base64Encode(string plainText)
        {
            ParamRequireStringNotNullOrEmpty(plainText, nameof(plainText));
            // Example: "hi" encodes to bytes 0x68 0x69, which give "aGk=".
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Input that is not valid Base64 throws FormatException.
        /// </summary>
        public static string Base64Decode(string encodedString)
        {
            ParamRequireStringNotNullOrEmpty(encodedString, nameof(encodedString));
            // Bytes that are not valid UTF-8 turn into the U+FFFD replacement character rather
            // than throwing.
            byte[] data = Convert.FromBase64String(encodedString);
            return System.Text.Encoding.UTF8.GetString(data);
        }
    }
}
