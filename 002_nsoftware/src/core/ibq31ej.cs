using System;

using nsoftware.core.j2cs;

namespace nsoftware.core
{
	/// <summary>
	/// The error the record engine raises. Code 0 means "no error" (a status check that passed).
	/// Built from a code alone, it takes the standard message for that code.
	/// </summary>
	internal class ibq31ej : ibq31dt
	{
		internal ibq31ej(int code) : this(code, a(code))
		{
		}

		internal ibq31ej(int code, ibq31t text) : this(code, text, ibq31t.a(""))
		{
		}

		internal ibq31ej(int code, ibq31t text, ibq31t response) : base(code, text)
		{
		}

		/// <summary>
		/// The engine code for a QuickBooks status code. QuickBooks reports errors with codes
		/// from 1000 up; those are passed on unchanged so that they can be looked up in the
		/// QuickBooks documentation. The engine's own codes are all below 1000, so a smaller
		/// status is not a QuickBooks error and maps to 999 (unrecognized).
		/// </summary>
		internal static int b(int qbStatus)
		{
			return qbStatus >= 1000 ? qbStatus : 999;
		}

		/// <summary>The standard message for the codes the engine raises without a text.</summary>
		private static ibq31t a(int code)
		{
			string text;
			switch (code)
			{
			case 0: text = ""; break;
			case 101: text = "Value is too long."; break;
			case 102: text = "Bad value."; break;
			case 103: text = "Bad date format."; break;
			case 104: text = "Illegal value for enumerated field."; break;
			case 105: text = "Failure to parse integer."; break;
			case 106: text = "Failure to parse dollar amount."; break;
			case 109: text = "A vendor eligible for 1099 must have a valid address."; break;
			case 110: text = "Invalid value."; break;
			case 112: text = "Incorrect special field syntax."; break;
			case 181: text = "Could not open certificate file."; break;
			case 201: text = "Required field not specified."; break;
			case 211: text = "This operation is not allowed in the current context."; break;
			case 601: text = "Could not start a session with QuickBooks."; break;
			case 602: text = "QuickBooks has a different company file open."; break;
			case 603: text = "This edition of QuickBooks does not accept integrated applications."; break;
			case 606: text = "The company file could not be opened."; break;
			case 607: text = "The company file is in use and could not be opened in the requested mode."; break;
			case 608: text = "QuickBooks is busy and cannot accept the connection."; break;
			case 609: text = "The connection to QuickBooks could not be opened."; break;
			default: text = "Error " + code + "."; break;
			}
			return ibq31t.a(text);
		}
	}
}
