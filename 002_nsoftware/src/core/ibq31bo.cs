using System;


using nsoftware.core.j2cs;
namespace nsoftware.core
{
	internal class ibq31bo : ibq31b6 {
		private ibq31t addr1;
		private ibq31t addr2;
		private ibq31t addr3;
		private ibq31t addr4;
		private ibq31t city;
		private ibq31t state;
		private ibq31t postalCode;
		private ibq31t country;
		/// <summary>
		/// Seed value given to the second constructor; the first constructor sets it to an empty
		/// string.
		/// </summary>
		private ibq31t initialValue;
		/// <summary>
		/// When set, i() throws on a non-empty Addr3, leaves Addr3 out and never writes Addr4.
		/// </summary>
		private bool restrictAddressLines = false;
		/// <summary>
		/// When set, i() throws on a non-empty country and writes no Country element.
		/// </summary>
		private bool omitCountry = false;
		public ibq31bo(object owner, object unused)
			: base() {
			this.initialValue = ibq31t.a("");
			ResetFields();
		}

		private void ResetFields() {
			this.addr1 = ibq31t.a("");
			this.addr2 = ibq31t.a("");
			this.addr3 = ibq31t.a("");
			this.addr4 = ibq31t.a("");
			this.city = ibq31t.a("");
			this.state = ibq31t.a("");
			this.postalCode = ibq31t.a("");
			this.country = ibq31t.a("");
		}

		/// <summary>
		/// Every part starts from the same given value, unlike the first constructor, which clears
		/// them all to empty.
		/// </summary>
		internal ibq31bo(object owner, ibq31t value, ibq31t baseName, ibq31t baseTag, int option1, int option2, int option3)
			: base(owner, baseName, baseTag, option1, option2, option3) {
			this.addr1 = value;
			this.addr2 = value;
			this.addr3 = value;
			this.addr4 = value;
			this.city = value;
			this.state = value;
			this.postalCode = value;
			this.country = value;
			this.initialValue = value;
		}

		public void c(bool value) {
			this.restrictAddressLines = value;
			return;
		}

		public void a(bool value) {
			this.omitCountry = value;
			return;
		}

		public void o(ibq31t value) {
			this.addr1 = value;
			ibq31af.a(value);
			return;
		}

		public ibq31t r() {
			return this.addr1;
		}

		public void i(ibq31t value) {
			this.addr2 = value;
			ibq31af.a(value);
			return;
		}

		public ibq31t p() {
			return this.addr2;
		}

		public void j(ibq31t value) {
			this.addr3 = value;
			ibq31af.a(value);
			return;
		}

		public ibq31t q() {
			return this.addr3;
		}

		public void h(ibq31t value) {
			this.addr4 = value;
			ibq31af.a(value);
			return;
		}

		public ibq31t t() {
			return this.addr4;
		}

		public void l(ibq31t value) {
			this.city = value;
			ibq31af.a(value);
			return;
		}

		public ibq31t s() {
			return this.city;
		}

		public void g(ibq31t value) {
			this.state = value;
			ibq31af.a(value);
			return;
		}

		public ibq31t n() {
			return this.state;
		}

		public void n(ibq31t value) {
			this.postalCode = value;
			ibq31af.a(value);
			return;
		}

		public ibq31t l() {
			return this.postalCode;
		}

		public void m(ibq31t value) {
			this.country = value;
			ibq31af.a(value);
			return;
		}

		public ibq31t m() {
			return this.country;
		}

		/// <summary>
		/// Previous parts are cleared first, so any element absent from the new XML ends up empty
		/// instead of keeping its old value.
		/// </summary>
		public void f(ibq31t xml) {
			ibq31t text = xml;
			ResetFields();
			ParseAddressXml(text);
			return;
		}

		/// <summary>
		/// Any exception from i(), including the restriction errors 211, is swallowed and an empty
		/// string returned, so callers of k(), e() and g() cannot tell a failure from an empty
		/// address.
		/// </summary>
		public ibq31t k() {
			try {
				return i();
			} catch(Exception) {
				return ibq31t.a("");
			}
		}

		internal override void b(ibq31t xml) {
			f(xml);
			return;
		}

		internal override ibq31t e() {
			return k();
		}

		internal void k(ibq31t xml) {
			f(xml);
			return;
		}

		internal ibq31t g() {
			return k();
		}

		internal void d(ibq31t xml) {
			f(xml);
			return;
		}

		private void ParseAddressXml(ibq31t xml) {
			ibq31ak parser = new ibq31ak(null, null);
			try {
				parser.s();
				parser.d(true);
				// Wrapping in a Dummy root lets the input be a bare sequence of sibling elements;
				// the children are then visited by one-based position.
				parser.h(ibq31t.a(ibq31t.a(ibq31t.a("<Dummy>"), xml), ibq31t.a("</Dummy>")));
				ibq31t root = ibq31t.a("/Dummy");
				parser.j(root);
				for(int count = parser.q(), index = 0; index < count; index++) {
					parser.j(ibq31t.a("/Dummy/[" + (index+1) + "]"));
					ibq31t element = parser.r();
					// Unknown element names are skipped; "State" and "Province" both fill state,
					// and a repeated element keeps its last value.
					if(element.c("Addr1")) {
						this.addr1 = parser.p();
					} else {
						if(element.c("Addr2")) {
							this.addr2 = parser.p();
						} else {
							if(element.c("Addr3")) {
								this.addr3 = parser.p();
							} else {
								if(element.c("Addr4")) {
									this.addr4 = parser.p();
								} else {
									if(element.c("City")) {
										this.city = parser.p();
									} else {
										if(element.c("State")) {
											this.state = parser.p();
										} else {
											if(element.c("Province")) {
												this.state = parser.p();
											} else {
												if(element.c("PostalCode")) {
													this.postalCode = parser.p();
												} else {
													if(element.c("Country")) {
														this.country = parser.p();
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			} catch(ibq31dt ex) {
				// Parser errors of type ibq31dt become error 901 carrying the original XML; parts
				// read before the failure stay set.
				throw new ibq31ej(901, ibq31t.a(ibq31t.a("Error parsing XML in Address: "), ex.a()), xml);
			}
		}

		/// <summary>
		/// True when any of the eight parts differs from the empty string; for example, an address
		/// with only PostalCode set gives true.
		/// </summary>
		internal override bool b() {
			bool hasValue;
			if(!this.addr1.c("")) {
				hasValue = true;
			} else {
				if(!this.addr2.c("")) {
					hasValue = true;
				} else {
					if(!this.addr3.c("")) {
						hasValue = true;
					} else {
						if(!this.addr4.c("")) {
							hasValue = true;
						} else {
							if(!this.city.c("")) {
								hasValue = true;
							} else {
								if(!this.state.c("")) {
									hasValue = true;
								} else {
									if(!this.postalCode.c("")) {
										hasValue = true;
									} else {
										if(!this.country.c("")) {
											hasValue = true;
										} else {
											hasValue = false;
										}
									}
								}
							}
						}
					}
				}
			}
			return hasValue;
		}

		/// <summary>
		/// Accepts exactly five characters, each from '0' to '9', after postalCode.b(); e.g.
		/// "12345" passes, while "1234" fails on length and "1234A" on its last character.
		/// </summary>
		internal bool c() {
			ibq31t code = this.postalCode.b();
			int position;
			bool valid;
			if(code.d() != 5) {
				valid = false;
			} else {
				valid = true;
				for(position = 0; position < 5; position++) {
					if((code.b(position) < '0') || (code.b(position) > '9')) {
						valid = false;
						break;
					}
				}
			}
			return valid;
		}

		/// <summary>
		/// Checks the state against a fixed list of two-letter US codes, which also includes DC and
		/// PR.
		/// </summary>
		internal bool h() {
			bool known =
				this.state.c("AK") ||
				this.state.c("AL") ||
				this.state.c("AR") ||
				this.state.c("AZ") ||
				this.state.c("CA") ||
				this.state.c("CO") ||
				this.state.c("CT") ||
				this.state.c("DC") ||
				this.state.c("DE") ||
				this.state.c("FL") ||
				this.state.c("GA") ||
				this.state.c("HI") ||
				this.state.c("IA") ||
				this.state.c("ID") ||
				this.state.c("IL") ||
				this.state.c("IN") ||
				this.state.c("KS") ||
				this.state.c("KY") ||
				this.state.c("LA") ||
				this.state.c("MA") ||
				this.state.c("MD") ||
				this.state.c("ME") ||
				this.state.c("MI") ||
				this.state.c("MN") ||
				this.state.c("MO") ||
				this.state.c("MS") ||
				this.state.c("MT") ||
				this.state.c("NC") ||
				this.state.c("ND") ||
				this.state.c("NE") ||
				this.state.c("NH") ||
				this.state.c("NJ") ||
				this.state.c("NM") ||
				this.state.c("NV") ||
				this.state.c("NY") ||
				this.state.c("OH") ||
				this.state.c("OK") ||
				this.state.c("OR") ||
				this.state.c("PA") ||
				this.state.c("PR") ||
				this.state.c("RI") ||
				this.state.c("SC") ||
				this.state.c("SD") ||
				this.state.c("TN") ||
				this.state.c("TX") ||
				this.state.c("UT") ||
				this.state.c("VA") ||
				this.state.c("VT") ||
				this.state.c("WA") ||
				this.state.c("WI") ||
				this.state.c("WV") ||
				this.state.c("WY");
			return known;
		}

		/// <summary>
		/// When ad() is true the address is accepted without checks. Otherwise it needs a line
		/// among Addr1 to Addr3, a city, a listed state and a five-digit postal code; Addr4 and the
		/// country play no part.
		/// </summary>
		internal bool o() {
			bool valid;
			if(ad()) {
				valid = true;
			} else {
				valid = (((!this.addr1.c("") || !this.addr2.c("")) || !this.addr3.c("")) && !this.city.c("")) && h() && c();
			}
			return valid;
		}

		/// <summary>
		/// Elements come out in the fixed order Addr1 to Addr4, City, State or Province,
		/// PostalCode, Country. Each value is passed through ibq31af.b, and empty parts still
		/// produce empty elements.
		/// </summary>
		internal ibq31t i() {
			ibq31t xml = ibq31t.a("");
			xml = ibq31t.a(xml, ibq31t.a(ibq31t.a(ibq31t.a("<Addr1>"), ibq31af.b(this.addr1)), ibq31t.a("</Addr1>")));
			xml = ibq31t.a(xml, ibq31t.a(ibq31t.a(ibq31t.a("<Addr2>"), ibq31af.b(this.addr2)), ibq31t.a("</Addr2>")));
			if(!this.addr3.c("") && this.restrictAddressLines) {
				throw new ibq31ej(211, ibq31t.a("Address line 3 is not allowed for this operation."));
			}

			if(!this.restrictAddressLines) {
				xml = ibq31t.a(xml, ibq31t.a(ibq31t.a(ibq31t.a("<Addr3>"), ibq31af.b(this.addr3)), ibq31t.a("</Addr3>")));
			}

			// Addr4 is written when ae() is null or its aq accepts "2.0", and never when address
			// lines are restricted.
			bool includeAddr4 = false;
			if(ae() == null) {
				includeAddr4 = true;
			} else {
				if(ae().aq(ibq31t.a("2.0"))) {
					includeAddr4 = true;
				}
			}
			if(this.restrictAddressLines) {
				includeAddr4 = false;
			}
			if(includeAddr4) {
				xml = ibq31t.a(xml, ibq31t.a(ibq31t.a(ibq31t.a("<Addr4>"), ibq31af.b(this.addr4)), ibq31t.a("</Addr4>")));
			}

			xml = ibq31t.a(xml, ibq31t.a(ibq31t.a(ibq31t.a("<City>"), ibq31af.b(this.city)), ibq31t.a("</City>")));
			// The same state value is written under Province when ad() is true.
			ibq31t stateTag = ibq31t.a(ad() ? "Province" : "State");
			xml = ibq31t.a(xml, ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"), stateTag), ibq31t.a(">")), ibq31af.b(this.state)), ibq31t.a("</")), stateTag), ibq31t.a(">")));
			xml = ibq31t.a(xml, ibq31t.a(ibq31t.a(ibq31t.a("<PostalCode>"), ibq31af.b(this.postalCode)), ibq31t.a("</PostalCode>")));
			if(!this.country.c("") && this.omitCountry) {
				throw new ibq31ej(211, ibq31t.a("Address country is not allowed for this operation."));
			}

			if(!this.omitCountry) {
				xml = ibq31t.a(xml, ibq31t.a(ibq31t.a(ibq31t.a("<Country>"), ibq31af.b(this.country)), ibq31t.a("</Country>")));
			}

			return xml;
		}

		/// <summary>
		/// Wraps i() in an element named by ab(); restriction errors from i() reach the caller
		/// here.
		/// </summary>
		internal override ibq31t f() {
			return ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a(ibq31t.a("<"), ab()), ibq31t.a(">")), i()), ibq31t.a("</")), ab()), ibq31t.a(">"));
		}

		/// <summary>
		/// Returns an empty string whatever value is given.
		/// </summary>
		public ibq31t e(ibq31t value) {
			return ibq31t.a("");
		}

		public void j() {
			b(true);
			return;
		}

		protected virtual void b(bool value) {
			return;
		}
	}
}
