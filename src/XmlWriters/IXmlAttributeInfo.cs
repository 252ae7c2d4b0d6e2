/*
 * Attribute-specific extension of IXmlNode. It reads the prefix, the namespace URI and an XmlSpace
 * string, and it sets the local name and the namespace URI.
 */
using System.Runtime.CompilerServices;
namespace XmlWriters
{
internal interface IXmlAttributeInfo : XmlNodes.IXmlNode
{
    [SpecialName]
    string GetAttributePrefix();
    [SpecialName]
    string GetAttributeNamespaceUri();
    [SpecialName]
    void SetLocalName(string value);
    [SpecialName]
    string GetXmlSpace();
    [SpecialName]
    void SetAttributeNamespaceUri(string value);
}
}
