/*
 * Declares the managed view of a dual COM media interface, so .NET code can call a native object
 * through its runtime callable wrapper. Early-bound calls go to the native object by vtable slot,
 * and late-bound callers reach the same members through IDispatch by their DispId values. The
 * members cover opening and closing, settings held in the registry or as a string, sending data
 * and collecting replies, byte counters, and configuration properties. No member has a managed
 * body, so the declaration order and the marshaling attributes are the whole contract with the
 * native side.
 */
namespace LorvaLix
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The Guid is the interface identifier the wrapper passes to QueryInterface when the object is
	/// cast to this type. If the native object does not answer to it, the cast throws
	/// InvalidCastException.
	/// </summary>
	[Guid("63D204E2-0626-46FA-9DDD-3FED5CA41F14")]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IGXMedia2 : IGXMedia
	{
		/// <summary>
		/// Members inherited from IGXMedia are declared again here with new, in the same order,
		/// because COM interop builds this interface's vtable from its own declarations. Dropping
		/// or reordering any of them would shift every later slot, and calls would reach the wrong
		/// native method.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		new void Close();

		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void Copy([In][MarshalAs(UnmanagedType.IUnknown)] object Target);

		[DispId(3)]
		new bool IsOpen
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		new void LoadSettings([In][MarshalAs(UnmanagedType.BStr)] string RegPath, [In] bool LocalMachine);

		[DispId(5)]
		new string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		new void OpenMedia();

		/// <summary>
		/// The bool result crosses as a COM boolean, which interop marshals to VARIANT_BOOL by
		/// default for interface methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		new bool Properties([In][ComAliasName("LorvaLix.LONG_PTR")] int ParentWindow);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		new void SaveSettings([In][MarshalAs(UnmanagedType.BStr)] string bstrRegPath, [In] bool bLocalMachine);

		/// <summary>
		/// Data is a VARIANT passed by reference with In and Out, so whatever the native side
		/// writes into it is copied back into the caller's variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		new void Send([In][Out][MarshalAs(UnmanagedType.Struct)] ref object Data, [In][MarshalAs(UnmanagedType.BStr)] string Receiver);

		[DispId(10)]
		new string MediaTypeAsString
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		new bool Equals([In][MarshalAs(UnmanagedType.IUnknown)] object Value);

		/// <summary>
		/// Settings travel here as one BSTR, while LoadSettings and SaveSettings instead take a
		/// registry path and a machine-wide flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSettings();

		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetSettings([In][MarshalAs(UnmanagedType.BStr)] string XMLData);

		/// <summary>
		/// DeviceID can be read and written as a BSTR. UseDeviceID below has only a getter, so
		/// callers cannot set it through this interface.
		/// </summary>
		[DispId(14)]
		string DeviceID
		{
			[DispId(14)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			[DispId(14)]
			set;
		}

		[DispId(15)]
		bool UseDeviceID
		{
			[DispId(15)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// FHidden and FNonBrowsable only change how type library browsers and property grids list
		/// the member. Calls from code work the same.
		/// </summary>
		[DispId(16)]
		int LocaleIdentifier
		{
			[DispId(16)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(16)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
			set;
		}

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetAvailableLocaleIdentifiers();

		/// <summary>
		/// SendData, Receiver and ReplyTerminator each cross as a VARIANT built from object, and
		/// the two GX_VARTYPE arguments pass as plain enum values. ReplyData is an out VARIANT, so
		/// the caller's variable gets whatever the native side returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(18)]
		bool SendSync([In][MarshalAs(UnmanagedType.Struct)] object SendData, [In] GX_VARTYPE DataType, [In][MarshalAs(UnmanagedType.Struct)] object Receiver, [In][MarshalAs(UnmanagedType.Struct)] object ReplyTerminator, [In] int ReplyByteCnt, [In] int WaitTime, [In] bool CopyAllData, [In] GX_VARTYPE ReplyDataType, [MarshalAs(UnmanagedType.Struct)] out object ReplyData);

		[DispId(19)]
		int ReplyDataSize
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(19)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
			get;
		}

		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		object GetReplyData([In] GX_VARTYPE ReplyDataType);

		/// <summary>
		/// This takes the same reply arguments as SendSync but sends nothing. Data is In and Out,
		/// so its current value reaches the native side and the updated value is copied back.
		/// </summary>
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool WaitMoreReplyData([In][MarshalAs(UnmanagedType.Struct)] object ReplyTerminator, [In] int ReplyByteCnt, [In] int WaitTime, [In] bool CopyAllData, [In] GX_VARTYPE ReplyDataType, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object Data);

		[DispId(22)]
		bool SendSyncComplete
		{
			[DispId(22)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(22)]
			set;
		}

		/// <summary>
		/// BytesSent and BytesReceived are read-only 64-bit unsigned counters, marshaled as ulong.
		/// </summary>
		[DispId(23)]
		ulong BytesSent
		{
			[DispId(23)]
			[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(24)]
		ulong BytesReceived
		{
			[TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(24)]
			get;
		}

		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetByteCounters();

		/// <summary>
		/// Owner crosses as a raw IUnknown in both directions. Any COM-visible object or null can
		/// be assigned, and the getter's result must be cast before interface members can be used.
		/// </summary>
		[DispId(26)]
		object Owner
		{
			[DispId(26)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(26)]
			[param: In]
			[param: MarshalAs(UnmanagedType.IUnknown)]
			set;
		}

		[DispId(27)]
		bool IsShareable
		{
			[DispId(27)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Validate();

		/// <summary>
		/// OperationMode is read and write, while AvailableOperationModes below shares its
		/// GX_OPERATION_MODE type but has only a getter.
		/// </summary>
		[DispId(29)]
		GX_OPERATION_MODE OperationMode
		{
			[DispId(29)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(29)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(30)]
		GX_MEDIA_TYPE MediaType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(30)]
			get;
		}

		/// <summary>
		/// This DispId does not follow the 1 to 35 sequence of the others. Keep it as declared,
		/// because late-bound callers look the method up by that exact id. Parent and the result
		/// are typed as LONG_PTR in the type library.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("LorvaLix.LONG_PTR")]
		[DispId(1610809368)]
		int GetInfoWindow([In][ComAliasName("LorvaLix.LONG_PTR")] int Parent, [In] int Interval);

		[DispId(31)]
		bool Dirty
		{
			[DispId(31)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[DispId(31)]
			set;
		}

		[DispId(32)]
		bool IsServer
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(32)]
			get;
		}

		[DispId(33)]
		GX_OPERATION_MODE AvailableOperationModes
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(33)]
			get;
		}

		/// <summary>
		/// EOP is held as a VARIANT, so its getter and setter accept any value the marshaler can
		/// place in one.
		/// </summary>
		[DispId(34)]
		object EOP
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(34)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(34)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(35)]
		int VisibleControls
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(35)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(35)]
			[param: In]
			set;
		}
	}
}
