using System;
using System.Collections.Generic;
using System.Globalization;

#pragma warning disable 0108 // allow overridding the "new" keyword
using nsoftware.core.j2cs;
#pragma warning restore 0108
namespace nsoftware.core {
  /// <summary>
  /// A field that holds a list of lines (expense lines, journal lines, item lines). Each line has
  /// the columns defined with a(kind, ...); the kinds are the ibq31ds constants: a = list reference
  /// (ListID and FullName), b = amount in cents, c = text, d = whole number, e = price in cents,
  /// f = date. Lines are written as one element each, with the Add tags a()/c() or, on operation 1,
  /// the Mod tags i()/h(), and read back from elements named g().
  /// </summary>
  internal abstract class ibq31a7 : ibq31b6 {
    /// <summary>
    /// One column: its kind, its name (used by the special-field syntax), its element name, its
    /// send modes on Add, on Mod and in exports, its maximum length and its minimum version.
    /// </summary>
    internal class Column {
      internal int kind;
      internal ibq31t name;
      internal ibq31t tag;
      internal int addMode;
      internal int modMode;
      internal int extraMode;
      internal int maxLength;
      internal ibq31t version = ibq31t.a("");

      /// <summary>
      /// Sets the version the column needs; with an older QBXMLVersion it is not written.
      /// </summary>
      internal void d(ibq31t A_0) {
        version = A_0;
      }
    }

    /// <summary>
    /// One line: a text per column, and for reference columns the FullName beside the ListID.
    /// </summary>
    protected internal class Row {
      internal ibq31t[] values;
      internal ibq31t[] names;

      internal Row(int columns) {
        values = new ibq31t[columns];
        names = new ibq31t[columns];
        for (int index = 0; index < columns; index++) {
          values[index] = ibq31t.a("");
          names[index] = ibq31t.a("");
        }
      }
    }

    protected internal List<Column> columns = new List<Column>();
    protected internal List<Row> rows = new List<Row>();
    /// <summary>
    /// Set by every change made through the accessors; cleared when lines are read.
    /// </summary>
    protected internal bool changed = false;

    internal ibq31a7(object A_0, ibq31t A_1, ibq31t A_2, int A_3, int A_4, int A_5) : base(A_0, A_1, A_2, A_3, A_4, A_5) {
    }

    /// <summary>Opening tag of a line on Add.</summary>
    protected internal abstract ibq31t a();

    /// <summary>Closing tag of a line on Add.</summary>
    protected internal abstract ibq31t c();

    /// <summary>Opening tag of a line on Mod; the Add tag unless a list has its own.</summary>
    protected internal virtual ibq31t i() {
      return a();
    }

    /// <summary>Closing tag of a line on Mod.</summary>
    protected internal virtual ibq31t h() {
      return c();
    }

    /// <summary>Name of the elements lines are read from.</summary>
    internal abstract ibq31t g();

    /// <summary>
    /// Defines the next column. The modes follow the fields': 0 required, 1 sent when set, 2 never
    /// sent; a maximum length of 0 means no limit.
    /// </summary>
    internal void a(int A_0, ibq31t A_1, ibq31t A_2, int A_3, int A_4, int A_5, int A_6) {
      Column column = new Column();
      column.kind = A_0;
      column.name = A_1;
      column.tag = A_2;
      column.addMode = A_3;
      column.modMode = A_4;
      column.extraMode = A_5;
      column.maxLength = A_6;
      columns.Add(column);
    }

    /// <summary>
    /// The column defined last.
    /// </summary>
    internal Column v() {
      return columns[columns.Count - 1];
    }

    /// <summary>
    /// Number of lines.
    /// </summary>
    internal int u() {
      return rows.Count;
    }

    /// <summary>
    /// Sets the number of lines: new lines are empty, lines past the count are dropped.
    /// </summary>
    internal void a(int A_0) {
      if (A_0 < 0) {
        throw new ibq31ej(104, ibq31t.a("Illegal line count " + A_0 + " for " + ibq31t.a(af())));
      }
      while (rows.Count > A_0) {
        rows.RemoveAt(rows.Count - 1);
      }
      while (rows.Count < A_0) {
        rows.Add(new Row(columns.Count));
      }
      Touch();
    }

    // ---- accessors by element name ----

    /// <summary>Sets a text, date or number column from text.</summary>
    internal void a(int A_0, ibq31t A_1, ibq31t A_2) {
      SetText(Line(A_0), Tag(A_1), A_2);
    }

    /// <summary>Text of a column.</summary>
    internal ibq31t e(int A_0, ibq31t A_1) {
      return Line(A_0).values[Tag(A_1)];
    }

    /// <summary>Sets the FullName of a reference column.</summary>
    internal void c(int A_0, ibq31t A_1, ibq31t A_2) {
      Row row = Line(A_0);
      SetReference(row.names, row.values, Tag(A_1), A_2);
    }

    /// <summary>Sets one half of a reference column; a value that is not "" clears the other half.</summary>
    private void SetReference(ibq31t[] set, ibq31t[] other, int column, ibq31t value) {
      set[column] = value == null ? ibq31t.a("") : value;
      if (!set[column].c("")) {
        other[column] = ibq31t.a("");
      }
      Touch();
    }

    /// <summary>FullName of a reference column.</summary>
    internal ibq31t f(int A_0, ibq31t A_1) {
      return Line(A_0).names[Tag(A_1)];
    }

    /// <summary>Sets the ListID of a reference column.</summary>
    internal void e(int A_0, ibq31t A_1, ibq31t A_2) {
      Row row = Line(A_0);
      SetReference(row.values, row.names, Tag(A_1), A_2);
    }

    /// <summary>ListID of a reference column: the column's text.</summary>
    internal ibq31t b(int A_0, ibq31t A_1) {
      return e(A_0, A_1);
    }

    /// <summary>Sets a column's text as given, with no conversion ("" clears it).</summary>
    internal void b(int A_0, ibq31t A_1, ibq31t A_2) {
      Line(A_0).values[Tag(A_1)] = A_2 == null ? ibq31t.a("") : A_2;
      Touch();
    }

    /// <summary>Sets a number column; amounts and prices are in cents.</summary>
    internal void a(int A_0, ibq31t A_1, int A_2) {
      SetInt(A_0, A_1, A_2);
    }

    /// <summary>Sets a number column; amounts and prices are in cents.</summary>
    internal void b(int A_0, ibq31t A_1, int A_2) {
      SetInt(A_0, A_1, A_2);
    }

    /// <summary>Sets a number column; amounts and prices are in cents.</summary>
    internal void c(int A_0, ibq31t A_1, int A_2) {
      SetInt(A_0, A_1, A_2);
    }

    /// <summary>A number column; amounts and prices in cents, 0 when empty.</summary>
    internal int d(int A_0, ibq31t A_1) {
      return GetInt(A_0, A_1);
    }

    /// <summary>A number column; amounts and prices in cents, 0 when empty.</summary>
    internal int g(int A_0, ibq31t A_1) {
      return GetInt(A_0, A_1);
    }

    /// <summary>A number column; amounts and prices in cents, 0 when empty.</summary>
    internal int h(int A_0, ibq31t A_1) {
      return GetInt(A_0, A_1);
    }

    // ---- accessors by column name (special fields "List[i].Field") ----

    /// <summary>
    /// Sets a column found by its name, or else its element name. A reference column takes the
    /// inner XML of its aggregate (&lt;ListID&gt; and/or &lt;FullName&gt;).
    /// </summary>
    internal void d(int A_0, ibq31t A_1, ibq31t A_2) {
      Row row = Line(A_0);
      int column = Find(A_1, true);
      if (column == -1) {
        column = Find(A_1, false);
      }
      if (column == -1) {
        throw NoColumn(A_0, A_1);
      }
      if (columns[column].kind == ibq31ds.a) {
        ibq31eo reference = new ibq31eo(null, ibq31t.a(""), ibq31t.a(""), ibq31t.a(""), 0, 0, 2);
        reference.b(A_2);
        if (!reference.c().c("")) {
          row.values[column] = reference.c();
          row.names[column] = ibq31t.a("");
        }
        if (!reference.a().c("")) {
          row.names[column] = reference.a();
          if (reference.c().c("")) {
            row.values[column] = ibq31t.a("");
          }
        }
        Touch();
      }
      else {
        SetText(row, column, A_2);
      }
    }

    /// <summary>
    /// A column found by its name; a reference gives the inner XML of its aggregate. An unknown
    /// name throws, so callers can try c() next.
    /// </summary>
    internal ibq31t a(int A_0, ibq31t A_1) {
      Row row = Line(A_0);
      int column = Find(A_1, true);
      if (column == -1) {
        throw NoColumn(A_0, A_1);
      }
      return Cell(row, column);
    }

    /// <summary>
    /// A column found by its element name, given with or without the "Ref" ending.
    /// </summary>
    internal ibq31t c(int A_0, ibq31t A_1) {
      Row row = Line(A_0);
      int column = Find(A_1, false);
      if (column == -1) {
        column = Find(ibq31t.a(A_1, ibq31t.a("Ref")), false);
      }
      if (column == -1) {
        throw NoColumn(A_0, A_1);
      }
      return Cell(row, column);
    }

    // ---- the field contract ----

    /// <summary>
    /// Reads the lines from a run of line elements, e.g. "&lt;X&gt;…&lt;/X&gt;&lt;X&gt;…&lt;/X&gt;"; elements
    /// that are not lines are skipped. Empty text leaves no lines.
    /// </summary>
    internal override void b(ibq31t A_0) {
      rows = new List<Row>();
      changed = false;
      if (A_0 == null || A_0.b().c("")) {
        return;
      }
      ibq31af parser = new ibq31af();
      try {
        parser.s();
        parser.d(true);
        parser.h(ibq31t.a(ibq31t.a(ibq31t.a("<Dummy>"), A_0), ibq31t.a("</Dummy>")));
        parser.j(ibq31t.a("/Dummy"));
        int count = parser.q();
        for (int index = 0; index < count; index++) {
          ibq31t path = ibq31t.a("/Dummy/[" + (index + 1) + "]");
          parser.j(path);
          if (RowKind(parser.r()) >= 0) {
            rows.Add(ReadRow(parser.d(path)));
          }
        }
      } catch (ibq31dt ex) {
        if (ex is ibq31ej) {
          throw;
        }
        throw new ibq31ej(901, ibq31t.a(ibq31t.a(ibq31t.a("Error parsing XML in "), af()), ibq31t.a(ibq31t.a(": "), ex.a())), A_0);
      }
    }

    /// <summary>
    /// The lines as they are written on Add.
    /// </summary>
    internal override ibq31t e() {
      return Write(0);
    }

    /// <summary>
    /// True when there is at least one line.
    /// </summary>
    internal override bool b() {
      return rows.Count > 0;
    }

    /// <exclude />
    internal override ibq31t f() {
      // The base sets i to the current operation while f() runs (-1 outside).
      int operation = base.i;
      return Write(operation < 0 ? 0 : operation);
    }

    /// <summary>
    /// On Mod, lines nobody changed are sent only while the owner forces line updates (its
    /// "ForceLineItemUpdate" setting, on by default).
    /// </summary>
    internal override bool d(int A_0) {
      if (A_0 == 1 && !changed && ae() != null && !ae().a4()) {
        return false;
      }
      return base.d(A_0);
    }

    // ---- helpers ----

    /// <summary>
    /// 0 for a line element, -1 for anything else; lists with more line kinds return other values.
    /// </summary>
    protected internal virtual int RowKind(ibq31t name) {
      return name.c(ibq31t.a(g())) ? 0 : -1;
    }

    protected internal virtual ibq31t OpenTag(Row row, bool mod) {
      return mod ? i() : a();
    }

    protected internal virtual ibq31t CloseTag(Row row, bool mod) {
      return mod ? h() : c();
    }

    /// <summary>
    /// Whether a column is written for this line; every column by default.
    /// </summary>
    protected internal virtual bool Writes(Row row, int column) {
      return true;
    }

    protected internal Row ReadRow(ibq31t xml) {
      Row row = new Row(columns.Count);
      ibq31af parser = new ibq31af();
      parser.s();
      parser.d(true);
      parser.h(ibq31t.a(ibq31t.a(ibq31t.a("<Dummy>"), xml), ibq31t.a("</Dummy>")));
      parser.j(ibq31t.a("/Dummy"));
      int count = parser.q();
      for (int index = 0; index < count; index++) {
        ibq31t path = ibq31t.a("/Dummy/[" + (index + 1) + "]");
        parser.j(path);
        int column = Find(parser.r(), false);
        if (column == -1) {
          continue;
        }
        if (columns[column].kind == ibq31ds.a) {
          ibq31eo reference = new ibq31eo(null, ibq31t.a(""), ibq31t.a(""), ibq31t.a(""), 0, 0, 2);
          reference.b(parser.q() == 0 ? parser.p() : parser.d(path));
          row.values[column] = reference.c();
          row.names[column] = reference.a();
        }
        else {
          row.values[column] = parser.p();
        }
      }
      return row;
    }

    /// <summary>
    /// Writes every line for an operation. A required column left empty raises error 201, except
    /// the line id on Mod, which is then -1 (a new line).
    /// </summary>
    protected internal ibq31t Write(int operation) {
      ibq31t xml = ibq31t.a("");
      bool mod = operation == 1;
      for (int line = 0; line < rows.Count; line++) {
        Row row = rows[line];
        xml = ibq31t.a(xml, OpenTag(row, mod));
        for (int column = 0; column < columns.Count; column++) {
          Column definition = columns[column];
          int usage = operation == 7 || operation == 8 ? 1 : (operation == 0 ? definition.addMode : definition.modMode);
          if (usage == 2 || !Writes(row, column) || !VersionAllows(definition)) {
            continue;
          }
          bool empty = row.values[column].c("") && row.names[column].c("");
          if (empty && usage == 0) {
            if (mod && definition.tag.c("TxnLineID")) {
              xml = ibq31t.a(xml, ibq31t.a("<TxnLineID>-1</TxnLineID>"));
              continue;
            }
            throw new ibq31ej(201, ibq31t.a("Required field " + ibq31t.a(af()) + "[" + line + "]." + ibq31t.a(definition.name) + " not specified."));
          }
          if (!empty) {
            ibq31t inner = definition.kind == ibq31ds.a ? Cell(row, column) : ibq31af.b(row.values[column]);
            xml = ibq31t.a(xml, ibq31t.a(ibq31t.a(ibq31t.a("<" + ibq31t.a(definition.tag) + ">"), inner), ibq31t.a("</" + ibq31t.a(definition.tag) + ">")));
          }
        }
        xml = ibq31t.a(xml, CloseTag(row, mod));
      }
      return xml;
    }

    private bool VersionAllows(Column column) {
      if (column.version.c("") || ae() == null) {
        return true;
      }
      try {
        return ae().aq(column.version);
      } catch (Exception) {
        return false;
      }
    }

    /// <summary>
    /// A column's value as text; for a reference the inner XML of its aggregate.
    /// </summary>
    private ibq31t Cell(Row row, int column) {
      if (columns[column].kind != ibq31ds.a) {
        return row.values[column];
      }
      ibq31eo reference = new ibq31eo(null, ibq31t.a(""), ibq31t.a(""), ibq31t.a(""), 0, 0, 2);
      reference.a(row.values[column]);
      reference.fullName = row.names[column];
      return reference.e();
    }

    private void SetText(Row row, int column, ibq31t value) {
      Column definition = columns[column];
      if (value == null) {
        value = ibq31t.a("");
      }
      if (definition.kind == ibq31ds.f) {
        // Dates take the date field's forms (M/D/Y is stored as YYYY-MM-DD).
        ibq31a2 date = new ibq31a2(null, ibq31t.a(""), definition.name, definition.tag, 1, 1, 2);
        date.a(value);
        value = date.a();
      }
      else if (definition.kind == ibq31ds.b || definition.kind == ibq31ds.d || definition.kind == ibq31ds.e) {
        if (!value.b().c("")) {
          ToInt(definition, value);
        }
      }
      else if (definition.kind == ibq31ds.c && definition.maxLength > 0 && value.d() > definition.maxLength) {
        // As for text fields, an over-long value is stored cut to the limit, then error 101 is raised.
        row.values[column] = ibq31t.a(value.a(0, definition.maxLength));
        Touch();
        throw new ibq31ej(101, ibq31t.a("String " + ibq31t.a(value) + " too long. Maximum length: " + definition.maxLength));
      }
      row.values[column] = value;
      Touch();
    }

    private void SetInt(int line, ibq31t tag, int value) {
      Row row = Line(line);
      int column = Tag(tag);
      Column definition = columns[column];
      if (definition.kind == ibq31ds.b || definition.kind == ibq31ds.e) {
        row.values[column] = ibq31t.a((value / 100m).ToString("0.00", CultureInfo.InvariantCulture));
      }
      else {
        row.values[column] = ibq31t.a("" + value);
      }
      Touch();
    }

    private int GetInt(int line, ibq31t tag) {
      Row row = Line(line);
      int column = Tag(tag);
      if (row.values[column].b().c("")) {
        return 0;
      }
      return ToInt(columns[column], row.values[column]);
    }

    /// <summary>
    /// Cents for amounts and prices ("12.34" is 1234), else the whole number (decimals cut).
    /// </summary>
    private static int ToInt(Column column, ibq31t text) {
      decimal number;
      if (!decimal.TryParse(ibq31t.a(text.b()), NumberStyles.Number, CultureInfo.InvariantCulture, out number)) {
        if (column.kind == ibq31ds.d) {
          throw new ibq31ej(105, ibq31t.a("Failure to parse integer " + ibq31t.a(text)));
        }
        throw new ibq31ej(106, ibq31t.a("Failure to parse " + ibq31t.a(text) + " as dollar amount."));
      }
      if (column.kind == ibq31ds.d) {
        return (int)decimal.Truncate(number);
      }
      return (int)Math.Round(number * 100m, MidpointRounding.AwayFromZero);
    }

    protected internal Row Line(int index) {
      if (index < 0 || index >= rows.Count) {
        throw new ibq31ej(401, ibq31t.a("Index out of range: " + ibq31t.a(af()) + "[" + index + "]"));
      }
      return rows[index];
    }

    /// <summary>
    /// The column with this element name; an unknown name raises error 401.
    /// </summary>
    protected internal int Tag(ibq31t tag) {
      int column = Find(tag, false);
      if (column == -1) {
        throw new ibq31ej(401, ibq31t.a("The field does not exist: " + ibq31t.a(af()) + "." + ibq31t.a(tag)));
      }
      return column;
    }

    /// <summary>
    /// The column whose name (or element name), in any case, is the given one; -1 if none.
    /// </summary>
    protected internal int Find(ibq31t text, bool byName) {
      for (int column = 0; column < columns.Count; column++) {
        ibq31t candidate = byName ? columns[column].name : columns[column].tag;
        if (candidate.e(ibq31t.a(text))) {
          return column;
        }
      }
      return -1;
    }

    private ibq31ej NoColumn(int index, ibq31t name) {
      return new ibq31ej(401, ibq31t.a("The field does not exist: " + ibq31t.a(af()) + "[" + index + "]." + ibq31t.a(name)));
    }

    private void Touch() {
      changed = true;
      d(true);
    }
  }

}
