/*
 * Wraps XmlSerializer to turn objects of a given type into XML text and back, building a new
 * serializer for the type on each call.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace MiniAlert.Helper
{
    public class XmlHelper
    {
        /// <summary>
        /// 反序列化
        /// </summary>
        public static object Deserialize(Type type, string xml)
        {
            // Any failure, including malformed XML or a type mismatch, returns null instead of
            // throwing.
            try
            {
                using (StringReader sr = new StringReader(xml))
                {
                    XmlSerializer xmldes = new XmlSerializer(type);
                    return xmldes.Deserialize(sr);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public static object Deserialize(Type type, Stream stream)
        {
            // Unlike the string overload, errors propagate to the caller.
            XmlSerializer xmldes = new XmlSerializer(type);
            return xmldes.Deserialize(stream);
        }

        /// <summary>
        /// 序列化
        /// </summary>
        public static string Serialize(Type type, object obj)
        {
            // Serialize writes UTF-8 with a declaration; StreamReader detects the BOM when
            // reading back.
            MemoryStream stream = new MemoryStream();

            // This constructor runs outside the try, so a type the serializer cannot handle still
            // throws.
            XmlSerializer xml = new XmlSerializer(type);
            try
            {
                // Failures during serialization come as InvalidOperationException and are returned
                // as an empty string.
                xml.Serialize(stream, obj);
            }
            catch (InvalidOperationException)
            {
                return string.Empty;
            }
            stream.Position = 0;
            return new StreamReader(stream).ReadToEnd();
        }
    }
}
