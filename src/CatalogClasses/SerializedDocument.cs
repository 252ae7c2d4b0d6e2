using System.Globalization;
namespace CatalogClasses
{
    /// <summary>
    /// Represents a serialized document.
    /// </summary>
    public class SerializedDocument : SerializedContainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SerializedDocument"/> class.
        /// </summary>
        /// <param name="h">A <see cref="SerializedDocument"/> to initialize from.</param>
        public SerializedDocument(SerializedDocument h)
            : base(h, null)
        {
        }

        /// <summary>
        /// The public copy constructor passes null settings instead.
        /// </summary>
        internal SerializedDocument(SerializedDocument h, XmlNodes.CopySettings  settings) : base(h, settings)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerializedDocument"/> class with other content.
        /// </summary>
        /// <param name="h">The content of the document.</param>
        public SerializedDocument(object h) : base(h, XmlNodes.ResponseStatus.Value13)
        {
        }

        /// <summary>
        /// Creates a <see cref="SerializedDocument"/> from a <see cref="Common.IReaderSettings"/>.
        /// </summary>
        /// <param name="h">The <see cref="Common.IReaderSettings"/> that is written as the content of the <see cref="SerializedDocument"/>.</param>
        /// <returns>A <see cref="SerializedDocument"/> that contains the text that was written for the specified settings.</returns>
        public static SerializedDocument Serialize(Common.IReaderSettings h)
        {
            // The writer's format provider is the invariant culture, so culture-aware formatting
            // through it does not vary with the current thread's culture.
            using (var stringWriter = new System.IO.StringWriter(CultureInfo.InvariantCulture))
            using (var documentWriter = new CatalogInterfaces.DocumentTextWriter(stringWriter))
            {
                ((Common.IDocumentWriter)documentWriter).Write(h);
                // The cast selects the content constructor; the text is read before the writers
                // are disposed.
                return new SerializedDocument((object)stringWriter.ToString());
            }
        }

        /// <summary>
        /// Copies made through this override stay SerializedDocument rather than becoming the base
        /// type.
        /// </summary>
        internal override XmlWriters.ResponseValue CreateWithSettings(XmlNodes.CopySettings settings)
        {
            return new SerializedDocument(this, settings);
        }
    }
}
