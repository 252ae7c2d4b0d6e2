/*
 * Node extension that inserts a child, reads an attribute by name and reports whether it is empty.
 */
using System.Runtime.CompilerServices;
namespace XmlWriters
{
internal interface IXmlWriterHelper : XmlNodes.IXmlNode
{
    void InsertChild(XmlNodes.IXmlNode child);
    string ReadAttribute(string name);
    [SpecialName]
    bool IsEmpty();
}
}
