using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	/// XML reader of the engine, on System.Xml. h(text) parses a document into a tree of
	/// ElementNode (when d(true), the default) and, when e(true) and a handler was given, fires
	/// the handler's events as it reads. j(path) then selects a node and r/p/q/m/b/c read it.
	/// Paths: "/" is the top element, "/A/B" names a child at each level (the first child of that
	/// name), "[n]" is the n-th child (1-based), and "" is the document itself (its one child is
	/// the top element). An empty document parses to nothing: every path but "" and "/" fails.
	/// Attributes are numbered from 1 in document order; b(i) returns the value as written in the
	/// source (escaped), p() returns the text with entities resolved.
	/// </summary>
	internal class ibq31ak
	{
		private static readonly Regex DocTypePattern = new Regex("<!DOCTYPE\\s+([^\\s>\\[]+)[^>\\[]*>", RegexOptions.Compiled);

		private readonly IXmlEvents contentHandler;

		private readonly IXmlEvents otherHandler;

		private bool buildTree = true;

		private bool fireEvents = true;

		private ElementNode document;

		private ElementNode current;

		internal ibq31ak(IXmlEvents contentHandler, IXmlEvents otherHandler)
		{
			this.contentHandler = contentHandler;
			this.otherHandler = otherHandler;
			s();
		}

		/// <summary>Forgets the parsed document.</summary>
		internal void s()
		{
			document = NewNode(null, "", "", "");
			current = document;
		}

		/// <summary>Whether h() keeps the parsed tree for path navigation.</summary>
		internal void d(bool keepTree)
		{
			buildTree = keepTree;
		}

		/// <summary>Whether h() fires the handlers' events.</summary>
		internal void e(bool events)
		{
			fireEvents = events;
		}

		/// <summary>Parses a document; malformed XML throws ibq31dt.</summary>
		internal void h(ibq31t xml)
		{
			s();
			string text = (ibq31t.a(xml) ?? "").TrimStart('\uFEFF', ' ', '\t', '\r', '\n');
			if (text.Length == 0)
			{
				return;
			}
			// A DOCTYPE is only a name here: it is reported and taken out, so that no DTD is
			// looked up (qbXML requests carry a PUBLIC id without a system literal).
			Match doctype = DocTypePattern.Match(text);
			if (doctype.Success)
			{
				if (fireEvents && otherHandler != null)
				{
					otherHandler.e(ibq31t.a(doctype.Groups[1].Value));
				}
				text = text.Remove(doctype.Index, doctype.Length);
			}
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Ignore;
			settings.XmlResolver = null;
			settings.IgnoreWhitespace = false;
			try
			{
				using (XmlReader reader = XmlReader.Create(new StringReader(text), settings))
				{
					Read(reader);
				}
			}
			catch (XmlException ex)
			{
				s();
				throw new ibq31dt(901, ibq31t.a("XML parse error: " + ex.Message));
			}
		}

		private void Read(XmlReader reader)
		{
			ElementNode node = document;
			IXmlEvents events = fireEvents ? contentHandler : null;
			IXmlEvents others = fireEvents ? otherHandler : null;
			while (reader.Read())
			{
				switch (reader.NodeType)
				{
				case XmlNodeType.Element:
				{
					bool isEmpty = reader.IsEmptyElement;
					string prefix = reader.Prefix.Length == 0 ? "" : reader.Prefix + ":";
					ElementNode child = NewNode(node, prefix, reader.NamespaceURI, reader.LocalName);
					while (reader.MoveToNextAttribute())
					{
						child.InitListA.d(ibq31t.a(reader.Name));
						child.InitListB.d(b(ibq31t.a(reader.Value)));
						if (others != null && (reader.Prefix == "xmlns" || reader.Name == "xmlns"))
						{
							others.b(ibq31t.a(reader.Prefix == "xmlns" ? reader.LocalName : ""), ibq31t.a(reader.Value));
						}
					}
					reader.MoveToElement();
					if (buildTree)
					{
						node.AddChild(child);
					}
					if (events != null)
					{
						events.b(child.Namespace, child.LocalName, child.QualifiedName, isEmpty);
					}
					if (isEmpty)
					{
						if (events != null)
						{
							events.a(child.Namespace, child.LocalName, child.QualifiedName, true);
						}
					}
					else
					{
						node = child;
					}
					break;
				}
				case XmlNodeType.EndElement:
					if (events != null)
					{
						events.a(ibq31t.a(reader.NamespaceURI), ibq31t.a(reader.LocalName), ibq31t.a(reader.Name), false);
					}
					node = node.Parent ?? document;
					break;
				case XmlNodeType.Text:
				case XmlNodeType.CDATA:
				case XmlNodeType.SignificantWhitespace:
					AddText(node, reader.Value, events);
					break;
				case XmlNodeType.Whitespace:
					if (node != document)
					{
						AddText(node, reader.Value, null);
					}
					if (others != null)
					{
						others.b(ibq31t.a(reader.Value));
					}
					break;
				case XmlNodeType.Comment:
					if (others != null)
					{
						others.a(ibq31t.a(reader.Value));
					}
					break;
				case XmlNodeType.ProcessingInstruction:
					if (others != null)
					{
						others.a(ibq31t.a(reader.Name), ibq31t.a(reader.Value));
					}
					break;
				}
			}
		}

		private static void AddText(ElementNode node, string text, IXmlEvents events)
		{
			foreach (char c in text)
			{
				node.Properties.a(c);
			}
			if (events != null)
			{
				events.a(Encoding.UTF8.GetBytes(ibq31t.a(b(ibq31t.a(text)))));
			}
		}

		private static ElementNode NewNode(ElementNode parent, string prefix, string ns, string localName)
		{
			// The first two lists hold the attributes: names and values (as written); the third is not filled.
			return new ElementNode(parent, ibq31t.a(prefix), ibq31t.a(ns), ibq31t.a(localName), new ibq31b(), new ibq31b(), new ibq31b());
		}

		/// <summary>Selects the node at path; a path that names no node throws ibq31dt.</summary>
		internal void j(ibq31t path)
		{
			current = Find(path);
		}

		private ElementNode Find(ibq31t path)
		{
			string text = ibq31t.a(path) ?? "";
			if (text.Length == 0)
			{
				return document;
			}
			ElementNode node = document;
			if (text == "/")
			{
				return document.ChildCount() > 0 ? document.GetChild(0) : document;
			}
			foreach (string step in text.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int index;
				if (step.StartsWith("[") && step.EndsWith("]"))
				{
					int position;
					if (!int.TryParse(step.Substring(1, step.Length - 2), out position))
					{
						throw new ibq31dt(901, ibq31t.a("Bad XPath: " + text));
					}
					index = position - 1;
				}
				else
				{
					index = node.IndexOfName(ibq31t.a(step));
				}
				if (index < 0 || index >= node.ChildCount())
				{
					throw new ibq31dt(901, ibq31t.a("XPath not found: " + text));
				}
				node = node.GetChild(index);
			}
			return node;
		}

		/// <summary>Number of attributes of the current node.</summary>
		internal int m()
		{
			return current.InitListA.c();
		}

		/// <summary>Name of attribute i (1-based).</summary>
		internal ibq31t c(int i)
		{
			return (ibq31t)current.InitListA.b(i - 1);
		}

		/// <summary>Value of attribute i (1-based), as written in the source.</summary>
		internal ibq31t b(int i)
		{
			return (ibq31t)current.InitListB.b(i - 1);
		}

		/// <summary>Number of child elements of the current node.</summary>
		internal int q()
		{
			return current.ChildCount();
		}

		/// <summary>Qualified name of the current node ("" for the document).</summary>
		internal ibq31t r()
		{
			return current.QualifiedName;
		}

		/// <summary>Text of the current node, entities resolved.</summary>
		internal ibq31t p()
		{
			return current.Properties.b();
		}

		/// <summary>Inner XML of the node at path; the current node stays.</summary>
		internal ibq31t d(ibq31t path)
		{
			return InnerXml(Find(path));
		}

		protected ibq31t InnerXml(ElementNode node)
		{
			StringBuilder xml = new StringBuilder();
			WriteInner(node, xml);
			return ibq31t.a(xml.ToString());
		}

		protected ElementNode Current
		{
			get { return current; }
		}

		private static void WriteInner(ElementNode node, StringBuilder xml)
		{
			int count = node.ChildCount();
			if (count == 0)
			{
				xml.Append(ibq31t.a(b(node.Properties.b())));
				return;
			}
			for (int index = 0; index < count; index++)
			{
				ElementNode child = node.GetChild(index);
				string name = ibq31t.a(child.QualifiedName);
				xml.Append('<').Append(name);
				for (int attribute = 0; attribute < child.InitListA.c(); attribute++)
				{
					xml.Append(' ').Append(child.InitListA.b(attribute)).Append("=\"").Append(child.InitListB.b(attribute)).Append('"');
				}
				xml.Append('>');
				WriteInner(child, xml);
				xml.Append("</").Append(name).Append('>');
			}
		}

		/// <summary>Escapes text for use as XML content or attribute value.</summary>
		internal static ibq31t b(ibq31t text)
		{
			return ibq31t.a(System.Security.SecurityElement.Escape(ibq31t.a(text)) ?? "");
		}

		/// <summary>Resolves the five predefined entities and numeric character references.</summary>
		internal static ibq31t c(ibq31t text)
		{
			string value = ibq31t.a(text);
			if (value == null)
			{
				return ibq31t.a("");
			}
			StringBuilder plain = new StringBuilder(value.Length);
			int index = 0;
			while (index < value.Length)
			{
				int end;
				if (value[index] == '&' && (end = value.IndexOf(';', index)) > index)
				{
					string entity = value.Substring(index + 1, end - index - 1);
					string replacement = null;
					switch (entity)
					{
					case "amp": replacement = "&"; break;
					case "lt": replacement = "<"; break;
					case "gt": replacement = ">"; break;
					case "quot": replacement = "\""; break;
					case "apos": replacement = "'"; break;
					default:
						int code;
						if (entity.StartsWith("#x") && int.TryParse(entity.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out code)
							|| entity.StartsWith("#") && !entity.StartsWith("#x") && int.TryParse(entity.Substring(1), out code))
						{
							replacement = char.ConvertFromUtf32(code);
						}
						break;
					}
					if (replacement != null)
					{
						plain.Append(replacement);
						index = end + 1;
						continue;
					}
				}
				plain.Append(value[index]);
				index++;
			}
			return ibq31t.a(plain.ToString());
		}

		/// <summary>
		/// Whether text holds only characters XML allows (no control characters other than tab,
		/// carriage return and line feed).
		/// </summary>
		internal static bool a(ibq31t text)
		{
			string value = ibq31t.a(text);
			if (value == null)
			{
				return true;
			}
			foreach (char c in value)
			{
				if (c < ' ' && c != '\t' && c != '\r' && c != '\n' || c == '\uFFFE' || c == '\uFFFF')
				{
					return false;
				}
			}
			return true;
		}
	}
}
