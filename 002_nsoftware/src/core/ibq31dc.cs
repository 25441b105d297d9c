/*
 * Declares a subclass that adds no members and passes both constructor arguments unchanged to its
 * base.
 */
namespace nsoftware.core
{
	internal class ibq31dc : ibq31dt
	{
		internal ibq31dc(int h, nsoftware.core.j2cs.ibq31t ctl) : base(h, ctl)
		{
		}
	}
}
