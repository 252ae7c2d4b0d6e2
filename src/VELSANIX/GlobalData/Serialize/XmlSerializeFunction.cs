using System.IO;
using System.Xml.Serialization;

namespace VELSANIX.GlobalData.Serialize
{
    /// <summary>Settings objects to and from XML text, for the settings screens' import and export.</summary>
    public static class XmlSerializeFunction
    {
        public static T XmlDeserialize<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        public static string XmlSerialize(object value)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }
    }
}
