using System;
using System.Collections;

using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	/// The licence check of the components. Each component's provider (or its init string)
	/// reports here what it found for the component type; no key is made, found or accepted on
	/// this machine, so every report records the type as unlicensed. Engines ask c(owner) /
	/// b(owner) before an operation reaches the host, and an unlicensed owner is refused with
	/// error 350 and the message a(350). Engines whose owner is not a recorded component (for
	/// instance a test's own sink) are not affected.
	/// </summary>
	internal static class ibq31dy
	{
		/// <summary>Error code of a refused operation: the component is not licensed.</summary>
		internal const int NotLicensed = 350;

		private static readonly Hashtable unlicensed = Hashtable.Synchronized(new Hashtable());

		/// <summary>Component names by product code, for the About text.</summary>
		private static string ComponentName(int code)
		{
			switch (code)
			{
			case 32: return "Check";
			case 33: return "Cccharge";
			case 34: return "Cccredit";
			case 35: return "Creditmemo";
			case 36: return "Customer";
			case 37: return "Employee";
			case 38: return "Invoice";
			case 39: return "Purchaseorder";
			case 41: return "Vendorcredit";
			case 42: return "Salesreceipt";
			case 61: return "Objsearch";
			case 62: return "Estimate";
			case 63: return "Salesorder";
			case 68: return "Timetracking";
			case 71: return "Address";
			case 72: return "Bill";
			case 73: return "Journalentry";
			case 91: return "Company";
			default: return "component " + code;
			}
		}

		private static void Record(Type type)
		{
			if (type != null)
			{
				unlicensed[type] = true;
			}
		}

		/// <summary>
		/// Looks up the runtime key of a component. There is none on this machine: the type is
		/// recorded as unlicensed, errorCode is set to NotLicensed and null is returned.
		/// </summary>
		internal static string a(int code, Type type, ref int errorCode)
		{
			Record(type);
			errorCode = NotLicensed;
			return null;
		}

		/// <summary>
		/// The outcome of a provider's runtime check: with no licence, or a licence whose key this
		/// machine does not accept (none is), the type is recorded as unlicensed.
		/// </summary>
		internal static void a(int code, Type type, ibq31b3 license)
		{
			Record(type);
		}

		/// <summary>A component created with an init string: the string does not license it.</summary>
		internal static void a(int code, Type type, string initString)
		{
			Record(type);
		}

		/// <summary>
		/// The About text of a component: product, component and licence state. errorCode stays
		/// as it is (the text itself reports the licence state); text receives the result too.
		/// The last argument is not used.
		/// </summary>
		internal static string a(int code, Type type, ref int errorCode, ref string text, bool flag)
		{
			text = "IBizQB " + ComponentName(code) + " component (product code " + code + ")." + Environment.NewLine
				+ "Licence: not licensed. No runtime licence key is installed on this machine, so operations "
				+ "that reach QuickBooks are refused.";
			return text;
		}

		/// <summary>The message for a licence error code.</summary>
		internal static string a(int errorCode)
		{
			if (errorCode == NotLicensed)
			{
				return "This component is not licensed: no runtime licence key is installed on this machine.";
			}
			return "Licence error " + errorCode + ".";
		}

		/// <summary>Whether owner is a component recorded as unlicensed, or derives from one.</summary>
		internal static bool c(object owner)
		{
			for (Type type = owner == null ? null : owner.GetType(); type != null; type = type.BaseType)
			{
				if (unlicensed.ContainsKey(type))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>Throws ibq31ej(NotLicensed, a(NotLicensed)) when owner is unlicensed (c(owner)).</summary>
		internal static void b(object owner)
		{
			if (c(owner))
			{
				throw new ibq31ej(NotLicensed, ibq31t.a(a(NotLicensed)));
			}
		}
	}
}
