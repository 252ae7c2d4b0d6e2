/*
 * Internal abstraction of an XML node. It reports the node type, name, namespace URI, text and
 * attached data, and links up to its Parent. Children and Attributes are exposed as
 * List<IXmlNode>. SetValue assigns a string, and AppendChild adds a child and returns a node.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
namespace XmlNodes
{
internal interface IXmlNode
{
    [SpecialName]
    XmlNodeType NodeType();
    [SpecialName]
    string Name();
    List<IXmlNode> Children
    {
        get;
    }

    List<IXmlNode> Attributes
    {
        get;
    }

    [SpecialName]
    IXmlNode Parent();
    [SpecialName]
    string NamespaceUri();
    [SpecialName]
    void SetValue(string value);
    IXmlNode AppendChild(IXmlNode child);
    [SpecialName]
    string Text();
    [SpecialName]
    object Data();
}
}
