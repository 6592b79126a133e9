/*
 * String helpers that turn JSON or XML text into typed objects.
 */
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace App.Extensions
{
    public static class StringExtensions
    {
        public static T JsonDeserialize<T>(this string source)
        {
            return JsonConvert.DeserializeObject<T>(source);
        }
        
        /// <summary>
        /// The XML root must match what XmlSerializer expects for T; otherwise Deserialize throws
        /// an InvalidOperationException.
        /// </summary>
        public static T FromXml<T>(this string value)
        {
            using (TextReader reader = new StringReader(value))
            {
                var serializer = new XmlSerializer(typeof(T));
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
