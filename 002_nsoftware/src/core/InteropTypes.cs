/*
 * Declares plain structs that group kind codes, counts, lengths and raw pointers for native data.
 * It also declares callback interfaces for status text, codes, named values, connections and HTTP
 * transfers. The pointer fields make these types usable only in unsafe code.
 */
using System;
using System.Runtime.InteropServices;

namespace nsoftware.core
{
	internal struct NativeEntry
	{
		internal ibq31bu Header;
		/// <summary>
		/// Buffer is held by value, so copying a NativeEntry copies the ByteBuffer fields but not
		/// the bytes that Data points to.
		/// </summary>
		internal ByteBuffer Buffer;
	}

	internal struct ibq31ca
	{
		internal uint Count;
		internal uint Capacity;
		internal unsafe DataBlock* Blocks;
	}

	internal interface ICodeHandler
	{
		void Handle(int code);
	}

	internal struct ibq31ch
	{
		internal int Kind;
		internal unsafe byte* Data;
		internal uint Length;
		internal unsafe ibq31a8* Owner;
		internal unsafe void* State;
	}

	internal struct NativeHandle
	{
		internal int Kind;
		internal int Size;
		internal unsafe void* Pointer;
	}

	internal struct IntPair
	{
		internal int First;
		internal int Second;
	}

	internal struct ByteBuffer
	{
		internal int Kind;
		internal unsafe byte* Data;
		internal int Length;
	}

	internal struct ibq31d4
	{
		internal int Kind;
		internal IntPair Range;
		internal int Count;
		/// <summary>
		/// Items is a double pointer: it addresses NativeList pointers rather than NativeList
		/// values.
		/// </summary>
		internal unsafe NativeList** Items;
	}

	internal interface INamedValue
	{
		void SetValue(object value);

		j2cs.ibq31t GetName();

		int GetKind();
	}

	/// <summary>
	/// Callbacks for connection, transfer, redirect and server-authentication events. The
	/// OnRedirect and OnServerAuthentication arrays let a handler return its decision.
	/// </summary>
	internal interface IHttpEvents
	{
		void OnConnected(int statusCode, j2cs.ibq31t description);

		void OnLog(j2cs.ibq31t source, int level, j2cs.ibq31t message);

		void OnDisconnected(int statusCode, j2cs.ibq31t description);

		void OnStartTransfer(int direction);

		void OnError(int errorCode, j2cs.ibq31t description);

		void OnHeader(j2cs.ibq31t field, j2cs.ibq31t value);

		void OnRedirect(j2cs.ibq31t location, bool[] accept);

		/// <summary>
		/// The handler writes accepted[0] to return its decision, as OnRedirect does.
		/// </summary>
		void OnServerAuthentication(j2cs.ibq31t certificate, j2cs.ibq31t subject, j2cs.ibq31t issuer, j2cs.ibq31t status, j2cs.ibq31t details, bool[] accepted);

		void OnEndTransfer(int direction);

		void OnTrace(j2cs.ibq31t source, int level, j2cs.ibq31t message);

		/// <summary>
		/// The transferred bytes arrive as a byte array together with a 64-bit count.
		/// </summary>
		void OnTransfer(int direction, long bytesTransferred, byte[] text);
	}

	internal interface ITextHandler
	{
		void Handle(j2cs.ibq31t text);
	}

	internal interface IConnectionEvents
	{
		void OnConnected(int statusCode, j2cs.ibq31t description);

		void OnLog(j2cs.ibq31t source, int level, j2cs.ibq31t message);

		void OnDataIn(byte[] text, bool endOfLine);

		void OnDisconnected(int statusCode, j2cs.ibq31t description);

		void OnError(int errorCode, j2cs.ibq31t description);

		void OnReadyToSend();
	}

	internal struct DataBlock
	{
		internal int Kind;
		internal uint Length;
		internal unsafe byte* Data;
	}

	/// <summary>
	/// Extends INamedValue, so an implementer must supply SetValue, GetName and GetKind as well as
	/// these members.
	/// </summary>
	internal interface INamedValueInfo : INamedValue
	{
		j2cs.ibq31t GetDescription();

		int GetOffset();

		int GetLength();

		int GetFlags();

		bool IsSet();

		bool IsDefault();

		unsafe void** GetHandles();
	}

	/// <summary>
	/// Pack = 1 removes padding between fields, and Size = 512 fixes the struct at 512 bytes
	/// however wide pointers are. The bytes after the named fields stay unused.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 512)]
	internal struct ibq31ei
	{
		internal unsafe char* Name;
		internal unsafe char* Value;
		internal uint Flags;
		internal uint Offset;
		internal uint Length;
		internal unsafe void* Context;
		internal uint Reserved;
	}

	internal struct NativeList
	{
		internal int Kind;
		internal IntPair Range;
		internal int Count;
		/// <summary>
		/// Items is a double pointer: it addresses ibq31ah pointers rather than ibq31ah values.
		/// </summary>
		internal unsafe ibq31ah** Items;
		internal unsafe void* Context;
	}
}
