namespace nsoftware.core {
    // The vendor class provides access to all the vendor fields included in the QuickBooks Desktop specification.
    internal class ibq31ar : ibq31q {
        internal ibq31dn listId; // The unique identifier for a vendor.
        internal ibq31dn name; // The first line of the name associated with the vendor.
        internal ibq31an isActive; // Whether the vendor is active.
        internal ibq31dn companyName; // The name of the company associated with the vendor.
        internal ibq31eh nameAndAddress; // The name and address associated with the vendor.
        internal ibq31dn altContact; // The name of the alternative contact associated with the vendor.
        internal ibq31dn nameOnCheck; // The name by which the vendor should be addressed on a check.
        internal ibq31bo address; // The address associated with the vendor.
        internal ibq31dn phone; // The phone number for the associated vendor.
        internal ibq31dn altPhone; // The alternative phone number for the vendor.
        internal ibq31dn fax; // The fax number for the associated vendor.
        internal ibq31dn email; // The e-mail address for the vendor.
        internal ibq31c taxIdentity; // The tax identification number for the vendor.
        internal ibq31an eligibleFor1099; // Whether the vendor is eligible for the 1099 program.
        internal ibq31dn accountNumber; // The account number associated with vendor.
        internal ibq31eo vendorType; // The vendor type assigned to the vendor.
        internal ibq31eo terms; // The terms specified for the vendor.
        internal ibq31dn timeCreated; // The date and time the vendor was created.
        internal ibq31dn timeModified; // The date and time the vendor was last modified.
        internal ibq31dn editSequence; // An identifier used to aid in the identification of the state of vendor records.
        internal ibq31a2 openingBalanceDate; // The date associated with the opening balance for the vendor.
        internal ibq31dn salutation; // The salutation for the Contact.
        internal ibq31dn firstName; // The first name of the Contact.
        internal ibq31dn middleName; // The middle name of the Contact.
        internal ibq31dn lastName; // The last name of the contact.
        internal ibq31dn contact; // The contact name for the vendor.
        internal ibq31ab yb; // The credit limit associated with the vendor.
        internal ibq31ab xx; // The vendor's balance.
        internal ibq31ab w; // The opening balance for the vendor.
        
        internal override nsoftware.core.j2cs.ibq31t a() {
            return nsoftware.core.j2cs.ibq31t.a("Vendor");
        }
        
        protected internal override void m() {
            // The array size and k must both equal the number of slots filled below (0 through
            // 27); adding a field means raising both and giving it the next free index.
            base.j = new ibq31b6[28];
            base.k = 28;
            this.listId = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("Id"), nsoftware.core.j2cs.ibq31t.a("ListID"), 2, 0, 0);
            base.j[0] = this.listId;
            this.timeCreated = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("TimeCreated"), nsoftware.core.j2cs.ibq31t.a("TimeCreated"), 2, 2, 0);
            base.j[1] = this.timeCreated;
            this.timeModified = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("TimeModified"), nsoftware.core.j2cs.ibq31t.a("TimeModified"), 2, 2, 0);
            base.j[2] = this.timeModified;
            this.editSequence = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("EditSequence"), nsoftware.core.j2cs.ibq31t.a("EditSequence"), 2, 0, 2, 16);
            base.j[3] = this.editSequence;
            this.name = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("VendorName"), nsoftware.core.j2cs.ibq31t.a("Name"), 0, 1, 2, 41);
            base.j[4] = this.name;
            this.isActive = new ibq31an(this, (bool)true, nsoftware.core.j2cs.ibq31t.a("IsActive"), nsoftware.core.j2cs.ibq31t.a("IsActive"), 1, 1, 2);
            base.j[5] = this.isActive;
            this.isActive.r(nsoftware.core.j2cs.ibq31t.a("3.0"));
            this.companyName = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("CompanyName"), nsoftware.core.j2cs.ibq31t.a("CompanyName"), 1, 1, 2, 41);
            base.j[6] = this.companyName;
            this.salutation = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("Salutation"), nsoftware.core.j2cs.ibq31t.a("Salutation"), 1, 1, 2, 15);
            base.j[7] = this.salutation;
            this.firstName = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("FirstName"), nsoftware.core.j2cs.ibq31t.a("FirstName"), 1, 1, 2, 25);
            base.j[8] = this.firstName;
            this.middleName = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("MiddleInitial"), nsoftware.core.j2cs.ibq31t.a("MiddleName"), 1, 1, 2, 5);
            base.j[9] = this.middleName;
            this.lastName = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("LastName"), nsoftware.core.j2cs.ibq31t.a("LastName"), 1, 1, 2, 25);
            base.j[10] = this.lastName;
            this.address = new ibq31bo((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("Address"), nsoftware.core.j2cs.ibq31t.a("VendorAddress"), 3, 1, 2);
            base.j[11] = this.address;
            this.phone = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("Phone"), nsoftware.core.j2cs.ibq31t.a("Phone"), 1, 1, 2, 21);
            base.j[12] = this.phone;
            this.altPhone = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("AltPhone"), nsoftware.core.j2cs.ibq31t.a("AltPhone"), 1, 1, 2, 21);
            base.j[13] = this.altPhone;
            this.fax = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("Fax"), nsoftware.core.j2cs.ibq31t.a("Fax"), 1, 1, 2, 21);
            base.j[14] = this.fax;
            this.email = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("Email"), nsoftware.core.j2cs.ibq31t.a("Email"), 1, 1, 2, 99);
            base.j[15] = this.email;
            this.contact = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("SeparateContact"), nsoftware.core.j2cs.ibq31t.a("Contact"), 1, 1, 2, 41);
            base.j[16] = this.contact;
            this.altContact = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("AltContactName"), nsoftware.core.j2cs.ibq31t.a("AltContact"), 1, 1, 2, 41);
            base.j[17] = this.altContact;
            this.nameOnCheck = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("NameOnCheck"), nsoftware.core.j2cs.ibq31t.a("NameOnCheck"), 1, 1, 2, 41);
            base.j[18] = this.nameOnCheck;
            this.accountNumber = new ibq31dn((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("AccountNumber"), nsoftware.core.j2cs.ibq31t.a("AccountNumber"), 1, 1, 2, 99);
            base.j[19] = this.accountNumber;
            this.vendorType = new ibq31eo(this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("VendorType"), nsoftware.core.j2cs.ibq31t.a("VendorTypeRef"), 1, 1, 2);
            base.j[20] = this.vendorType;
            this.vendorType.r(nsoftware.core.j2cs.ibq31t.a("3.0"));
            this.terms = new ibq31eo(this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("Terms"), nsoftware.core.j2cs.ibq31t.a("TermsRef"), 1, 1, 2);
            base.j[21] = this.terms;
            this.terms.r(nsoftware.core.j2cs.ibq31t.a("3.0"));
            // yb, xx and w are declared above, not inherited (a field w in ibq31q would clash with the method
            // w of its subclass ibq31bd); this class creates them and gives them their slots and element names.
            this.yb = new ibq31ab((object)this, (int)0, nsoftware.core.j2cs.ibq31t.a("CreditLimit"), nsoftware.core.j2cs.ibq31t.a("CreditLimit"), 1, 1, 2);
            base.j[22] = this.yb;
            this.yb.r(nsoftware.core.j2cs.ibq31t.a("3.0"));
            this.taxIdentity = new ibq31c(this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("TaxIdentity"), nsoftware.core.j2cs.ibq31t.a("VendorTaxIdent"), 3, 1, 2);
            base.j[23] = this.taxIdentity;
            this.taxIdentity.r(nsoftware.core.j2cs.ibq31t.a("3.0"));
            this.eligibleFor1099 = new ibq31an(this, (bool)false, nsoftware.core.j2cs.ibq31t.a("EligibleFor1099"), nsoftware.core.j2cs.ibq31t.a("IsVendorEligibleFor1099"), 1, 1, 2);
            base.j[24] = this.eligibleFor1099;
            // The same flag also gets the element name IsVendorEligibleForT4A, so one field covers
            // both names.
            this.eligibleFor1099.p(nsoftware.core.j2cs.ibq31t.a("IsVendorEligibleForT4A"));
            this.eligibleFor1099.r(nsoftware.core.j2cs.ibq31t.a("3.0"));
            this.xx = new ibq31ab((object)this, (int)0, nsoftware.core.j2cs.ibq31t.a("Balance"), nsoftware.core.j2cs.ibq31t.a("Balance"), 2, 2, 2);
            base.j[25] = this.xx;
            this.w = new ibq31ab((object)this, (int)0, nsoftware.core.j2cs.ibq31t.a("OpeningBalance"), nsoftware.core.j2cs.ibq31t.a("OpenBalance"), 1, 2, 2);
            base.j[26] = this.w;
            this.openingBalanceDate = new ibq31a2((object)this, nsoftware.core.j2cs.ibq31t.a(""), nsoftware.core.j2cs.ibq31t.a("OpeningBalanceDate"), nsoftware.core.j2cs.ibq31t.a("OpenBalanceDate"), 1, 2, 2);
            base.j[27] = this.openingBalanceDate;
            // This is built last because it takes the contact, salutation, first, middle and last
            // name fields, which must already exist; built earlier it would receive nulls.
            this.nameAndAddress = new ibq31eh(this.contact, this.salutation, this.firstName, this.middleName, this.lastName);
        }
        
        public ibq31ar(object A_0, object A_1): base(A_1) {
            // kw is only assigned when the first argument is an ibq31bs; any other object leaves
            // it untouched. m() runs after the base constructor, so every field exists before any
            // getter or setter can be used.
            if (A_0 is ibq31bs) {
                this.kw = (ibq31bs)A_0;
            }
            this.m();
        }
        
        // Get the unique identifier for a vendor.
        public nsoftware.core.j2cs.ibq31t z() {
            return this.listId.a();
        }
        
        // Get the first line of the name associated with the vendor.
        public nsoftware.core.j2cs.ibq31t e() {
            return this.name.a();
        }
        
        // Set the first line of the name associated with the vendor.
        public void a(nsoftware.core.j2cs.ibq31t A_0) {
            this.name.e(A_0);
        }
        
        // Get whether the vendor is active.
        public bool aa() {
            return this.isActive.a();
        }
        
        // Set whether the vendor is active.
        public void b(bool A_0) {
            this.isActive.a(A_0);
        }
        
        // Get the name of the company associated with the vendor.
        public nsoftware.core.j2cs.ibq31t v() {
            return this.companyName.a();
        }
        
        // Set the name of the company associated with the vendor.
        public void i(nsoftware.core.j2cs.ibq31t A_0) {
            this.companyName.e(A_0);
        }
        
        // Get the name and address associated with the vendor.
        public nsoftware.core.j2cs.ibq31t f() {
            // This reads through the composite built from the contact and name fields rather than
            // a stored value of its own.
            return this.nameAndAddress.a();
        }
        
        // Set the name and address associated with the vendor.
        public void j(nsoftware.core.j2cs.ibq31t A_0) {
            this.nameAndAddress.a(A_0);
        }
        
        // Get the name of the alternative contact associated with the vendor.
        public nsoftware.core.j2cs.ibq31t b() {
            return this.altContact.a();
        }
        
        // Set the name of the alternative contact associated with the vendor.
        public void e(nsoftware.core.j2cs.ibq31t A_0) {
            this.altContact.e(A_0);
        }
        
        // Get the name by which the vendor should be addressed on a check.
        public nsoftware.core.j2cs.ibq31t l() {
            return this.nameOnCheck.a();
        }
        
        // Set the name by which the vendor should be addressed on a check.
        public void f(nsoftware.core.j2cs.ibq31t A_0) {
            this.nameOnCheck.e(A_0);
        }
        
        // Get the address associated with the vendor.
        public nsoftware.core.j2cs.ibq31t q() {
            return this.address.g();
        }
        
        // Set the address associated with the vendor.
        public void c(nsoftware.core.j2cs.ibq31t A_0) {
            this.address.k(A_0);
        }
        
        // Get the phone number for the associated vendor.
        public nsoftware.core.j2cs.ibq31t ac() {
            return this.phone.a();
        }
        
        // Set the phone number for the associated vendor.
        public void l(nsoftware.core.j2cs.ibq31t A_0) {
            this.phone.e(A_0);
        }
        
        // Get the alternative phone number for the vendor.
        public nsoftware.core.j2cs.ibq31t g() {
            return this.altPhone.a();
        }
        
        // Set the alternative phone number for the vendor.
        public void p(nsoftware.core.j2cs.ibq31t A_0) {
            this.altPhone.e(A_0);
        }
        
        // Get the fax number for the associated vendor.
        public nsoftware.core.j2cs.ibq31t ab() {
            return this.fax.a();
        }
        
        // Set the fax number for the associated vendor.
        public void o(nsoftware.core.j2cs.ibq31t A_0) {
            this.fax.e(A_0);
        }
        
        // Get the e-mail address for the vendor.
        public nsoftware.core.j2cs.ibq31t p() {
            return this.email.a();
        }
        
        // Set the e-mail address for the vendor.
        public void m(nsoftware.core.j2cs.ibq31t A_0) {
            this.email.e(A_0);
        }
        
        // Get the vendor's balance.
        public int r() {
            return this.xx.a();
        }
        
        // Get the tax identification number for the vendor.
        public nsoftware.core.j2cs.ibq31t c() {
            return this.taxIdentity.a();
        }
        
        // Set the tax identification number for the vendor.
        public void d(nsoftware.core.j2cs.ibq31t A_0) {
            this.taxIdentity.e(A_0);
        }
        
        // Get whether the vendor is eligible for the 1099 program.
        public bool d() {
            return this.eligibleFor1099.a();
        }
        
        // Set whether the vendor is eligible for the 1099 program.
        public void a(bool A_0) {
            this.eligibleFor1099.a(A_0);
        }
        
        // Get the account number associated with vendor.
        public nsoftware.core.j2cs.ibq31t x() {
            return this.accountNumber.a();
        }
        
        // Set the account number associated with vendor.
        public void b(nsoftware.core.j2cs.ibq31t A_0) {
            this.accountNumber.e(A_0);
        }
        
        // Get the credit limit associated with the vendor.
        public int o() {
            return this.yb.a();
        }
        
        // Set the credit limit associated with the vendor.
        public void a(int A_0) {
            this.yb.a(A_0);
        }
        
        // Get the value of the vendor type assigned to the vendor.
        public nsoftware.core.j2cs.ibq31t t() {
            return this.vendorType.a();
        }
        
        // Set the value of the vendor type assigned to the vendor.
        public void g(nsoftware.core.j2cs.ibq31t A_0) {
            this.vendorType.d(A_0);
        }
        
        // Get the vendor type assigned to the vendor.
        public nsoftware.core.j2cs.ibq31t u() {
            // vendorType and terms each expose two values, read through a() and c() and written
            // through d() and a(); the paired getters and setters must use the matching call.
            return this.vendorType.c();
        }
        
        // Set the vendor type assigned to the vendor.
        public void k(nsoftware.core.j2cs.ibq31t A_0) {
            this.vendorType.a(A_0);
        }
        
        // Get the value of the terms specified for the vendor.
        public nsoftware.core.j2cs.ibq31t s() {
            return this.terms.a();
        }
        
        // Set the value of the terms specified for the vendor.
        public void n(nsoftware.core.j2cs.ibq31t A_0) {
            this.terms.d(A_0);
        }
        
        // Get the terms specified for the vendor.
        public nsoftware.core.j2cs.ibq31t k() {
            return this.terms.c();
        }
        
        // Set the terms specified for the vendor.
        public void h(nsoftware.core.j2cs.ibq31t A_0) {
            this.terms.a(A_0);
        }
        
        /// <summary>
        /// A vendor marked eligible for 1099 must have an address for which address.o() is true,
        /// otherwise the record is rejected with error 109. The argument is not used.
        /// </summary>
        protected internal override void f(int A_0) {
            if (this.eligibleFor1099.a() && !this.address.o()) {
                throw new ibq31ej(109);
            }
        }
        
        /// <summary>
        /// Only field indexes 11 (address) and 23 (tax identity) have a usage rule here; any other
        /// index throws error 904 naming the field number.
        /// </summary>
        protected internal override int a(int A_0, int A_1) {
            int result;
            int field = A_0;
            switch (field) {
            case 11:
                // The address result follows the 1099 flag alone: 0 when eligible, 1 otherwise.
                result = this.eligibleFor1099.a() ? 0 : 1;
                break;
            case 23:
                // The tax identity result is 0 only when the vendor is eligible and bb() is also
                // true.
                result = this.eligibleFor1099.a() && this.bb() ? 0 : 1;
                break;
            default:
                throw new ibq31ej(904, nsoftware.core.j2cs.ibq31t.a(string.Concat("Internal error: Unknown usage for field ", A_0)));
            }
            return result;
        }
    }

    /// <summary>
    /// Holds up to ten words in order and joins a range of them with single spaces.
    /// </summary>
    internal class ibq31eb {
        public nsoftware.core.j2cs.ibq31t[] words;
        public int count;
        
        internal ibq31eb() {
            this.words = new nsoftware.core.j2cs.ibq31t[10];
            this.count = 0;
        }
        
        /// <summary>
        /// count stops at 9, so after nine adds every later word overwrites slot 9 and only the
        /// last of them is kept; the array is never indexed past 9.
        /// </summary>
        internal void a(nsoftware.core.j2cs.ibq31t A_0) {
            this.words[this.count] = A_0;
            if (this.count < 9) {
                this.count++;
            }
        }
        
        /// <summary>
        /// Both bounds are inclusive: words 1, 2 and 3 as "A", "B", "C" joined with a(1, 3) give "A
        /// B C". With equal bounds the single word is returned; a slot never filled gives a null
        /// word.
        /// </summary>
        internal nsoftware.core.j2cs.ibq31t a(int A_0, int A_1) {
            nsoftware.core.j2cs.ibq31t joined = this.words[A_0];
            while (A_0 < A_1) {
                A_0++;
                joined = nsoftware.core.j2cs.ibq31t.a(joined, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(" "), this.words[A_0]));
            }
            return joined;
        }
    }

    internal class ibq31c5: System.Exception {
        public ibq31c5() {
        }
    }

    /// <summary>
    /// A text field with a default value and an optional maximum length; a maxLength of 0 means no
    /// limit.
    /// </summary>
    internal class ibq31dn: ibq31b6 {
        protected internal nsoftware.core.j2cs.ibq31t fieldValue;
        protected internal nsoftware.core.j2cs.ibq31t defaultValue;
        protected internal int maxLength;
        
        internal ibq31dn() {
        }
        
        internal ibq31dn(object A_0, nsoftware.core.j2cs.ibq31t A_1, nsoftware.core.j2cs.ibq31t A_2, nsoftware.core.j2cs.ibq31t A_3, int A_4, int A_5, int A_6): base(A_0, A_2, A_3, A_4, A_5, A_6) {
            this.fieldValue = A_1;
            // The default is kept separately so b() can tell whether the value has been changed
            // from it.
            this.defaultValue = A_1;
            this.maxLength = 0;
        }
        
        internal ibq31dn(object A_0, nsoftware.core.j2cs.ibq31t A_1, nsoftware.core.j2cs.ibq31t A_2, nsoftware.core.j2cs.ibq31t A_3, int A_4, int A_5, int A_6, int A_7): base(A_0, A_2, A_3, A_4, A_5, A_6) {
            this.fieldValue = A_1;
            this.defaultValue = A_1;
            this.maxLength = A_7;
        }
        
        /// <summary>
        /// A null value is stored as an empty string so fieldValue is never null for later
        /// comparisons and XML output.
        /// </summary>
        internal virtual void a(nsoftware.core.j2cs.ibq31t A_0) {
            if (A_0 == null) {
                // this.fieldValue should not be set to a null value. Use the empty string ("") instead.
                this.fieldValue = nsoftware.core.j2cs.ibq31t.a("");
            }
            else if (!this.x()) {
                this.fieldValue = A_0;
            }
            else if (A_0.d() <= this.maxLength || this.maxLength == 0) {
                this.fieldValue = A_0;
            }
            else {
                // An over-long value is first cut to maxLength and stored, then error 101 is
                // thrown, so a caller that catches the error keeps the truncated text. With a
                // limit of 5, "Jonathan" is stored as "Jonat".
                this.fieldValue = nsoftware.core.j2cs.ibq31t.a(A_0.a(0, this.maxLength));
                throw new ibq31ej(101, nsoftware.core.j2cs.ibq31t.a(string.Concat((object)nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("String "), A_0), nsoftware.core.j2cs.ibq31t.a(" too long. Maximum length: "))), (object)this.maxLength)));
            }
        }
        
        /// <summary>
        /// The flag is set before the value is assigned, so it stays set even when the assignment
        /// throws.
        /// </summary>
        internal void e(nsoftware.core.j2cs.ibq31t A_0) {
            this.d((bool)true);
            this.a(A_0);
        }
        
        internal override void b(nsoftware.core.j2cs.ibq31t A_0) {
            this.a(A_0);
        }
        
        internal nsoftware.core.j2cs.ibq31t a() {
            return this.fieldValue;
        }
        
        internal override nsoftware.core.j2cs.ibq31t e() {
            return this.fieldValue;
        }
        
        /// <summary>
        /// True whenever the current value differs from the default.
        /// </summary>
        internal override bool b() {
            return !this.fieldValue.c(nsoftware.core.j2cs.ibq31t.a(this.defaultValue));
        }
        
        /// <summary>
        /// Writes the value as one element, with the name from ab() as both opening and closing tag
        /// and the value passed through ibq31af.b between them.
        /// </summary>
        internal override nsoftware.core.j2cs.ibq31t f() {
            return nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("<"), this.ab()), nsoftware.core.j2cs.ibq31t.a(">")), ibq31af.b(this.fieldValue)), nsoftware.core.j2cs.ibq31t.a("</")), this.ab()), nsoftware.core.j2cs.ibq31t.a(">"));
        }
    }

    /// <summary>
    /// A tax identity field; it has no length limit, since the format check below fixes the allowed
    /// lengths.
    /// </summary>
    internal class ibq31c: ibq31dn {
        internal ibq31c(object A_0, nsoftware.core.j2cs.ibq31t A_1, nsoftware.core.j2cs.ibq31t A_2, nsoftware.core.j2cs.ibq31t A_3, int A_4, int A_5, int A_6): base(A_0, A_1, A_2, A_3, A_4, A_5, A_6) {
            this.maxLength = 0;
        }
        
        /// <summary>
        /// Null is rejected with error 102, unlike the base field, which turns null into an empty
        /// string.
        /// </summary>
        internal override void a(nsoftware.core.j2cs.ibq31t A_0) {
            if (A_0 == null) {
                throw new ibq31ej(102);
            }
            // A value equal to the default is stored without any format check.
            if (!A_0.c(nsoftware.core.j2cs.ibq31t.a(this.defaultValue))) {
                bool valid = true;
                // The checks run on the trimmed text, but the untrimmed input is what gets stored.
                nsoftware.core.j2cs.ibq31t trimmed = A_0.b();
                // Anything shorter than 10 characters after trimming is rejected outright.
                if (trimmed.d() < 10) {
                    // Bad value for Identity
                    throw new ibq31ej(102);
                }
                // Exactly 10 characters must be two digits, a dash, then seven digits.
                if (trimmed.d() != 10) {
                    valid = false;
                }
                else {
                    // 12-3456789
                    int i = 0;
                    while (i < 10) {
                        if (i == 2) {
                            valid = valid && trimmed.b(2) == '-';
                        }
                        else {
                            valid = valid && trimmed.b(i) >= '0' && trimmed.b(i) <= '9';
                        }
                        i++;
                    }
                }
                // If the 10-character form fails or does not apply, an 11-character value must be
                // three digits, a dash, two digits, a dash, then four digits. Every other length
                // ends up invalid and throws 102.
                if (!valid && trimmed.d() == 11) {
                    // 123-45-6789
                    valid = true;
                    int i = 0;
                    while (i < 11) {
                        if (i == 3 || i == 6) {
                            valid = valid && trimmed.b(i) == '-';
                        }
                        else {
                            valid = valid && trimmed.b(i) >= '0' && trimmed.b(i) <= '9';
                        }
                        i++;
                    }
                }
                if (!valid) {
                    throw new ibq31ej(102);
                }
            }
            this.fieldValue = A_0;
        }
    }

    /// <summary>
    /// A date field that accepts month-day-year input and stores it as YYYY-MM-DD.
    /// </summary>
    internal class ibq31a2: ibq31dn {
        /// <summary>
        /// This constructor only sets an empty default; the other fields keep their type defaults.
        /// </summary>
        internal ibq31a2() {
            this.defaultValue = nsoftware.core.j2cs.ibq31t.a("");
        }
        
        internal ibq31a2(object A_0, nsoftware.core.j2cs.ibq31t A_1, nsoftware.core.j2cs.ibq31t A_2, nsoftware.core.j2cs.ibq31t A_3, int A_4, int A_5, int A_6): base(A_0, A_1, A_2, A_3, A_4, A_5, A_6) {
            this.maxLength = 0;
        }
        
        /// <summary>
        /// Rewrites month, day and year split by the given separator into YYYY-MM-DD. A one-digit
        /// month or day gets a leading zero and a two-digit year gets "20" in front: "3/7/24"
        /// becomes "2024-03-07" and "12/25/2023" becomes "2023-12-25".
        /// </summary>
        private nsoftware.core.j2cs.ibq31t a(nsoftware.core.j2cs.ibq31t A_0, char A_1) {
            nsoftware.core.j2cs.ibq31t formatted = nsoftware.core.j2cs.ibq31t.a("");
            nsoftware.core.j2cs.ibq31t year = nsoftware.core.j2cs.ibq31t.a("");
            nsoftware.core.j2cs.ibq31t month = nsoftware.core.j2cs.ibq31t.a("");
            nsoftware.core.j2cs.ibq31t day = nsoftware.core.j2cs.ibq31t.a("");
            int firstSeparator = A_0.a(A_1);
            int secondSeparator = A_0.a(A_1, firstSeparator + 1);
            nsoftware.core.j2cs.ibq31t result;
            // With fewer than two separators the input comes back unchanged and is left for the
            // format check.
            if (secondSeparator == -1) {
                result = A_0;
            }
            else {
                if (firstSeparator == 1) {
                    month = nsoftware.core.j2cs.ibq31t.a("0");
                }
                month = nsoftware.core.j2cs.ibq31t.a(month, nsoftware.core.j2cs.ibq31t.a(A_0.a(0, firstSeparator)));
                if (secondSeparator - firstSeparator == 2) {
                    day = nsoftware.core.j2cs.ibq31t.a("0");
                }
                day = nsoftware.core.j2cs.ibq31t.a(day, nsoftware.core.j2cs.ibq31t.a(A_0.a(firstSeparator + 1, secondSeparator)));
                // Only a year of exactly two characters is prefixed; any other year length is
                // copied as it is.
                if (A_0.d() - secondSeparator == 3) {
                    year = nsoftware.core.j2cs.ibq31t.a("20");
                }
                year = nsoftware.core.j2cs.ibq31t.a(year, nsoftware.core.j2cs.ibq31t.a(A_0.a(secondSeparator + 1)));
                formatted = nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(year, nsoftware.core.j2cs.ibq31t.a("-")), month), nsoftware.core.j2cs.ibq31t.a("-")), day);
                result = formatted;
            }
            return result;
        }
        
        /// <summary>
        /// Any '/' means month/day/year. A '-' counts as a separator only within the first three
        /// characters, as in "3-7-24"; in "2024-03-07" the first dash is at index 4, so that form
        /// passes through unchanged.
        /// </summary>
        private nsoftware.core.j2cs.ibq31t d(nsoftware.core.j2cs.ibq31t A_0) {
            nsoftware.core.j2cs.ibq31t result;
            if (A_0.a('/') != -1) {
                result = this.a(A_0, '/');
            }
            else if (A_0.a('-') < 3 && A_0.a('-') > -1) {
                result = this.a(A_0, '-');
            }
            else {
                result = A_0;
            }
            return result;
        }
        
        /// <summary>
        /// Null is rejected with error 103; a value equal to the default is stored without any
        /// conversion or check.
        /// </summary>
        internal override void a(nsoftware.core.j2cs.ibq31t A_0) {
            if (A_0 == null) {
                // Bad Format
                throw new ibq31ej(103, nsoftware.core.j2cs.ibq31t.a("Bad date format. Dates may be YYYY-MM-DD."));
            }
            if (!A_0.c(nsoftware.core.j2cs.ibq31t.a(this.defaultValue))) {
                // Trimming comes before conversion, so surrounding spaces do not move the
                // separator positions.
                A_0 = A_0.b();
                A_0 = this.d(A_0);
                bool valid = true;
                // After conversion the value must be exactly 10 characters: digits at 0-3, 5-6 and
                // 8-9 and dashes at 4 and 7. Only the shape is checked here.
                if (A_0.d() != 10) {
                    valid = false;
                }
                else {
                    // YYYY-MM-DD
                    int i = 0;
                    while (i < 4) {
                        if (A_0.b(i) < '0' || A_0.b(i) > '9') {
                            valid = false;
                        }
                        i++;
                    }
                    i = 5;
                    while (i < 7) {
                        if (A_0.b(i) < '0' || A_0.b(i) > '9') {
                            valid = false;
                        }
                        i++;
                    }
                    i = 8;
                    while (i < 10) {
                        if (A_0.b(i) < '0' || A_0.b(i) > '9') {
                            valid = false;
                        }
                        i++;
                    }
                    if (A_0.b(4) != '-') {
                        valid = false;
                    }
                    if (A_0.b(7) != '-') {
                        valid = false;
                    }
                }
                if (!valid) {
                    // Bad Format
                    throw new ibq31ej(103, nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a(nsoftware.core.j2cs.ibq31t.a("Bad date format "), A_0), nsoftware.core.j2cs.ibq31t.a(". Dates may be YYYY-MM-DD.")));
                }
            }
            // The stored value is the trimmed and converted form, not the text the caller passed.
            this.fieldValue = A_0;
        }
    }
}
