/*
 * Builds request XML from a table of field objects, sends it through the base class, checks the
 * response status and loads the returned element back into the fields. The same field table is
 * written out as an AcctSync-Export document carrying a MIC attribute, which a6 can stream to the
 * HTTP response. The ag method reads such a document back in, passing the body and MIC to
 * ibq31dx.a and loading exactly one object. Values are read through ao and written through c by
 * name: sender data, custom data-extension values, indexed "Obj[n].Field" names and Name/Id
 * suffixes on reference fields are handled there before the base class is tried. Elements of
 * loaded XML that no field claims are kept in d and e and emitted again on export.
 */
using System;
using System.Windows.Forms;

using nsoftware.core.j2cs;

namespace nsoftware.core
{
/// <summary>
/// Subclasses supply the tag pieces (a, ag, ai, ae, af) and the reset hook m, and fill j with k
/// field objects that every build, load and lookup loop walks.
/// </summary>
internal abstract class ibq31c4 : ibq31s
{
	/// <summary>
	/// The value of a() is placed into the Add and Mod tags, wraps the export body, and is what z
	/// compares element names against.
	/// </summary>
	internal abstract ibq31t a();

	internal abstract ibq31t ag();

	internal abstract ibq31t ai();

	internal abstract ibq31t ae();

	internal abstract ibq31t af();

	protected internal abstract void m();

	/// <summary>
	/// If a() gives X, this yields "&lt;XAddRq&gt;&lt;XAdd&gt;"; a5 gives the matching
	/// "&lt;/XAdd&gt;&lt;/XAddRq&gt;", and an() passes the pair to a(0, ...).
	/// </summary>
	internal ibq31t a1()
	{
		return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"),a()),ibq31t.a("AddRq><")),a()),ibq31t.a("Add>"));
	}
	internal ibq31t a5()
	{
		return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("</"),a()),ibq31t.a("Add></")),a()),ibq31t.a("AddRq>"));
	}
	/// <summary>
	/// Same pattern with Mod: "&lt;XModRq&gt;&lt;XMod&gt;", closed by ba's
	/// "&lt;/XMod&gt;&lt;/XModRq&gt;", used by ao() for operation 1.
	/// </summary>
	internal ibq31t a7()
	{
		return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"),a()),ibq31t.a("ModRq><")),a()),ibq31t.a("Mod>"));
	}
	internal ibq31t ba()
	{
		return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("</"),a()),ibq31t.a("Mod></")),a()),ibq31t.a("ModRq>"));
	}

	public bool bb()
	{
		return base.h.g("CA");
	}
	public bool a2()
	{
		return importing;
	}
	public bool a3()
	{
		return exporting;
	}
	/// <summary>
	/// Defaults to true and is switched only by the "forcelineitemupdate" name in c, where any
	/// value other than "false" counts as true.
	/// </summary>
	public bool a4()
	{
		return forceLineItemUpdate;
	}

	/// <summary>
	/// Every list starts empty; the sender fields and flags get their defaults at their
	/// declarations.
	/// </summary>
	internal ibq31c4(Object owner) : base(owner)
	{
		returnedXml = ibq31t.a("");
		importAttributeNames = new ibq31b();
		importAttributeValues = new ibq31b();
		d = new ibq31b();
		e = new ibq31b();
		lm = new ibq31b();
		ln = new ibq31b();
		appendAfterFields = new ibq31b();
		appendAfterValues = new ibq31b();
	}

	/// <summary>
	/// Tries an exact field name first, then strips a "Name" (4 chars) or "Id" (2 chars) suffix and
	/// searches again. Example: "CustomerName" finds no field, so "Customer" is searched and the
	/// kind becomes NameField. The index stays negative when nothing matches, and callers test it
	/// with &gt;= 0.
	/// </summary>
	private ibq31ae FindField(ibq31t name)
	{
		int index = ah(name);
		int kind;
		ibq31ae result;
		if (index >= 0)
		{
			result = new ibq31ae(index,PlainField);
		}
		else
		{
			kind = PlainField;
			if (name.b("Name"))
			{
				kind = NameField;
				index = ah(ibq31t.a(name.a(0,name.d() - 4)));
			}
			else if (name.b("Id"))
			{
				kind = IdField;
				index = ah(ibq31t.a(name.a(0,name.d() - 2)));
			}
			result = new ibq31ae(index,kind);
		}
		return result;
	}

	/// <summary>
	/// Linear search comparing each field's af() with name; a miss returns -100 rather than -1, so
	/// callers must check for a negative value, not for -1.
	/// </summary>
	protected internal int ah(ibq31t name)
	{
		int index;
		for (index = 0; index < k; index++)
		{
			if (j[index].af().c(ibq31t.a(name)))
			{
				return index;
			}
		}
		return -100;
	}

	/// <summary>
	/// Setting index to count ends the loop at the first match; -1 means the name is absent.
	/// </summary>
	protected internal int a(ibq31t[] names, ibq31t name, int count)
	{
		int found = -1;
		int index;
		for (index = 0; index < count; index++)
		{
			if (names[index].c(ibq31t.a(name)))
			{
				found = index;
				index = count;
			}
		}
		return found;
	}

	/// <summary>
	/// Looks up the field's ab() among the parsed element names and copies the matching value in.
	/// With markSet, a field whose b() is false is flagged through d(true). The position is
	/// returned so the caller can mark that element as claimed.
	/// </summary>
	protected internal int a(ibq31b6 field, ibq31t[] names, ibq31t[] values, int count, bool markSet)
	{
		int position = a(names,field.ab(),count);
		if (position != -1)
		{
			field.b(values[position]);
			if (markSet && !field.b())
			{
				field.d(true);
			}
		}
		return position;
	}

	/// <summary>
	/// Builds the field XML for one operation. The f hook runs first so subclasses can adjust
	/// fields. For each non-null field, usage 3 is resolved by a(index, operation), which throws
	/// 903 here, so subclasses with such fields must override it. Usage 0 with b() false throws
	/// 201. Fields are emitted only when usage is not 2 and d(operation) holds. Raw text registered
	/// with "appendafter:" follows the field whose ab() matches.
	/// </summary>
	protected internal virtual ibq31t g(int operation)
	{
		ibq31t xml = ibq31t.a("");
		int usage;
		bool special = false;
		f(operation);
		int index, appendIndex;
		for (index = 0; index < k; index++)
		{
			if (j[index] != null)
			{
				if (bi() && j[index].aa())
				{
					continue;
				}
				usage = j[index].c(operation);
				special = usage == 3;
				if (special)
				{
					usage = a(index,operation);
				}
				// A user-set field whose usage is 2 under operation 1 only logs warning 801; the
				// usage check below still leaves it out.
				if (usage == 2 && j[index].w() && operation == 1)
				{
					t(801,ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("User-set value of "),j[index].af()),ibq31t.a(": ")),j[index].e()),ibq31t.a(" cannot be set for this operation. Ignoring.")));
				}
				if (usage == 0 && !j[index].b())
				{
					if (special)
					{
						throw new ibq31ej(201,ibq31t.a(ibq31t.a(ibq31t.a("Field "),j[index].af()),ibq31t.a(" is required in this context.")));
					}
				}
				if (usage == 0 && !j[index].b())
				{
					throw new ibq31ej(201,ibq31t.a(ibq31t.a(ibq31t.a("Required field "),j[index].af()),ibq31t.a(" not specified.")));
				}
				if (usage != 2 && j[index].d(operation))
				{
					if (!bi() || !j[index].aa())
					{
						xml = ibq31t.a(xml,j[index].f(operation));
					}
				}
				appendIndex = appendAfterFields.b((Object)j[index].ab());
				if (appendIndex != -1)
				{
					xml = ibq31t.a(ibq31t.a(xml) + appendAfterValues.b(appendIndex));
				}
			}
		}
		int extraIndex;
		// Only the export operations 7 and 8 append the unclaimed elements kept from the last
		// load, as <name>value</name>.
		if (operation == 7 || operation == 8)
		{
			for (extraIndex = 0; extraIndex < d.c(); extraIndex++)
			{
				xml = ibq31t.a(xml,ibq31t.a("<" + d.b(extraIndex) + ">"));
				xml = ibq31t.a(ibq31t.a(xml) + e.b(extraIndex));
				xml = ibq31t.a(xml,ibq31t.a("</" + d.b(extraIndex) + ">"));
			}
		}
		return xml;
	}

	/// <summary>
	/// Produces be(), the open tags, the field XML, the close tags and bl(), in that order.
	/// </summary>
	protected internal virtual ibq31t a(int operation, ibq31t openTags, ibq31t closeTags)
	{
		return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(be(),openTags),g(operation)),closeTags),bl());
	}

	/// <summary>
	/// True when a non-null field named "Id" has b() set; at picks operation 7 when this holds and
	/// 8 otherwise.
	/// </summary>
	private bool HasIdField()
	{
		int index;
		for (index = 0; index < k; index++)
		{
			if (j[index] != null && j[index].af().c("Id") && j[index].b())
			{
				return true;
			}
		}
		return false;
	}

	public virtual ibq31t at()
	{
		exporting = true;
		ibq31t fields = g(HasIdField() ? 7 : 8);
		exporting = false;
		ibq31t openTag = ibq31t.a(ibq31t.a(ibq31t.a("<"),a()),ibq31t.a(">"));
		ibq31t closeTag = ibq31t.a(ibq31t.a(ibq31t.a("</"),a()),ibq31t.a(">"));
		ibq31t body = ibq31t.a("");
		if (!senderName.c(""))
		{
			body = ibq31t.a(body,ibq31t.a(ibq31t.a(ibq31t.a("<SenderName>"),senderName),ibq31t.a("</SenderName>")));
		}
		if (!senderAddress.c(""))
		{
			body = ibq31t.a(body,ibq31t.a(ibq31t.a(ibq31t.a("<SenderAddress>"),senderAddress),ibq31t.a("</SenderAddress>")));
		}
		body = ibq31t.a(body,ibq31t.a(ibq31t.a(openTag,fields),closeTag));
		int mic = ibq31dx.a(body);
		ibq31t export = ibq31t.a("<?xml version=\"1.0\" ?>");
		export = ibq31t.a(export,ibq31t.a(ibq31t.a("<AcctSync-Export Version=\""),ibq31s.kv));
		export = ibq31t.a(export,ibq31t.a("\" MIC=\"" + mic + "\">"));
		export = ibq31t.a(export,body);
		export = ibq31t.a(export,ibq31t.a("</AcctSync-Export>"));
		return export;
	}

	/// <summary>
	/// The export is built before the context check. Without an HTTP context this throws 862. The
	/// response is sent as a download named QBImport.axm, with Content-Length set from export.d().
	/// Any exception while writing is rethrown as 861 carrying its message.
	/// </summary>
	public void a6()
	{
		ibq31t export = at();
		System.Web.HttpContext context = System.Web.HttpContext.Current;
		if (context == null)
		{
			throw new ibq31ej(862,ibq31t.a("There is no HTTP context."));
		}
		try
		{
			System.Web.HttpContext.Current.Response.Clear();
			System.Web.HttpContext.Current.Response.ContentType = "application/force-download";
			System.Web.HttpContext.Current.Response.AppendHeader("Content-Disposition","inline; filename=QBImport.axm");
			System.Web.HttpContext.Current.Response.AppendHeader("Content-Length",export.d().ToString());
			System.Web.HttpContext.Current.Response.AppendHeader("Connection","close");
			System.Web.HttpContext.Current.Response.Write(ibq31t.a(export));
			System.Web.HttpContext.Current.Response.Flush();
			System.Web.HttpContext.Current.Response.Close();
		}
		catch (System.Exception ex)
		{
			throw new ibq31ej(861,ibq31t.a(ex.Message));
		}
	}

	protected internal virtual bool z(ibq31t element)
	{
		return element.c(ibq31t.a(a()));
	}

	/// <summary>
	/// The attribute lists are rebuilt on each call, so "import-" lookups in ao only see the latest
	/// document. The text from the first "&lt;" after the root start up to
	/// "&lt;/AcctSync-Export&gt;" goes to ibq31dx.a together with the MIC value. Children are then
	/// handled in order: SenderName, SenderAddress, one element accepted by z (a second throws
	/// 500), and anything else throws 500.
	/// </summary>
	public virtual void ag(ibq31t data)
	{
		try
		{
			importAttributeNames = new ibq31b();
			importAttributeValues = new ibq31b();
			ibq31af parser = new ibq31af();
			parser.s();
			parser.d(true);
			parser.h(data);
			parser.j(ibq31t.a("/AcctSync-Export"));
			ibq31t mic = ibq31t.a("");
			int attribute;
			// Parser attribute indexes are 1-based, hence the loop from 1 to m().
			for (attribute = 1; attribute <= parser.m(); attribute++)
			{
				importAttributeNames.d((Object)parser.c(attribute));
				importAttributeValues.d((Object)parser.b(attribute));
				if (parser.c(attribute).c("MIC"))
				{
					mic = parser.b(attribute);
				}
			}
			int rootStart = data.f("<AcctSync-Export");
			int bodyStart = data.a("<",rootStart + 1);
			int bodyEnd = data.f("</AcctSync-Export>");
			ibq31dx.a(ibq31t.a(data.a(bodyStart,bodyEnd)),mic);
			int childCount = parser.q();
			int objectCount = 0;
			for (int child = 1; child <= childCount; child++)
			{
				parser.j(ibq31t.a("/AcctSync-Export/[" + child + "]"));
				ibq31t element = parser.r();
				if (element.c("SenderName"))
				{
					senderName = parser.p();
				}
				else if (element.c("SenderAddress"))
				{
					senderAddress = parser.d(ibq31t.a("/AcctSync-Export/[" + child + "]"));
				}
				else if (z(element))
				{
					objectCount++;
					if (objectCount > 1)
					{
						throw new ibq31ej(500,ibq31t.a("Can't import multiple objects at once."));
					}
					// The object's XML is cut from the first "<X>" to the end of the first "</X>",
					// so the element must have no attributes and must not nest another X.
					int start = data.f(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"),element),ibq31t.a(">"))));
					ibq31t endTag = ibq31t.a(ibq31t.a(ibq31t.a("</"),element),ibq31t.a(">"));
					int end = data.f(ibq31t.a(endTag));
					ibq31t objectXml = ibq31t.a(data.a(start,end + endTag.d()));
					// The importing flag is true only around the load, so code running during
					// a(objectXml, true) can tell an import apart.
					importing = true;
					a(objectXml,true);
					importing = false;
				}
				else
				{
					throw new ibq31ej(500,ibq31t.a(ibq31t.a(ibq31t.a("Import: Unrecognized element "),element),ibq31t.a(".")));
				}
			}
		}
		catch (ibq31dt ex)
		{
			importing = false;
			if (ex is ibq31ej)
			{
				throw;
			}
			throw new ibq31ej(500,ibq31t.a("Invalid data for import."));
		}
	}

	/// <summary>
	/// Line and line-group names are matched as substrings (for example "InvoiceLineRet" counts),
	/// but DataExtRet only as an exact name. Matching elements are not kept as unclaimed extras in
	/// b.
	/// </summary>
	private bool IsLineOrDataExtElement(ibq31t element)
	{
		bool result;
		if (element.f("LineRet") != -1 || element.f("LineAdd") != -1)
		{
			result = true;
		}
		else if (element.f("LineGroupRet") != -1 || element.f("LineGroupAdd") != -1)
		{
			result = true;
		}
		else if (element.c("DataExtRet"))
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// The fragment is wrapped in a Dummy root so the parser gets one root element. Its DataExtName
	/// and DataExtValue texts are appended to lm and ln with no check for an existing name. Parser
	/// errors become 901.
	/// </summary>
	public void ak(ibq31t dataExt)
	{
		ibq31t wrapped = ibq31t.a(ibq31t.a(ibq31t.a("<Dummy>"),dataExt),ibq31t.a("</Dummy>"));
		ibq31af parser = new ibq31af();
		try
		{
			parser.s();
			parser.d(true);
			parser.h(wrapped);
			parser.j(ibq31t.a("/Dummy/DataExtName"));
			ibq31t name = parser.p();
			parser.j(ibq31t.a("/Dummy/DataExtValue"));
			ibq31t value = parser.p();
			lm.d((Object)name);
			ln.d((Object)value);
		}
		catch (ibq31dt ex)
		{
			throw new ibq31ej(901,ibq31t.a(ibq31t.a("Error in XML Parser:"),ex.a()));
		}
	}

	/// <summary>
	/// Loads one element into the fields. Children are addressed by 1-based paths such as
	/// "/CustomerRet/[2]". A leaf child contributes its text, and a child with its own children
	/// contributes its XML via d(path). d, e, lm and ln are reset first, so each load replaces the
	/// unclaimed extras and custom values.
	/// </summary>
	protected internal void b(ibq31t xml, bool markSet)
	{
		ibq31af parser = new ibq31af();
		try
		{
			parser.s();
			parser.d(true);
			parser.h(xml);
			parser.j(ibq31t.a("/"));
			ibq31t rootPath = ibq31t.a(ibq31t.a("/"),parser.r());
			parser.j(rootPath);
			int count = parser.q();
			ibq31t[] names = new ibq31t[count];
			ibq31t[] values = new ibq31t[count];
			int index;
			for (index = 0; index < count; index++)
			{
				parser.j(ibq31t.a(ibq31t.a(ibq31t.a(rootPath,ibq31t.a("/["))) + (index + 1) + "]"));
				names[index] = parser.r();
				if (parser.q() == 0)
				{
					values[index] = parser.p();
				}
				else
				{
					values[index] = parser.d(ibq31t.a(ibq31t.a(ibq31t.a(rootPath,ibq31t.a("/["))) + (index + 1) + "]"));
				}
			}
			bool[] matched = new bool[count];
			d = new ibq31b();
			e = new ibq31b();
			lm = new ibq31b();
			ln = new ibq31b();
			for (int element = 0; element < count; element++)
			{
				matched[element] = false;
			}
			// Each field claims at most one element, the first with its ab() name; unclaimed
			// elements that are not line or DataExtRet items are kept in d and e.
			for (int field = 0; field < k; field++)
			{
				if (j[field] != null)
				{
					int position = a(j[field],names,values,count,markSet);
					if (position != -1)
					{
						matched[position] = true;
					}
				}
			}
			for (int element = 0; element < count; element++)
			{
				if (!matched[element] && !IsLineOrDataExtElement(names[element]))
				{
					d.d((Object)names[element]);
					e.d((Object)values[element]);
				}
				// Every DataExtRet child, claimed or not, is parsed by ak into lm and ln.
				if (names[element].c("DataExtRet"))
				{
					this.ak(values[element]);
				}
			}
		}
		catch (ibq31dt ex)
		{
			throw new ibq31ej(901,ibq31t.a(ibq31t.a("Error in XML Parser:"),ex.a()),xml);
		}
	}

	/// <summary>
	/// Hook run after b by a(xml, markSet); empty here, so subclasses can read parts of the XML the
	/// field table does not cover.
	/// </summary>
	protected internal virtual void aj(ibq31t xml)
	{
	}

	protected internal virtual void a(ibq31t xml, bool markSet)
	{
		b(xml,markSet);
		aj(xml);
	}

	/// <summary>
	/// Returns the XML of the first response element when its status is accepted. A non-empty ac
	/// first runs the sign-on check. A messageSetStatusCode attribute at the parser's root yields
	/// 511. Otherwise attribute 1 of the first message is parsed as the status code, attribute 3
	/// goes through ibq31af.c, and base.a turns them into an ibq31ej. A code of 0 returns the XML.
	/// Status errors are thrown after the try, so they are not turned into 901. A FormatException
	/// or parser error inside becomes 901 with the response attached.
	/// </summary>
	protected internal ibq31t b(ibq31t response, int operation)
	{
		ibq31af parser = new ibq31af();
		ibq31ej error = null;
		try
		{
			parser.s();
			parser.d(true);
			parser.h(response);
			if (!ac.c(""))
			{
				error = a(parser,operation,ibq31t.a("/QBXML/SignonMsgsRs/SignonTicketRs"));
			}
			if (error == null)
			{
				parser.j(ibq31t.a(""));
				int attributeCount = parser.m();
				for (int attribute = 1; attribute <= attributeCount; attribute++)
				{
					if (parser.c(attribute).c("messageSetStatusCode"))
					{
						error = new ibq31ej(511,ibq31t.a("The QBRequestId has been used previously for another request. Please use a different Id."));
					}
				}
			}
			if (error == null)
			{
				parser.j(ibq31t.a("/QBXML/QBXMLMsgsRs/[1]"));
				int statusCode = System.Int32.Parse(ibq31t.a(parser.b(1)));
				error = base.a(statusCode,ibq31af.c(parser.b(3)),operation);
				if (error.b() == 0)
				{
					return parser.d(ibq31t.a("/QBXML/QBXMLMsgsRs/[1]"));
				}
			}
		}
		catch (System.FormatException)
		{
			throw new ibq31ej(901,ibq31t.a("Failure to parse error code"),response);
		}
		catch (ibq31dt)
		{
			throw new ibq31ej(901,ibq31t.a("Internal error in XML Parser (ParseForReturnedObject)"),response);
		}
		if (error.b() != 0)
		{
			throw error;
		}
		// Reached only when the sign-on stage produced an error with code 0, so the result is
		// empty.
		return ibq31t.a("");
	}

	/// <summary>
	/// The static flag o logs the outgoing and incoming XML through at(...). bc runs before loading
	/// so extras and append-after text from earlier calls do not leak in. Only operations 0, 1 and
	/// 3 (add, modify, get) keep and load the returned XML; others clear returnedXml.
	/// </summary>
	protected internal void a(ibq31t request, int operation)
	{
		if (o)
		{
			at(ibq31t.a(ibq31t.a("\n\n*** DEBUGGING INFO --- Outgoing To QB: \n"),request));
		}
		ibq31t response = @as(request);
		if (o)
		{
			at(ibq31t.a(ibq31t.a("\n\n*** DEBUGGING INFO --- Incoming From QB: \n"),response));
		}
		ibq31t returned = b(response,operation);
		bc();
		if (operation == 3 || operation == 1 || operation == 0)
		{
			returnedXml = returned;
			a(returned,false);
		}
		else
		{
			returnedXml = ibq31t.a("");
		}
	}

	protected internal virtual void f(int operation)
	{
	}

	/// <summary>
	/// Default for usage 3 in g: always throws 903 naming the field index and operation.
	/// </summary>
	protected internal virtual int a(int field, int operation)
	{
		int errorCode = 903;
		Object[] parts = new Object[5];
		parts[0] = "Internal Error: Special usage for field ";
		parts[1] = field;
		parts[2] = " under operation ";
		parts[3] = operation;
		parts[4] = " should not exist";
		throw new ibq31ej(errorCode,ibq31t.a(string.Concat(parts)));
	}

	/// <summary>
	/// ao() calls this before building a Mod request, so components that do not override it reject
	/// modify with 421.
	/// </summary>
	protected internal virtual void ad()
	{
		throw new ibq31ej(421,ibq31t.a("Update is not supported for this component."));
	}

	public ibq31t a8()
	{
		return returnedXml;
	}

	/// <summary>
	/// Sets returnedXml and resets state; an empty string leaves the fields reset without loading
	/// anything.
	/// </summary>
	public void ai(ibq31t xml)
	{
		returnedXml = xml;
		bc();
		if (!xml.c(""))
		{
			a(xml,false);
		}
	}

	public virtual void an()
	{
		ibq31t request = a(0,a1(),a5());
		a(request,0);
	}

	/// <summary>
	/// c(false) runs before ad, so it happens even when modify is then rejected.
	/// </summary>
	public virtual void ao()
	{
		c(false);
		ad();
		ibq31t request = a(1,a7(),ba());
		a(request,1);
	}

	public void a9()
	{
		ibq31t request = a(5,ae(),af());
		a(request,5);
	}

	/// <summary>
	/// After id.b(), an empty id throws 110. The request is be(), ag(), the id, ai() and bl()
	/// concatenated, sent as operation 3, so its result is loaded into the fields.
	/// </summary>
	public virtual void ae(ibq31t id)
	{
		id = id.b();
		if (id.c(""))
		{
			throw new ibq31ej(110,ibq31t.a("An Id must be specified to Get."));
		}
		ibq31t request = ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(be(),ag()),id),ai()),bl());
		a(request,3);
	}

	/// <summary>
	/// Default getter for "Obj[n].Field" names: always 401; subclasses with indexed collections
	/// override it, and its companion setter below does the same.
	/// </summary>
	internal virtual ibq31t a(ibq31t objectName, ibq31t fieldName, int index)
	{
		throw new ibq31ej(401,ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("The field does not exist: "),objectName),ibq31t.a(".")),fieldName),ibq31t.a("["))) + index + "]"));
	}

	internal virtual void a(ibq31t objectName, ibq31t fieldName, ibq31t value, int index)
	{
		throw new ibq31ej(401,ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("The field does not exist: "),objectName),ibq31t.a(".")),fieldName),ibq31t.a("["))) + index + "]"));
	}

	/// <summary>
	/// Expects "Obj[n].Field" with "." right after "]". Example "Line[2].ItemName": open 4, close
	/// 6, dot 7, so the object is "Line", the index is 2 and the field is "ItemName", trimmed to
	/// "Item" with the value wrapped in &lt;FullName&gt;. An "Id" suffix wraps the value in
	/// &lt;ListId&gt; instead. Any parse failure, including a non-numeric index, becomes 112.
	/// </summary>
	private void SetIndexedField(ibq31t name, ibq31t value)
	{
		ibq31t objectName, fieldName;
		int index = -1;
		try
		{
			int dot = name.f(".");
			int open = name.f("[");
			int close = name.f("]");
			if (dot - 1 != close)
			{
				throw new System.Exception();
			}
			objectName = ibq31t.a(name.a(0,open));
			fieldName = ibq31t.a(name.a(dot + 1));
			if (open == -1 || close == -1)
			{
				throw new System.Exception();
			}
			ibq31t indexText = ibq31t.a(name.a(open + 1,close));
			index = System.Int32.Parse(ibq31t.a(indexText));
			if (fieldName.b("Name"))
			{
				fieldName = ibq31t.a(fieldName.a(0,fieldName.d() - 4));
				value = ibq31t.a(ibq31t.a(ibq31t.a("<FullName>"),value),ibq31t.a("</FullName>"));
			}
			else if (fieldName.b("Id"))
			{
				fieldName = ibq31t.a(fieldName.a(0,fieldName.d() - 2));
				value = ibq31t.a(ibq31t.a(ibq31t.a("<ListId>"),value),ibq31t.a("</ListId>"));
			}
		}
		catch (System.Exception)
		{
			throw new ibq31ej(112,ibq31t.a("Incorrect special field syntax."));
		}
		a(objectName,fieldName,value,index);
	}

	/// <summary>
	/// Parses the name the same way, but "TransactionId" and "LineId" keep their whole names. For
	/// suffixed names the stored value is loaded into a temporary ibq31eo, and a() is returned for
	/// Name or c() for Id, the same mapping ao uses for reference fields. ibq31dt errors, such as
	/// the 401 from the default getter, pass through; others become 112.
	/// </summary>
	private ibq31t GetIndexedField(ibq31t name)
	{
		ibq31t objectName, fieldName;
		int index = -1;
		try
		{
			int dot = name.f(".");
			int open = name.f("[");
			int close = name.f("]");
			if (dot - 1 != close)
			{
				throw new System.Exception();
			}
			objectName = ibq31t.a(name.a(0,open));
			fieldName = ibq31t.a(name.a(dot + 1));
			if (open == -1 || close == -1)
			{
				throw new System.Exception();
			}
			ibq31t indexText = ibq31t.a(name.a(open + 1,close));
			index = System.Int32.Parse(ibq31t.a(indexText));
			ibq31t suffix = ibq31t.a("");
			if (fieldName.b("Name"))
			{
				fieldName = ibq31t.a(fieldName.a(0,fieldName.d() - 4));
				suffix = ibq31t.a("Name");
			}
			else if (fieldName.b("Id") && !fieldName.c("TransactionId") && !fieldName.c("LineId"))
			{
				fieldName = ibq31t.a(fieldName.a(0,fieldName.d() - 2));
				suffix = ibq31t.a("Id");
			}
			ibq31t fieldValue = a(objectName,fieldName,index);
			if (suffix.c(""))
			{
				return fieldValue;
			}
			ibq31eo reference = new ibq31eo(null,ibq31t.a(""),ibq31t.a(""),ibq31t.a(""),0,0,2);
			reference.b(fieldValue);
			if (suffix.c("Name"))
			{
				return reference.a();
			}
			return reference.c();
		}
		catch (System.Exception ex)
		{
			if (ex is ibq31dt)
			{
				throw (ibq31dt) ex;
			}
			throw new ibq31ej(112,ibq31t.a("Incorrect special field syntax."));
		}
	}

	/// <summary>
	/// Writes one custom value at once. It requires aq("3.0") (else 752) and a non-empty Id from ao
	/// (else error 0). The ibq31bx gets type code 1 for ibq31q or 2 for ibq31bl, the object's a()
	/// and its Id. With no current value it calls an(), except that an empty value returns with
	/// nothing sent. With a current value it calls ao().
	/// </summary>
	public void b(ibq31t name, ibq31t value)
	{
		if (!aq(ibq31t.a("3.0")))
		{
			throw new ibq31ej(752,ibq31t.a("Setting custom fields requires that QBXMLVersion be at least 3.0."));
		}
		ibq31t current = af(name);
		ibq31bx dataExt = new ibq31bx( ((ibq31cj) this).t );
		dataExt.c(name);
		dataExt.a(value);
		if (this is ibq31q)
		{
			dataExt.a(1);
		}
		else if (this is ibq31bl)
		{
			dataExt.a(2);
		}
		dataExt.b(a());
		ibq31t id = ao(ibq31t.a("Id"));
		if (id == null || id.c(""))
		{
			throw new ibq31ej(0,ibq31t.a("You must retreive this object from QuickBooks before setting custom fields."));
		}
		dataExt.d(id);
		dataExt.ar(bp());
		dataExt.aa(bm());
		if (current.c(""))
		{
			if (value.c(""))
			{
				return;
			}
			dataExt.an();
		}
		else
		{
			dataExt.ao();
		}
		// The local cache follows the write: a new name is appended, a non-empty value replaces
		// the stored one, and an empty value is handled by d(position) on both lists so they stay
		// aligned.
		int position = lm.b((Object)name);
		if (position == -1)
		{
			lm.d((Object)name);
			ln.d((Object)value);
		}
		else if (!value.c(""))
		{
			ln.a(position,(Object)value);
		}
		else
		{
			lm.d(position);
			ln.d(position);
		}
	}

	/// <summary>
	/// Names are matched by their e() forms, the form c and ao compare against lowercase literals.
	/// A miss returns an empty string, so an absent value and an empty value look the same.
	/// </summary>
	public ibq31t af(ibq31t name)
	{
		for (int index = 0; index < lm.c(); index++)
		{
			ibq31t current = (ibq31t) lm.e(index);
			if (current.e().Equals(name.e()))
			{
				return (ibq31t) ln.e(index);
			}
		}
		return ibq31t.a("");
	}

	/// <summary>
	/// Checks sender names, the line-item flag and "acctsync-import" first. Then an "ro-" prefix is
	/// stripped and turns off the read-only check, "appendafter:" (12 chars) registers raw text for
	/// g, and dotted names go to SetIndexedField. Other names go through FindField, with the base
	/// class as the fallback.
	/// </summary>
	public override void c(ibq31t name, ibq31t value)
	{
		bool checkReadOnly = true;
		name = name.b();
		if (name.e().Equals("sendername"))
		{
			senderName = value;
		}
		else if (name.e().Equals("senderaddress"))
		{
			senderAddress = value;
		}
		else if (name.e().Equals("forcelineitemupdate"))
		{
			forceLineItemUpdate = !value.e().Equals("false");
		}
		else if (name.c("acctsync-import"))
		{
			ag(value);
		}
		else
		{
			if (name.g("ro-"))
			{
				name = ibq31t.a(name.a(3));
				checkReadOnly = false;
			}
			if (name.e().StartsWith("appendafter:"))
			{
				name = ibq31t.a(name.a(12).Trim());
				appendAfterFields.d((Object)name);
				appendAfterValues.d((Object)value);
			}
			else if (name.f(".") != -1)
			{
				SetIndexedField(name,value);
			}
			else
			{
				ibq31ae field = FindField(name);
				if (field.a >= 0)
				{
					if (j[field.a].ah() == 0)
					{
						if (checkReadOnly)
						{
							throw new ibq31ej(402,ibq31t.a(ibq31t.a("Write access attempted of read only field "),name));
						}
					}
					// The field is flagged through d(true) before its value is set. For Id names
					// the value goes to a() of the ibq31eo and for Name names to d(). A field that
					// is not an ibq31eo gives 999.
					j[field.a].d(true);
					if (field.b == PlainField)
					{
						j[field.a].b(value);
					}
					else
					{
						ibq31eo special;
						try
						{
							special = (ibq31eo) j[field.a];
						}
						catch (System.Exception)
						{
							throw new ibq31ej(999,ibq31t.a("Error parsing special field name."));
						}
						if (field.b == IdField)
						{
							special.a(value);
						}
						else if (field.b == NameField)
						{
							special.d(value);
						}
					}
				}
				else
				{
					base.c(name,value);
				}
			}
		}
	}

	/// <summary>
	/// The checks run in order: sender values, the export document (built fresh by at), the Add
	/// request text without sending it, "sendrawxml" (the text after its 11th character goes to
	/// c(..., 0)), "import-" root attributes (401 when absent), dotted names, then the fields. For
	/// fields, ah() of 1 throws 403 and Id/Name suffixes map to c() and a(). Unknown names try
	/// custom values, then unclaimed elements, then the base class.
	/// </summary>
	public override ibq31t ao(ibq31t name)
	{
		ibq31t attributeName;
		int attributeIndex;
		ibq31ae field;
		ibq31eo special;
		ibq31t custom;
		int unknownIndex;
		ibq31t result;
		if (name.e().Equals("sendername"))
		{
			result = senderName;
		}
		else if (name.e().Equals("senderaddress"))
		{
			result = senderAddress;
		}
		else if (name.c("acctsync-export"))
		{
			result = at();
		}
		else if (name.e().Equals("qbrequestaggregate"))
		{
			result = a(0,a1(),a5());
		}
		else if (name.e().StartsWith("sendrawxml"))
		{
			result = c(ibq31t.a(name.a(11).Trim()),0);
		}
		else if (name.g("import-"))
		{
			attributeName = ibq31t.a(name.a(7));
			attributeIndex = importAttributeNames.b((Object)attributeName);
			if (attributeIndex == -1)
			{
				throw new ibq31ej(401,ibq31t.a(name,ibq31t.a(" may not be accessed by GetSpecialField")));
			}
			result = (ibq31t) importAttributeValues.b(attributeIndex);
		}
		else if (name.f(".") != -1)
		{
			result = GetIndexedField(name);
		}
		else
		{
			name = name.b();
			field = FindField(name);
			if (field.a >= 0)
			{
				if (j[field.a].ah() == 1)
				{
					throw new ibq31ej(403,ibq31t.a(ibq31t.a("Read access attempted of write only field "),name));
				}
				if (field.b == PlainField)
				{
					result = j[field.a].e();
				}
				else
				{
					try
					{
						special = (ibq31eo) j[field.a];
					}
					catch (System.Exception)
					{
						throw new ibq31ej(999,ibq31t.a("Error parsing special field name."));
					}
					if (field.b == IdField)
					{
						result = special.c();
					}
					else
					{
						result = special.a();
					}
				}
			}
			else
			{
				custom = af(name);
				if (!custom.c(""))
				{
					result = custom;
				}
				else
				{
					unknownIndex = d.b((Object)name);
					if (unknownIndex != -1)
					{
						result = (ibq31t) e.b(unknownIndex);
					}
					else
					{
						result = base.ao(name);
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// The m hook runs first, then the unclaimed extras and append-after text are dropped and bq()
	/// runs; custom values in lm and ln are kept.
	/// </summary>
	public void bc()
	{
		m();
		d = new ibq31b();
		e = new ibq31b();
		appendAfterFields = new ibq31b();
		appendAfterValues = new ibq31b();
		bq();
	}

	/// <summary>
	/// Static, so debug logging is switched on or off for every instance at once.
	/// </summary>
	public static bool o = false;

	private ibq31t returnedXml;
	private ibq31b importAttributeNames;
	private ibq31b importAttributeValues;
	private bool exporting = false;
	private bool importing = false;
	private ibq31t senderName = ibq31t.a("");
	private ibq31t senderAddress = ibq31t.a("");
	/// <summary>
	/// Parallel lists of the names and values of unclaimed elements from the last load; the same
	/// index in each refers to one element.
	/// </summary>
	protected internal ibq31b d;
	protected internal ibq31b e;
	/// <summary>
	/// Parallel lists of custom value names and values, kept aligned by ak and b(name, value).
	/// </summary>
	public ibq31b lm;
	public ibq31b ln;

	private bool forceLineItemUpdate = true;

	private ibq31b appendAfterFields;
	private ibq31b appendAfterValues;
	/// <summary>
	/// Field table; k entries are walked, and null entries are skipped by most loops.
	/// </summary>
	protected internal ibq31b6[] j;
	protected internal int k;
	/// <summary>
	/// Field kinds returned by FindField: the exact name, or a name with an "Id" or "Name" suffix
	/// mapped to a reference field.
	/// </summary>
	private static int PlainField = 0;
	private static int IdField = 1;
	private static int NameField = 2;
}
}
