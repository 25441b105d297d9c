using System;

using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	/// Callbacks ibq31ak fires while it reads a document (SAX style). Names are passed as
	/// (namespace, local name, qualified name); text is passed as the bytes it had in the source
	/// (UTF-8, entities still escaped), so a handler can copy it into XML unchanged.
	/// </summary>
	internal interface IXmlEvents
	{
		/// <summary>Start tag; isEmpty is true for a tag written as &lt;X/&gt;.</summary>
		void b(ibq31t ns, ibq31t localName, ibq31t qualifiedName, bool isEmpty);

		/// <summary>End tag (also fired after an empty tag).</summary>
		void a(ibq31t ns, ibq31t localName, ibq31t qualifiedName, bool isEmpty);

		/// <summary>Character data.</summary>
		void a(byte[] text);

		/// <summary>Comment text.</summary>
		void a(ibq31t comment);

		/// <summary>Whitespace between elements.</summary>
		void b(ibq31t whitespace);

		/// <summary>Name of the document type declaration.</summary>
		void e(ibq31t doctypeName);

		/// <summary>Processing instruction (target, data).</summary>
		void a(ibq31t target, ibq31t data);

		/// <summary>Namespace declaration on a start tag (prefix, uri).</summary>
		void b(ibq31t prefix, ibq31t uri);
	}
}
