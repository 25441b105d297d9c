using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	///   A custom field (DataExt) of a list or transaction object: DataExtAdd / DataExtMod.
	/// </summary>
	internal class ibq31bx : ibq31c4
	{
		private ibq31dn ownerId;
		private ibq31dn name;
		private ibq31dn listType;
		private ibq31eo listObject;
		private ibq31dn txnType;
		private ibq31dn txnId;
		private ibq31dn value;
		private int objectKind = 1;

		public ibq31bx(object owner) : base(owner)
		{
			if (owner is ibq31v)
			{
				kw = (ibq31v)owner;
			}
			m();
		}

		internal override ibq31t a()
		{
			return ibq31t.a("DataExt");
		}

		internal override ibq31t ag()
		{
			return ibq31t.a("");
		}

		internal override ibq31t ai()
		{
			return ibq31t.a("");
		}

		internal override ibq31t ae()
		{
			return ibq31t.a("");
		}

		internal override ibq31t af()
		{
			return ibq31t.a("");
		}

		protected internal override void m()
		{
			j = new ibq31b6[7];
			k = 7;
			ownerId = new ibq31dn(this, ibq31t.a("0"), ibq31t.a("OwnerID"), ibq31t.a("OwnerID"), 1, 1, 2);
			ownerId.g(2);
			name = new ibq31dn(this, ibq31t.a(""), ibq31t.a("DataExtName"), ibq31t.a("DataExtName"), 0, 0, 2, 31);
			listType = new ibq31dn(this, ibq31t.a(""), ibq31t.a("ListDataExtType"), ibq31t.a("ListDataExtType"), 1, 1, 2);
			listObject = new ibq31eo(this, ibq31t.a(""), ibq31t.a("ListObj"), ibq31t.a("ListObjRef"), 1, 1, 2);
			txnType = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TxnDataExtType"), ibq31t.a("TxnDataExtType"), 1, 1, 2);
			txnId = new ibq31dn(this, ibq31t.a(""), ibq31t.a("TxnId"), ibq31t.a("TxnID"), 1, 1, 2);
			value = new ibq31dn(this, ibq31t.a(""), ibq31t.a("DataExtValue"), ibq31t.a("DataExtValue"), 1, 1, 2);
			j[0] = ownerId;
			j[1] = name;
			j[2] = listType;
			j[3] = listObject;
			j[4] = txnType;
			j[5] = txnId;
			j[6] = value;
		}

		/// <summary>Custom fields have a Mod request of their own.</summary>
		protected internal override void ad()
		{
		}

		/// <summary>The name of the custom field.</summary>
		public void c(ibq31t fieldName)
		{
			name.e(fieldName);
		}

		/// <summary>The value of the custom field.</summary>
		public void a(ibq31t fieldValue)
		{
			value.e(fieldValue);
		}

		/// <summary>1 = the owner is a list object, 2 = a transaction.</summary>
		public void a(int kind)
		{
			objectKind = kind;
		}

		/// <summary>The owner's object type, e.g. "Customer" or "Invoice".</summary>
		public void b(ibq31t objectType)
		{
			if (objectKind == 2)
			{
				txnType.e(objectType);
			}
			else
			{
				listType.e(objectType);
			}
		}

		/// <summary>The owner's ListID or TxnID.</summary>
		public void d(ibq31t id)
		{
			if (objectKind == 2)
			{
				txnId.e(id);
			}
			else
			{
				listObject.a(id);
				listObject.d(true);
			}
		}
	}
}
