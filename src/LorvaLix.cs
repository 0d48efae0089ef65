/*
 * Declares managed views of native COM interfaces for data packets, media connections, event
 * callbacks, license queries and log writing, so .NET code can call objects that live on the
 * native side. Each interface is marked ComImport, and each method and accessor has MethodImpl
 * InternalCall with a runtime code type, so no managed body exists and the runtime forwards every
 * call through a COM interface pointer. The IUnknown-based interfaces are bound purely by vtable
 * slot in declaration order, while the dual ones can also be reached by DispId. IGXEvents2 builds
 * on IGXEvents, and most non-scalar arguments cross as VARIANTs (UnmanagedType.Struct), BSTRs or
 * raw interface pointers.
 */
namespace LorvaLix
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With InterfaceIsIUnknown, each method and each property accessor takes one vtable slot in
    /// the order written here, and the DispIds play no part in binding. Inserting, removing or
    /// reordering any member, or an accessor inside a property, makes every later call land on the
    /// wrong native method. DefaultMember("ID") together with DispId(0) marks ID as the default
    /// value member in the type library.
    /// </summary>
    [ComImport, Guid("6E5DF4A5-9F86-4DEE-BFA8-2AEC3F90F482"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), DefaultMember("ID"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGXData
    {
        /// <summary>
        /// TypeLibFunc marks both accessors hidden in the type library. They stay callable.
        /// </summary>
        [DispId(0)]
        ulong ID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
            [param: In]
            set;
        }
        /// <summary>
        /// The value goes out as a VARIANT in one direction only, so anything the callee changes in
        /// it is not copied back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetData([In, MarshalAs(UnmanagedType.Struct)] object Data);
        /// <summary>
        /// Marked In and Out by ref, so the caller's value is marshaled in as a VARIANT. Whatever
        /// VARIANT the callee leaves behind is converted back into the caller's variable, which is
        /// how the data is read out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetData([In, Out, MarshalAs(UnmanagedType.Struct)] ref object Data);
        /// <summary>
        /// The argument is passed as a bare IUnknown pointer, so it must be a COM object or a
        /// managed object the runtime can expose through COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Copy([In, MarshalAs(UnmanagedType.IUnknown)] object CopyFrom);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsReply([In, MarshalAs(UnmanagedType.Struct)] object ReplyData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsNotify([In, MarshalAs(UnmanagedType.Struct)] object NotifyPack);
        [DispId(6)]
        int ResendCount
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(7)]
        int WaitTime
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// Getter only. The BSTR the callee returns is turned into a managed string by the interop
        /// layer.
        /// </summary>
        [DispId(8)]
        string HexData
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        [DispId(10)]
        GX_BYTEORDER ByteOrder
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// InsertData and InsertHeader share one signature. The value arrives as a VARIANT,
        /// DataType is a GX_VARTYPE enum value, and the three position and count arguments are
        /// 32-bit ints passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InsertData([In, MarshalAs(UnmanagedType.Struct)] object var, [In] GX_VARTYPE DataType, [In] int pos, [In] int StartIndex, [In] int Count);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InsertHeader([In, MarshalAs(UnmanagedType.Struct)] object var, [In] GX_VARTYPE DataType, [In] int pos, [In] int StartIndex, [In] int Count);
        [DispId(13)]
        string SenderInfo
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// The packet comes back as the method's return value, marshaled from a VARIANT into a
        /// managed object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ExtractPacket();
        [DispId(15)]
        int DataSize
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(16)]
        int HeaderSize
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetSize([In] GX_PACKET_PARTS Parts);
        /// <summary>
        /// Declared out, so no value goes to the callee. The VARIANT it fills is converted into the
        /// managed object. ExtractHeader follows the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExtractData([MarshalAs(UnmanagedType.Struct)] out object pTarget, [In] GX_VARTYPE targetType, [In] int lPos, [In] int lCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ExtractHeader([MarshalAs(UnmanagedType.Struct)] out object pTarget, [In] GX_VARTYPE targetType, [In] int lPos, [In] int lCount);
        [DispId(20)]
        GX_STATE Status
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearData();
        /// <summary>
        /// Data is passed by reference but only marked In, so the VARIANT reaches the callee by
        /// pointer yet changes to it are not copied back. Start is In and Out, so the callee can
        /// move it and the caller sees the new value. Size is written only on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ParsePacket([In, MarshalAs(UnmanagedType.Struct)] ref object Data, [In, Out] ref int Start, out int Size);
        /// <summary>
        /// Like Copy, the target travels as a raw IUnknown pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CopyTo([In, MarshalAs(UnmanagedType.IUnknown)] object Target);
    }

    /// <summary>
    /// Managed interface inheritance does not carry COM vtable slots, so the two IGXEvents methods
    /// are redeclared here with new, first and in the base order. That keeps them in the slots
    /// before the added callbacks, and dropping or reordering them would shift every later slot.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), Guid("3A204D99-6402-4231-A24E-58107CAC6FB8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGXEvents2 : IGXEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void OnReceived([In, MarshalAs(UnmanagedType.Struct)] ref object Data, [In] bool IsPacket, [In, MarshalAs(UnmanagedType.BStr)] string SenderInfo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new void OnError([In, MarshalAs(UnmanagedType.BStr)] string ErrorInfo);
        /// <summary>
        /// bSucceeded is In and Out, so a value written by whoever implements this callback is
        /// copied back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnMediaStateChange([In] GX_MEDIA_STATE_CHANGE State, [In, Out] ref bool bSucceeded);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnClientConnected([In] GX_MEDIA_TYPE MediaType, [In, MarshalAs(UnmanagedType.Struct)] object Info);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnClientDisconnected([In] GX_MEDIA_TYPE MediaType, [In, MarshalAs(UnmanagedType.Struct)] object Info);
        /// <summary>
        /// The bool result is returned to the caller of the callback. The connection details arrive
        /// as a VARIANT in Info, as in the two callbacks above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool OnAcceptClient([In] GX_MEDIA_TYPE MediaType, [In, MarshalAs(UnmanagedType.Struct)] object Info);
        /// <summary>
        /// Sender is marshaled as an IDispatch pointer, so it must support late-bound calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDirty([In, MarshalAs(UnmanagedType.IDispatch)] object Sender, [In] bool IsDirty);
    }

    /// <summary>
    /// Base of IGXEvents2. Its two methods must keep this order, because IGXEvents2 repeats them in
    /// the same slots.
    /// </summary>
    [ComImport, Guid("5E11FE91-C430-11D4-8EFB-00A024AB1498"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGXEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnReceived([In, MarshalAs(UnmanagedType.Struct)] ref object Data, [In] bool IsPacket, [In, MarshalAs(UnmanagedType.BStr)] string SenderInfo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnError([In, MarshalAs(UnmanagedType.BStr)] string ErrorInfo);
    }

    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this as dual: the members sit in
    /// vtable slots after the IDispatch methods and can also be called by DispId. Both the member
    /// order and the DispIds must stay as they are.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("5E11FE90-C430-11D4-8EFB-00A024AB1498")]
    public interface IGXMedia
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Copy([In, MarshalAs(UnmanagedType.IUnknown)] object Target);
        [DispId(3)]
        bool IsOpen
        {
            // TypeLibFunc marks the getter hidden and non-browsable. It has no setter, so
            // open state changes only through OpenMedia and Close.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FNonBrowsable)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void LoadSettings([In, MarshalAs(UnmanagedType.BStr)] string RegPath, [In] bool LocalMachine);
        [DispId(5)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void OpenMedia();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        bool Properties([In, ComAliasName("LorvaLix.LONG_PTR")] int ParentWindow);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void SaveSettings([In, MarshalAs(UnmanagedType.BStr)] string bstrRegPath, [In] bool bLocalMachine);
        /// <summary>
        /// Data is In and Out, so the VARIANT may be changed by the callee and the result is copied
        /// back. Receiver goes as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void Send([In, Out, MarshalAs(UnmanagedType.Struct)] ref object Data, [In, MarshalAs(UnmanagedType.BStr)] string Receiver);
        [DispId(10)]
        string MediaTypeAsString
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// A call made through an IGXMedia reference reaches the COM method with DispId 11, not
        /// object.Equals. The argument passes as a raw IUnknown pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        bool Equals([In, MarshalAs(UnmanagedType.IUnknown)] object Value);
    }

    /// <summary>
    /// Dual like IGXMedia, so both member order and DispIds are part of the binding. GetFileVersion
    /// takes any automation value as a VARIANT and returns a BSTR.
    /// </summary>
    [ComImport, Guid("C98ADE6C-E065-418D-A28B-63579906BD72"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IGXLicense
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFileVersion([In, MarshalAs(UnmanagedType.Struct)] object Component);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void ShowAbout([In, MarshalAs(UnmanagedType.BStr)] string Version);
    }

    /// <summary>
    /// IUnknown-based, so Write holds the first slot after IUnknown and Close the second. Write
    /// sends two enum values and three BSTR strings by value.
    /// </summary>
    [Guid("5B35F0D2-AE27-41F8-9827-9603AEF37D54"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport]
    public interface IGXLogWriter
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Write([In] GX_LOG_SENDER Sender, [In, MarshalAs(UnmanagedType.BStr)] string Type, [In] GX_LOG_STATUS Status, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Data);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close();
    }
}
