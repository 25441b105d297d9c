using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	///   One configuration setting passed to Config: "Name" (a query) or "Name=Value".
	/// </summary>
	internal class ibq31bq
	{
		private ibq31t name;
		private ibq31t value;
		private bool query;

		public ibq31bq(ibq31t setting)
		{
			int equals = setting.f("=");
			query = equals == -1;
			if (query)
			{
				name = setting.b();
				value = ibq31t.a("");
			}
			else
			{
				name = ibq31t.a(setting.a(0, equals)).b();
				value = ibq31t.a(setting.a(equals + 1));
			}
		}

		/// <summary>True when this setting has the given name (case does not matter).</summary>
		public bool a(ibq31t settingName)
		{
			return name.e(ibq31t.a(settingName));
		}

		/// <summary>True when the setting is queried, false when it is set.</summary>
		public bool a()
		{
			return query;
		}

		/// <summary>The value as a boolean ("true", "yes" or a non-zero number).</summary>
		public bool d()
		{
			string text = ibq31t.a(value).Trim().ToLower();
			int number;
			if (int.TryParse(text, out number))
			{
				return number != 0;
			}
			return text == "true" || text == "yes" || text == "on";
		}

		/// <summary>The name of the setting.</summary>
		public ibq31t e()
		{
			return name;
		}

		/// <summary>The value being set.</summary>
		public ibq31t f()
		{
			return value;
		}
	}
}
