/*
 * Holds a System.Security.Cryptography PaddingMode value in a mutable Mode field.
 */
using System.Security.Cryptography;

namespace nsoftware.core
{
	internal class PaddingSettings
	{
		internal PaddingMode Mode;
	}
}
