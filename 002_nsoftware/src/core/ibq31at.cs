namespace nsoftware.core
{
	/// <summary>
	///   Engine object that talks to the host: adds the connection timeout (seconds).
	/// </summary>
	internal class ibq31at : ibq31cj
	{
		protected internal int c;

		public ibq31at(object owner) : base(owner)
		{
		}
	}
}
