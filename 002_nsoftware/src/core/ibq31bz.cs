namespace nsoftware.core {
	using System;
	using nsoftware.core.j2cs;

	/// <summary>
	/// Data bean used to hold data returned for the Employee entity.
	/// </summary>

	internal class ibq31bz : ibq31q {
		internal ibq31dn listId;
		internal ibq31an isActive;
		internal ibq31eh name;
		internal ibq31bo employeeAddress;
		internal ibq31dn phone;
		internal ibq31dn mobile;
		internal ibq31dn pager;
		internal ibq31dn pagerPin;
		internal ibq31dn altPhone;
		internal ibq31dn fax;
		internal ibq31dn email;
		internal ibq31dn ssn;
		internal ibq31a2 hiredDate;
		internal ibq31a2 releasedDate;
		internal ibq31a2 birthDate;
		internal ibq31dn accountNumber;
		internal ibq31dn timeCreated;
		internal ibq31dn timeModified;
		internal ibq31dn editSequence;
		internal ibq31dn employeeName;
		internal ibq31dn salutation;
		internal ibq31dn firstName;
		internal ibq31dn middleInitial;
		internal ibq31dn lastName;
		internal ibq31dn printAs;
		internal ibq31o qx;
		internal ibq31o n;

		internal override ibq31t a() {
			ibq31t result = ibq31t.a("Employee"); return result;
		} // a()

		protected internal override void m() {
			// The array size and base.k must both equal the number of slots filled below (indices
			// 0 to 25). Adding a field means raising both and using the next free index.
			base.j = new ibq31b6[26];
			base.k = 26;
			// Slot order in base.j follows the order the fields are built here. Keep each index
			// unique and matching its field.
			listId = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Id"), ibq31t.a("ListID"), 2, 0, 0);
			base.j[0] = listId;
			timeCreated = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeCreated"), ibq31t.a("TimeCreated"), 2, 2, 0);
			base.j[1] = timeCreated;
			timeModified = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TimeModified"), ibq31t.a("TimeModified"), 2, 2, 0);
			base.j[2] = timeModified;
			editSequence = new ibq31dn(this, ibq31t.a(""), ibq31t.a("EditSequence"), ibq31t.a("EditSequence"), 2, 0, 2, 16);
			base.j[3] = editSequence;
			// For these string fields the last argument equals the max length given in the setter
			// comments, for example 21 for Phone and 99 for Email. EmployeeName allows 41.
			employeeName = new ibq31dn(this, ibq31t.a(""), ibq31t.a("EmployeeName"), ibq31t.a("Name"), 2, 2, 0, 41);
			base.j[4] = employeeName;
			isActive = new ibq31an(this, true, ibq31t.a("IsActive"), ibq31t.a("IsActive"), 1, 1, 2);
			base.j[5] = isActive;
			isActive.r(ibq31t.a("3.0"));
			salutation = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Salutation"), ibq31t.a("Salutation"), 1, 1, 2, 15);
			base.j[6] = salutation;
			firstName = new ibq31dn(this, ibq31t.a(""), ibq31t.a("FirstName"), ibq31t.a("FirstName"), 1, 1, 2, 25);
			base.j[7] = firstName;
			middleInitial = new ibq31dn(this, ibq31t.a(""), ibq31t.a("MiddleInitial"), ibq31t.a("MiddleName"), 1, 1, 2, 5);
			base.j[8] = middleInitial;
			lastName = new ibq31dn(this, ibq31t.a(""), ibq31t.a("LastName"), ibq31t.a("LastName"), 1, 1, 2, 25);
			base.j[9] = lastName;
			employeeAddress = new ibq31bo(this, ibq31t.a(""), ibq31t.a("Address"), ibq31t.a("EmployeeAddress"), 1, 1, 2);
			base.j[10] = employeeAddress;
			employeeAddress.c(true);
			employeeAddress.a(true);
			printAs = new ibq31dn(this, ibq31t.a(""), ibq31t.a("PrintAs"), ibq31t.a("PrintAs"), 1, 1, 2, 41);
			base.j[11] = printAs;
			phone = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Phone"), ibq31t.a("Phone"), 1, 1, 2, 21);
			base.j[12] = phone;
			mobile = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Mobile"), ibq31t.a("Mobile"), 1, 1, 2, 21);
			base.j[13] = mobile;
			mobile.q(ibq31t.a("2.1"));
			pager = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Pager"), ibq31t.a("Pager"), 1, 1, 2, 21);
			base.j[14] = pager;
			pager.q(ibq31t.a("2.1"));
			pagerPin = new ibq31dn(this, ibq31t.a(""), ibq31t.a("PagerPIN"), ibq31t.a("PagerPIN"), 1, 1, 2, 10);
			base.j[15] = pagerPin;
			pagerPin.q(ibq31t.a("2.1"));
			altPhone = new ibq31dn(this, ibq31t.a(""), ibq31t.a("AltPhone"), ibq31t.a("AltPhone"), 1, 1, 2, 21);
			base.j[16] = altPhone;
			fax = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Fax"), ibq31t.a("Fax"), 1, 1, 2, 21);
			base.j[17] = fax;
			fax.q(ibq31t.a("2.1"));
			ssn = new ibq31dn(this, ibq31t.a(""), ibq31t.a("SSN"), ibq31t.a("SSN"), 1, 2, 2, 15);
			ssn.p(ibq31t.a("SIN"));
			base.j[18] = ssn;
			email = new ibq31dn(this, ibq31t.a(""), ibq31t.a("Email"), ibq31t.a("Email"), 1, 1, 2, 99);
			base.j[19] = email;
			// The EmployeeType codes run from 1 to 4, and the initial value of 0 matches none of
			// them. The trailing 4 here and the 2 for Gender equal the number of choices each one
			// registers.
			qx = new ibq31o(this, 0, ibq31t.a("EmployeeType"), ibq31t.a("EmployeeType"), 1, 2, 2, 4);
			qx.a(ibq31t.a("Regular"), 1);
			qx.a(ibq31t.a("Officer"), 2);
			qx.a(ibq31t.a("Statutory"), 3);
			qx.a(ibq31t.a("Owner"), 4);
			base.j[20] = qx;
			// The Gender codes are 1 for Male and 2 for Female. The initial value of 0 matches
			// neither.
			n = new ibq31o(this, 0, ibq31t.a("Gender"), ibq31t.a("Gender"), 1, 2, 2, 2);
			n.a(ibq31t.a("Male"), 1);
			n.a(ibq31t.a("Female"), 2);
			base.j[21] = n;
			hiredDate = new ibq31a2(this, ibq31t.a(""), ibq31t.a("HiredDate"), ibq31t.a("HiredDate"), 1, 2, 2);
			base.j[22] = hiredDate;
			releasedDate = new ibq31a2(this, ibq31t.a(""), ibq31t.a("ReleasedDate"), ibq31t.a("ReleasedDate"), 1, 2, 2);
			base.j[23] = releasedDate;
			birthDate = new ibq31a2(this, ibq31t.a(""), ibq31t.a("BirthDate"), ibq31t.a("BirthDate"), 1, 1, 2);
			base.j[24] = birthDate;
			birthDate.q(ibq31t.a("2.0"));
			accountNumber = new ibq31dn(this, ibq31t.a(""), ibq31t.a("AccountNumber"), ibq31t.a("AccountNumber"), 1, 1, 2, 99);
			base.j[25] = accountNumber;
			// This must run after the five name fields are built. Built earlier, it would receive
			// null parts.
			name = new ibq31eh(employeeName, salutation, firstName, middleInitial, lastName);
		} // m()

		/// <summary>
		/// Storage constructor. Used internally when retrieving from a data source.
		/// </summary>

		public ibq31bz(object owner, object context) : base(context) {
			// An owner of any other type, or null, leaves kw unchanged.
			if (owner is ibq31ad) {
				kw = (ibq31ad) owner;
			}
			// The fields exist only after m() runs. Every accessor below depends on it, so it must
			// stay the last step of construction.
			m();
		} // ibq31bz()

		/// <summary>
		/// Get the value of ListID.
		/// </summary>

		public ibq31t d() {
			ibq31t result = listId.a(); return result;
		} // d()

		/// <summary>
		/// Get the value of IsActive.
		/// </summary>

		public bool o() {
			bool result = isActive.a(); return result;
		} // o()

		/// <summary>
		/// Set the value of IsActive.
		/// </summary>

		public void a(bool value) {
			isActive.a(value);
		} // a()

		/// <summary>
		/// Get the value of Name.
		/// </summary>

		public ibq31t b() {
			// Reads go through the composite name, not the employeeName field alone.
			ibq31t result = name.a(); return result;
		} // b()

		/// <summary>
		/// Set the value of Name.
		/// </summary>

		public void a(ibq31t value) {
			// Writes go through the composite, which holds employeeName and its four parts.
			name.a(value);
		} // a()

		/// <summary>
		/// Get the value of the first address line.
		/// </summary>

		public ibq31t g() {
			ibq31t result = employeeAddress.g(); return result;
		} // g()

		/// <summary>
		/// Set the value of the first address line.
		/// </summary>

		public void i(ibq31t value) {
			employeeAddress.k(value);
		} // i()

		/// <summary>
		/// Get the value of Phone.
		/// </summary>

		public ibq31t r() {
			ibq31t result = phone.a(); return result;
		} // r()

		/// <summary>
		/// Set the value of Phone.
		///  The Phone number. (max length=21)
		/// </summary>

		public void h(ibq31t value) {
			phone.e(value);
		} // h()

		/// <summary>
		/// Get the value of AltPhone.
		/// </summary>

		public ibq31t e() {
			ibq31t result = altPhone.a(); return result;
		} // e()

		/// <summary>
		/// Set the value of AltPhone.
		///  The alternative Phone number. (max length=21)
		/// </summary>

		public void d(ibq31t value) {
			altPhone.e(value);
		} // d()

		/// <summary>
		/// Get the value of SSN.
		/// </summary>

		public ibq31t s() {
			ibq31t result = ssn.a(); return result;
		} // s()

		/// <summary>
		/// Set the value of SSN.
		///  The social security number. (max length=15)
		/// </summary>

		public void g(ibq31t value) {
			ssn.e(value);
		} // g()

		/// <summary>
		/// Get the value of Email.
		/// </summary>

		public ibq31t f() {
			ibq31t result = email.a(); return result;
		} // f()

		/// <summary>
		/// Set the value of Email.
		///  The email address. (max length=99)
		/// </summary>

		public void f(ibq31t value) {
			email.e(value);
		} // f()

		/// <summary>
		/// Get the value of EmployeeType.
		///</summary>

		public int c() {
			int result = qx.a(); return result;
		} // c()

		/// <summary>
		/// Set the value of EmployeeType.
		///</summary>

		public void b(int value) {
			qx.a(value);
		} // b()

		/// <summary>
		/// Get the value of Gender.
		///</summary>

		public int l() {
			int result = n.a(); return result;
		} // l()

		/// <summary>
		/// Set the value of Gender.
		///</summary>

		public void a(int value) {
			n.a(value);
		} // a()

		/// <summary>
		/// Get the value of HiredDate.
		///</summary>
		public ibq31t p() {
			ibq31t result = hiredDate.a(); return result;
		} // p()

		/// <summary>
		/// Set the value of HiredDate.
		/// The DateTime that this Employee was hired.
		///</summary>
		public void c(ibq31t value) {
			hiredDate.e(value);
		} // c()

		/// <summary>
		/// Get the value of ReleasedDate.
		///</summary>
		public ibq31t q() {
			ibq31t result = releasedDate.a(); return result;
		} // q()

		/// <summary>
		/// Set the value of ReleasedDate.
		/// The DateTime that this Employee was released.
		///</summary>
		public void e(ibq31t value) {
			releasedDate.e(value);
		} // e()

		/// <summary>
		/// Get the value of AccountNumber.
		/// </summary>

		public ibq31t k() {
			ibq31t result = accountNumber.a(); return result;
		} // k()

		/// <summary>
		/// Set the value of AccountNumber.
		///  Employee's account number. (max length=99)
		/// </summary>

		public void b(ibq31t value) {
			accountNumber.e(value);
		} // b()

		protected internal override void f(int operation) {
			// Runs only for operation 0. It throws when the combined name and every part of it
			// (salutation, first, middle initial, last) return false from b(). A single filled
			// part is enough to pass.
			if (operation==0 && !employeeName.b() && !salutation.b() && !firstName.b() && !middleInitial.b() && !lastName.b()) {
				throw new ibq31ej(201, ibq31t.a("You must specify an employee name."));
			}
		} // f()

		/// <summary>
		/// Returns the input as given.
		/// </summary>
		internal override ibq31t s(ibq31t value) {
			ibq31t result = value; return result;
		} // s()

	} // ibq31bz

}
