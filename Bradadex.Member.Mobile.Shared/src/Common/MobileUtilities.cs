using Microsoft.Extensions.Configuration;
using Bradadex.Common;
using Bradadex.Member.Mobile.Common.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Bradadex.Member.Mobile.Common
{
    /// <summary>
    /// A class which holds a number of utility specific for BRADADEX mobile apps, may work for other apps
    /// </summary>
    public static class MobileUtilities
    {
        /// <summary>
        /// Gets the embedded resource, returns a stream not a string
        /// </summary>
        /// <param name="baseType">Base type.</param>
        /// <param name="embeddedResourcePath">Embedded resource path.</param>
        public static Stream GetEmbeddedResourceAsStream(Type baseType, string embeddedResourcePath)
        {
            // Checks the path before touching the assembly, so a null or empty name fails on the
            // argument rather than in the resource lookup.
            embeddedResourcePath.ParamRequireStringNotNullOrEmpty(nameof(embeddedResourcePath));
            var assembly = baseType.GetTypeInfo().Assembly;
            var stream = assembly.GetManifestResourceStream(embeddedResourcePath);
            // GetManifestResourceStream returns null for an unknown name; this turns that into a
            // FileNotFoundException carrying the path. The caller owns the returned stream and
            // must dispose it.
            stream.ParamRequireCondition<Stream, FileNotFoundException>(a => a != null, nameof(embeddedResourcePath), "No file was found at the requested path " + embeddedResourcePath);
            return stream;
        }

        public static byte[] GetEmbeddedResourceAsByteArray(Type baseType, string embeddedResourcePath)
        {
            // Both streams are disposed when the method returns, after ToArray has copied the
            // bytes out.
            using var stream = GetEmbeddedResourceAsStream(baseType, embeddedResourcePath);
            using MemoryStream ms = new();
            stream.CopyTo(ms);
            return ms.ToArray();
        }
        /// <summary>
        /// ASP Net secrets - requirres "User Secrets" json file
        /// </summary>
        /// <returns>The app configuration.</returns>
        /// <param name="mainApplication">UnoApp</param>
        public static IConfiguration GetAppConfiguration(Type mainApplication)
        {
            IConfigurationRoot config = null;

            try
            {
                // The resource name must match the embedded file's full manifest name exactly,
                // including the namespace prefix, or the lookup throws.
                var json = MobileUtilities.GetEmbeddedResourceAsStream(mainApplication, "Bradadex.Member.Mobile.appsettings.Development.json");
                var embeddedResourcePrefix = "Bradadex.Member.Mobile.Shared";
                var secretFilePath = "secrets.json";
                var template = typeof(MobileUtilities).GetTypeInfo().Assembly.GetManifestResourceStream($"{embeddedResourcePrefix}.{secretFilePath}");
                // Only the embedded development settings feed the configuration.
                var configBuilder = new ConfigurationBuilder().AddJsonStream(json);
                 
                config = configBuilder.Build();
            }
            catch (Exception)
            {
                Console.WriteLine("You NEED User Secrets set up. See https://intranet.example/docs/Secrets%20directions.docx");
                throw;
            }

            return config;
        }

        /// <summary>
        /// Gets all the constants that are in a specified type, use to subscribe to messages on the message hub. Must be public.
        /// </summary>
        /// <returns>The constant list.</returns>
        /// <param name="constantType">Constant type.</param>
        public static List<string> GetConstantList(Type constantType)
        {
            var topics = new List<string>();
            // FlattenHierarchy also picks up public constants declared on base types.
            var fieldInfos = constantType.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            foreach (var fieldInfo in fieldInfos)
            {
                // IsLiteral without IsInitOnly selects const fields only, so static readonly
                // strings are excluded.
                if (fieldInfo.IsLiteral && !fieldInfo.IsInitOnly)
                {
                    var constantValue = fieldInfo.GetValue(null);
                    // Non-string constants such as ints are skipped. A null string constant would
                    // fail here, because GetType is called on null.
                    if (constantValue.GetType() == typeof(string))
                    {
                        topics.Add((string)constantValue);
                    }
                }
            }
            return topics;
        }
    }
}
