/*
 * Element-specific extension of IXmlNode that exposes a Prefix property along with getters for the
 * local name, base URI and inner text.
 */
using System.Runtime.CompilerServices;
namespace XmlWriters
{
internal interface IXmlElementInfo : XmlNodes.IXmlNode
{
    string Prefix
    {
        get;
    }

    [SpecialName]
    string GetLocalName();
    [SpecialName]
    string GetBaseUri();
    [SpecialName]
    string GetInnerText();
}
}
