/*
 * Base for a single field descriptor: it stores a field name, an element name, three mode numbers
 * and an inclusion state, and decides per operation code whether the field's value is emitted.
 * h(operation) first asks c for a usage code, then asks d, which checks the owner, ml and the
 * subclass's b(). It then returns the subclass's f() value or an empty string. c(operation,
 * requiredOperation) adds error 201 for a required field. Owner checks fall back to fixed defaults
 * when no ibq31c4 owner was given.
 */
using System;

namespace nsoftware.core {
	internal abstract class ibq31b6 : ibq31ds
	{
		/// <summary>
		/// Element name from the constructor; ab() replaces it with mg only when the owner's bb()
		/// is true.
		/// </summary>
		private nsoftware.core.j2cs.ibq31t elementName;
		protected internal nsoftware.core.j2cs.ibq31t mg;
		protected internal nsoftware.core.j2cs.ibq31t mh;
		/// <summary>
		/// mi, mj and mk are the three constructor modes; mi answers operation 0, mj answers any
		/// operation that c does not name, and mk is only returned by ah().
		/// </summary>
		protected internal int mi;
		protected internal int mj;
		protected internal int mk;
		/// <summary>
		/// ml of 0 never includes the field, 2 always does, and 1 (the constructor default) defers
		/// to b(), or for operations 1 and 7 to b() or j.
		/// </summary>
		protected internal int ml;
		protected internal bool j;
		internal nsoftware.core.j2cs.ibq31t k;
		internal abstract void b(nsoftware.core.j2cs.ibq31t value);
		internal abstract nsoftware.core.j2cs.ibq31t e();
		internal abstract bool b();
		internal abstract nsoftware.core.j2cs.ibq31t f();

		public nsoftware.core.ibq31c4 ae()
		{
			return owner;
		}

		public bool ad()
		{
			bool result;
			if (owner == null) {
				result = false;
			}
			else {
				result = owner.bb();
			}
			return result;
		}

		public bool y()
		{
			bool result;
			if (owner == null) {
				result = false;
			}
			else {
				result = owner.a2();
			}
			return result;
		}

		public bool z()
		{
			bool result;
			if (owner == null) {
				result = false;
			}
			else {
				result = owner.a3();
			}
			return result;
		}

		/// <summary>
		/// Unlike the three checks above, this one returns true when there is no owner.
		/// </summary>
		public bool x()
		{
			bool result;
			if (owner == null) {
				result = true;
			}
			else {
				result = owner.bn();
			}
			return result;
		}

		private nsoftware.core.ibq31c4 owner = null;
		protected internal int i = -1;
		internal nsoftware.core.j2cs.ibq31t l = nsoftware.core.j2cs.ibq31t.a("");
		private bool marked = false;

		internal ibq31b6()
		{
		}

		internal ibq31b6(object component, nsoftware.core.j2cs.ibq31t fieldName, nsoftware.core.j2cs.ibq31t xmlName, int addMode, int defaultMode, int extraMode)
		{
			owner = null;
			if (component is nsoftware.core.ibq31c4) {
				owner = (nsoftware.core.ibq31c4)component;
			}
			ml = 1;
			mg = nsoftware.core.j2cs.ibq31t.a("");
			k = nsoftware.core.j2cs.ibq31t.a("");
			elementName = xmlName;
			mh = fieldName;
			mi = addMode;
			mj = defaultMode;
			mk = extraMode;
			j = false;
		}

		internal int ah()
		{
			return mk;
		}

		internal bool w()
		{
			return j;
		}

		internal void d(bool value)
		{
			j = value;
		}

		public void p(nsoftware.core.j2cs.ibq31t value)
		{
			mg = value;
		}

		public void ac()
		{
			marked = true;
		}

		public bool aa()
		{
			return marked;
		}

		internal int ag()
		{
			return ml;
		}

		internal void g(int value)
		{
			ml = value;
		}

		/// <summary>
		/// Usage 2 makes h skip the field. Example with modes 0,2,2 and the name AccountName:
		/// operation 0 gives 0, operation 2 gives 1, and operations 3, 5 and 6 give 2. A field
		/// named Id gets 0 for operations 5 and 6.
		/// </summary>
		internal virtual int c(int operation)
		{
			int result;
			if (mg.c("EXCLUDE") && ad()) {
				result = 2;
			}
			else if (operation == 7 || operation == 8) {
				result = 1;
			}
			else if (operation == 5 || operation == 6) {
				result = mh.c("Id") ? 0 : 2;
			}
			else if (operation == 2) {
				result = 1;
			}
			else if (operation == 0) {
				result = mi;
			}
			else {
				result = mj;
			}
			return result;
		}

		internal virtual bool d(int operation)
		{
			// If the owner's aq check on k fails or throws, the field is excluded whatever ml
			// says; l is checked only for operation 1 and only when it is non-empty.
			try {
				if (owner != null) {
					if (!owner.aq(k)) {
						return false;
					}
					if (operation == 1 && !l.c("") && !owner.aq(l)) {
						return false;
					}
				}
			}
			catch (System.Exception) {
				return false;
			}
			bool result;
			if (ml == 0) {
				result = false;
			}
			else if (ml == 2) {
				result = true;
			}
			else if (operation == 8) {
				result = b();
			}
			else if (operation == 7) {
				result = b() || j;
			}
			else if (operation != 1) {
				result = b();
			}
			else {
				result = b() || j;
			}
			return result;
		}

		internal void q(nsoftware.core.j2cs.ibq31t value)
		{
			k = value;
		}

		internal void r(nsoftware.core.j2cs.ibq31t value)
		{
			l = value;
		}

		/// <summary>
		/// i holds index only while the subclass's f() runs and is -1 before and after.
		/// </summary>
		internal nsoftware.core.j2cs.ibq31t f(int index)
		{
			i = index;
			nsoftware.core.j2cs.ibq31t value = f();
			i = -1;
			return value;
		}

		internal nsoftware.core.j2cs.ibq31t h(int operation)
		{
			int usage = c(operation);
			nsoftware.core.j2cs.ibq31t result;
			if (usage == 2) {
				result = nsoftware.core.j2cs.ibq31t.a("");
			}
			else if (d(operation)) {
				result = f();
			}
			else {
				result = nsoftware.core.j2cs.ibq31t.a("");
			}
			return result;
		}

		/// <summary>
		/// The error fires only when operation equals requiredOperation; passing d still does not
		/// guarantee a non-empty result, since h returns empty for usage 2.
		/// </summary>
		internal nsoftware.core.j2cs.ibq31t c(int operation, int requiredOperation)
		{
			if (operation == requiredOperation && !d(operation)) {
				throw new nsoftware.core.ibq31ej(201, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("Required field "), af()), nsoftware.core.j2cs.ibq31t.a(" not specified.")));
			}
			return h(operation);
		}

		/// <summary>
		/// mg overrides the element name only when ad() is true and mg is non-empty.
		/// </summary>
		internal nsoftware.core.j2cs.ibq31t ab()
		{
			nsoftware.core.j2cs.ibq31t result;
			if (ad()) {
				result = mg.c("") ? elementName : mg;
			}
			else {
				result = elementName;
			}
			return result;
		}

		internal void s(nsoftware.core.j2cs.ibq31t value)
		{
			elementName = value;
		}

		internal virtual nsoftware.core.j2cs.ibq31t af()
		{
			return mh;
		}
	}
}
