// Stand-in for the commercial grid vendor's shared namespace (Infragistics.Shared): the one base
// type the stand-in's keyed layout objects (bands, columns) share.
namespace Infragistics.Shared
{
	/// <summary>
	/// A layout object that is found by a key. Keys compare without regard to case.
	/// </summary>
	public abstract class KeyedItemBase
	{
		private string msKey;

		protected KeyedItemBase(string key)
		{
			msKey = key ?? "";
		}

		public string Key
		{
			get {return msKey;}
		}

		internal bool KeyIs(string key)
		{
			return string.Equals(msKey, key, System.StringComparison.OrdinalIgnoreCase);
		}
	}
}
