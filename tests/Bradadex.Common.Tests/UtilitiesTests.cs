/*
 * Tests the static helpers of Bradadex.Common.Utilities, which are imported with using static:
 * argument guards, string and collection extensions, JSON, XML and CSV serialization, stream
 * reading, and Base64. Sample builds one Claim that covers the awkward cases, such as CSV quoting,
 * a decimal, a date, and a nested list for deep copying. Because Claim has no equality members,
 * round trips are checked by comparing the default Json.NET output of the original and the result.
 */
using System.Globalization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Bradadex.Common.Models;
using CsvHelper;
using CsvHelper.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using static Bradadex.Common.Utilities;

namespace Bradadex.Common.Tests
{
    public class UtilitiesTests
    {
        /// <summary>
        /// Codes is a reference-type list so that Clone's depth can be observed, and since ClaimMap
        /// leaves it out, it never appears in the mapped CSV.
        /// </summary>
        public class Claim
        {
            public string Number { get; set; } public decimal Amount { get; set; }
            public DateTime ServiceDate { get; set; } public List<string> Codes { get; set; } = new();
        }

        /// <summary>
        /// The map puts Amount first even though it is declared second, renames all three headers
        /// and fixes the date format, so the expected CSV shows the effect of each setting.
        /// </summary>
        public sealed class ClaimMap : ClassMap<Claim>
        {
            public ClaimMap()
            {
                Map(c => c.Amount).Name("Billed").Index(0);
                Map(c => c.Number).Name("Claim #").Index(1);
                Map(c => c.ServiceDate).Name("Date of Service").Index(2).TypeConverterOption.Format("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// The default number holds a comma and quotes, which force CSV to quote the field and
        /// double the inner quotes.
        /// </summary>
        private static Claim Sample(string number = "C-1, \"urgent\"") =>
            new() { Number = number, Amount = 1234.5m, ServiceDate = new DateTime(2024, 3, 9), Codes = { "A1", "B2" } };

        /// <summary>
        /// Each value here must fail its guard, including the default values 0 and Guid.Empty, and
        /// every case expects ArgumentNullException, not a broader exception type.
        /// </summary>
        public static TheoryData<Action> FailingGuards => new()
        {
            () => ParamRequireStringNotNullOrEmpty(null, "s"),
            () => ParamRequireStringNotNullOrEmpty("", "s"),
            () => ParamRequireNotNull(null, "o"),
            () => ParamRequireNotDefault(0, "n"),
            () => ParamRequireNotDefault(Guid.Empty, "g"),
        };

        [Theory]
        [MemberData(nameof(FailingGuards))]
        public void Param_guards_throw_ArgumentNullException(Action guard) => Assert.Throws<ArgumentNullException>(guard);

        [Fact]
        public void ParamRequireCondition_throws_the_requested_exception_with_its_message()
        {
            // With only the value type given, ArgumentException is thrown; the second form names
            // FileNotFoundException itself, and in both cases the message passes through
            // unchanged.
            Assert.Equal("must be positive", Assert.Throws<ArgumentException>(() => ParamRequireCondition(-1, n => n > 0, "n", "must be positive")).Message);
            Assert.Equal("no file", Assert.Throws<FileNotFoundException>(() => ParamRequireCondition<Stream, FileNotFoundException>(null, s => s != null, "path", "no file")).Message);
        }

        /// <summary>
        /// Null and empty count as equal to each other, but neither matches a non-empty string.
        /// </summary>
        [Theory]
        [InlineData(null, null, true)]
        [InlineData(null, "", true)]
        [InlineData("Gold", "GOLD", true)]
        [InlineData("Gold", "Silver", false)]
        [InlineData(null, "Gold", false)]
        [InlineData("Gold", null, false)]
        [InlineData("", "Gold", false)]
        [InlineData("Gold", "", false)]
        public void IsCaseInsensitiveEqual_compares_ignoring_case(string x, string y, bool expected) => Assert.Equal(expected, x.IsCaseInsensitiveEqual(y));

        [Fact]
        public void IsAny_is_false_for_null_and_empty_and_applies_the_predicate() =>
            Assert.Equal((false, false, true, false), (((int[])null).IsAny(), new int[0].IsAny(), new[] { 1, 2 }.IsAny(n => n == 2), new[] { 1 }.IsAny(n => n == 2)));

        [Fact]
        public void Json_round_trips_with_the_given_settings_and_Clone_copies_deeply()
        {
            // The camel-case resolver has to reach the serializer, which is why the output holds
            // "serviceDate".
            var settings = new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() };

            var json = SerializeToJson(Sample(), settings);
            var original = Sample();
            // Adding to the copy's list must leave the original's list at two codes, which proves
            // the copy is deep.
            var copy = original.Clone();
            copy.Codes.Add("C3");

            Assert.Contains("\"serviceDate\":", json);
            Assert.Equal(JsonConvert.SerializeObject(Sample()), JsonConvert.SerializeObject(DeserializeFromJson<Claim>(json, settings)));
            Assert.Equal((original.Number, 2, 3), (copy.Number, original.Codes.Count, copy.Codes.Count));
        }

        [Fact]
        public void Xml_round_trips_with_options_applied_both_ways()
        {
            var overrides = new XmlAttributeOverrides();
            // Renaming the root, registering an empty namespace and omitting the declaration
            // together make the output begin directly with <MemberClaim>, and the StartsWith check
            // depends on all three.
            overrides.Add(typeof(Claim), new XmlAttributes { XmlRoot = new XmlRootAttribute("MemberClaim") });
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");
            var options = new XmlSerializerOptions { xmlAttributeOverrides = overrides, xmlSerializerNamespaces = namespaces, xmlWriterSettings = new XmlWriterSettings { OmitXmlDeclaration = true } };

            var xml = SerializeToXml(Sample(), options);
            var back = DeserializeFromXML<Claim>(xml, options);

            Assert.StartsWith("<MemberClaim><Number>", xml);
            Assert.EndsWith("</MemberClaim>", xml);
            Assert.Equal(JsonConvert.SerializeObject(Sample()), JsonConvert.SerializeObject(back));

            // The serializer built for these overrides is reused: the next round trip generates no new assembly.
            static int Generated() => AppDomain.CurrentDomain.GetAssemblies().Count(a => a.IsDynamic && a.GetName().Name!.StartsWith("Microsoft.GeneratedCode"));
            // The count is taken after the first round trip, so only the second round trip is
            // measured.
            var generated = Generated();
            DeserializeFromXML<Claim>(SerializeToXml(Sample(), options), options);
            Assert.Equal(generated, Generated());
        }

        [Fact]
        public void Csv_with_a_class_map_uses_its_names_order_and_formats_and_reads_back()
        {
            var claims = new[] { Sample(), Sample("C-2") };

            var csv = SerializeToCsv(claims, new ClaimMap());

            // Headers follow the map's order, lines end in CRLF, the amount uses a decimal point,
            // and the quoted number has its inner quotes doubled.
            Assert.Equal("Billed,Claim #,Date of Service\r\n1234.5,\"C-1, \"\"urgent\"\"\",2024-03-09\r\n1234.5,C-2,2024-03-09\r\n", csv);
            using var reader = new CsvReader(new StringReader(csv), CultureInfo.InvariantCulture);
            reader.Context.RegisterClassMap<ClaimMap>();
            var back = reader.GetRecords<Claim>().ToList();
            Assert.Equal(claims.Select(c => (c.Number, c.Amount, c.ServiceDate)), back.Select(c => (c.Number, c.Amount, c.ServiceDate)));
        }

        /// <summary>
        /// With no map, property names become the headers; the de-DE case uses a semicolon
        /// delimiter and a decimal comma.
        /// </summary>
        [Theory]
        [InlineData(null, "Amount,Code\r\n1234.5,A\r\n")]
        [InlineData("de-DE", "Amount;Code\r\n1234,5;A\r\n")]
        public void Csv_without_a_map_writes_property_names_in_the_given_culture(string culture, string expected) =>
            Assert.Equal(expected, SerializeToCsv(new[] { new { Amount = 1234.5m, Code = "A" } }, null, culture == null ? null : new CultureInfo(culture)));

        [Fact]
        public async Task ReadStreamAs_rewinds_and_reads_json_text_or_nothing()
        {
            var stream = new MemoryStream(Encoding.UTF8.GetBytes("{\"Number\":\"C-9\"}"));
            // The position is left at the end, so the helper has to rewind before it can read the
            // JSON.
            stream.Position = stream.Length;

            Assert.Equal("C-9", (await ReadStreamAs<Claim>(stream)).Number);
            // A string target returns the raw text as it is, not parsed as JSON.
            Assert.Equal("text", await ReadStreamAs<string>(new MemoryStream(Encoding.UTF8.GetBytes("text")), Encoding.UTF8));
            // An empty stream yields null instead of throwing.
            Assert.Null(await ReadStreamAs<Claim>(new MemoryStream()));
        }

        [Theory]
        [InlineData("member:secret", "bWRiNhUxFuAwH3SuwX==")]
        [InlineData("Zürich ✓", "WsO8cmljaCDinJM=")]
        public void Base64_round_trips_utf8(string plain, string encoded)
        {
            Assert.Equal(encoded, Base64Encode(plain));
            Assert.Equal(plain, Base64Decode(encoded));
            // Input that is not Base64 raises FormatException rather than returning a value.
            Assert.Throws<FormatException>(() => Base64Decode("not base64!"));
        }
    }
}
