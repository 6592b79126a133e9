/*
 * Serialization helpers that extend any object.
 */
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace App.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// A null source becomes an empty anonymous object, so the output is "{}". Null properties
        /// are left out of the result.
        /// </summary>
        public static string ToJson(this object source, Formatting formatting = Formatting.None)
        {
            var settings = new JsonSerializerSettings
            {
                Formatting = formatting,
                NullValueHandling = NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                PreserveReferencesHandling = PreserveReferencesHandling.None,
                ObjectCreationHandling = ObjectCreationHandling.Replace
            };
            return JsonConvert.SerializeObject(source ?? new { }, settings);
        }

        /// <summary>
        /// XmlSerializer is built from the compile-time type T, not from the runtime type of
        /// source. In the configurators, T is the concrete model class.
        /// </summary>
        public static string ToXml<T>(this T source) where T : class
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var stringWriter = new StringWriter())
            {
                serializer.Serialize(stringWriter, source);
                return stringWriter.ToString();
            }
        }
    }
}
