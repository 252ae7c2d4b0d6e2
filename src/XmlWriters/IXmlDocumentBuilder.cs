/*
 * Document-level node that acts as a factory. Its Create methods return an IXmlNode for text,
 * comments, CDATA, whitespace, declarations, doctypes, attributes, entity references and namespace
 * nodes. Element creation is the exception and returns an IXmlWriterHelper.
 */
using System.Runtime.CompilerServices;
namespace XmlWriters
{
internal interface IXmlDocumentBuilder : XmlNodes.IXmlNode
{
    XmlNodes.IXmlNode CreateText(string text);
    XmlNodes.IXmlNode CreateComment(string text);
    XmlNodes.IXmlNode CreateCData(string data);
    XmlNodes.IXmlNode CreateWhitespace(string text);
    XmlNodes.IXmlNode CreateSignificantWhitespace(string text);
    XmlNodes.IXmlNode CreateDeclaration(string version, string encoding, string standalone);
    XmlNodes.IXmlNode CreateDocumentType(string name, string publicId, string systemId, string internalSubset);
    XmlNodes.IXmlNode CreateAttribute(string name, string value);
    /// <summary>
    /// Returns an IXmlWriterHelper rather than a plain node, which adds InsertChild, ReadAttribute
    /// and IsEmpty on top of IXmlNode.
    /// </summary>
    IXmlWriterHelper CreateElementWriter(string elementName);
    /// <summary>
    /// Namespaced variant that takes a qualified name together with a namespace URI.
    /// </summary>
    IXmlWriterHelper CreateNamedElementWriter(string qualifiedName, string namespaceUri);
    XmlNodes.IXmlNode CreateEntityReference(string name, string data);
    XmlNodes.IXmlNode CreateNamespaceNode(string prefix, string localName, string namespaceUri);
    IXmlWriterHelper Writer
    {
        get;
    }

}
}
