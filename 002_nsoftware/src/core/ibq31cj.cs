using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	///   Root of every engine object: keeps the component that owns it and answers Config.
	/// </summary>
	internal class ibq31cj
	{
		/// <summary>Returned by a configuration setting that was set rather than queried.</summary>
		internal static ibq31t d = ibq31t.a("");

		/// <summary>The owning component (the context handed to the engine's constructor).</summary>
		internal object t;

		public ibq31cj(object owner)
		{
			t = owner;
		}

		/// <summary>
		///   Config: "Name" queries a setting, "Name=Value" sets it.
		/// </summary>
		public ibq31t av(ibq31t configurationString)
		{
			return m(new ibq31bq(configurationString));
		}

		protected internal virtual ibq31t m(ibq31bq setting)
		{
			throw new ibq31ej(401, ibq31t.a(ibq31t.a("Unknown configuration setting: "), setting.e()));
		}

		public virtual void Dispose()
		{
			t = null;
		}
	}
}
