/*
 * Declares the managed side of a COM library: an auto-update component with a callable interface
 * and an event source, a license component, and enums whose values must match the numbers the
 * component itself uses. Calls on GXAutoUpdateClass and GXLicenseClass have no managed bodies; the
 * runtime forwards each one to the underlying COM object. Events flow the other way: the component
 * calls IGXAutoUpdateEvents on a sink object, and IGXAutoUpdateEvents_SinkHelper forwards each
 * call to the delegate stored in its matching field, so a handler runs only once that field has
 * been set.
 */
namespace LorvaLix
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Marked dual, so clients can reach these methods either through the vtable or by late binding
    /// through IDispatch with the DispId of each member.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("15D311C4-91DA-4686-9DE1-35B96DC504ED")]
    public interface IGXAutoUpdate
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        bool IsStarted();
        
        /// <summary>
        /// The parent window handle is passed as a 32-bit int, although the type library calls it
        /// LONG_PTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        bool Properties([In, ComAliasName("LorvaLix.LONG_PTR")] int ParentWindow);
        
        /// <summary>
        /// Default COM marshaling turns Time into an OLE DATE value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Start([In, ComAliasName("LorvaLix.LONG_PTR")] int ParentWindow, int Interval, System.DateTime Time);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Stop();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool CheckUpdates([In, ComAliasName("LorvaLix.LONG_PTR")] int ParentWindow);
        
        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string and frees the BSTR; the
        /// text can later be passed back through SetSettings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSettings();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void SetSettings([In, MarshalAs(UnmanagedType.BStr)] string Value);
    }
    
    /// <summary>
    /// Dispatch-only, so the component raises each event through IDispatch::Invoke, and the DispId
    /// selects the handler: 1 reaches OnStart, 2 OnStop and 3 OnCheck.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("DE53EE14-A466-45A4-9BF6-5A75E9527DF8")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IGXAutoUpdateEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnStart([In, MarshalAs(UnmanagedType.Interface)] GXAutoUpdate Sender);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnStop([In, MarshalAs(UnmanagedType.Interface)] GXAutoUpdate Sender);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void OnCheck([In, MarshalAs(UnmanagedType.Interface)] GXAutoUpdate Sender, bool Start);
    }
    
    /// <summary>
    /// The values are neither sequential nor in declaration order (GX_VT_BYTE is 17 while
    /// GX_VT_SIGNED_BYTE is 16), so always convert by value and never by a member's position.
    /// </summary>
    public enum GX_VARTYPE
    {
        GX_VT_NONE = 0,
        GX_VT_BYTE = 17,
        GX_VT_SIGNED_BYTE = 16,
        GX_VT_INT16 = 2,
        GX_VT_INT32 = 3,
        GX_VT_INT64 = 20,
        GX_VT_UINT16 = 18,
        GX_VT_UINT32 = 19,
        GX_VT_UINT64 = 21,
        GX_VT_STR = 8,
        GX_VT_HEX_STR = 4095,
        GX_VT_HEX_LSB_STR = 70,
        GX_VT_FLOAT = 4,
        GX_VT_DOUBLE = 5,
        GX_VT_ARRAY = 8192,
        GX_VT_BOOL = 11,
        GX_VT_VARIANT = 12,
        GX_VT_DATETIME = 7,
        GX_VT_VB_ARRAY = 4096,
        GX_VT_DATE = 32,
        GX_VT_TIME = 33,
        GX_VT_OCTET_STRING = 34,
        GX_VT_IP_ADDRESS = 35,
        GX_VT_BIT = 36,
        GX_VT_BCD = 37,
    }
    
    public enum GX_CHECKTYPE
    {
        GX_CHK_NONE = 0,
        GX_CHK_OWN = 1,
        GX_CHK_CRC16 = 2,
        GX_CHK_CRC16_REVERSED = 3,
        GX_CHK_CRC32 = 4,
        GX_CHK_FLETCHER = 5,
        GX_CHK_ADLER32 = 6,
        GX_CHK_CRC16_CCITT = 7,
        GX_CHK_CRC16_IBM = 8,
        GX_CHK_CRC16_CCITT_REVERSED = 9,
        GX_CHK_CRC16_ZMODEM = 10,
        GX_CHK_CRC16_ARC = 11,
        GX_CHK_CRC24 = 12,
        GX_CHK_CRC32_REVERSED = 13,
        GX_CHK_CRC8 = 14,
        GX_CHK_CRC8_REVERSED = 15,
        GX_CHK_CRC8_XOR = 16,
        GX_CHK_CRC_16BIT_SUM = 17,
        GX_CHK_CRC_32BIT_SUM = 18,
        GX_CHK_FCS16 = 19,
        GX_CHK_CUSTOM = 20,
        GX_CHK_CRC_8BIT_SUM = 21,
        GX_CHK_CRC_ABB_APLHA = 22,
    }
    
    public enum GX_IDENTIFICATION_MODE
    {
        /// <summary>
        /// Apart from the negative parent mode, the values are distinct powers of two (1, 2, 4).
        /// </summary>
        GX_IDENTIFICATION_MODE_PARENT = -2,
        GX_IDENTIFICATION_MODE_NONE = 0,
        GX_IDENTIFICATION_MODE_PROTOCOL = 1,
        GX_IDENTIFICATION_MODE_QUERY_DEVICE = 2,
        GX_IDENTIFICATION_MODE_ACTIVE_DEVICE = 4,
    }
    
    public enum GX_PACKET_PARTS
    {
        GX_PACKET_PARTS_HEADER = 1,
        GX_PACKET_PARTS_DATA = 2,
        GX_PACKET_PARTS_MARKERS = 4,
    }
    
    public enum GX_LOG_SENDER
    {
        /// <summary>
        /// The values are single bits, so they can be OR-ed together; because the enum has no Flags
        /// attribute, ToString on a combined value such as 3 prints the number rather than the
        /// member names.
        /// </summary>
        GX_LOG_NONE = 0,
        GX_LOG_DEVICELIST = 1,
        GX_LOG_DEVICE = 2,
        GX_LOG_SERVER = 4,
        GX_LOG_MEDIA = 8,
    }
    
    public enum GX_LOG_STATUS
    {
        /// <summary>
        /// Also single bits: WARNING | ERROR gives 12, which no single member names.
        /// </summary>
        GX_LOG_STATUS_NONE = 0,
        GX_LOG_STATUS_SETTINGS = 1,
        GX_LOG_STATUS_INFO = 2,
        GX_LOG_STATUS_WARNING = 4,
        GX_LOG_STATUS_ERROR = 8,
        GX_LOG_STATUS_SEND = 16,
        GX_LOG_STATUS_RECEIVE = 32,
    }
    
    /// <summary>
    /// Numbering starts at 1, so default(GX_MEDIA_STATE_CHANGE), which is 0, matches no member.
    /// </summary>
    [Guid("E01C6F48-4322-48F0-B16B-AAEF7C230257")]
    public enum GX_MEDIA_STATE_CHANGE
    {
        GX_MEDIA_STATE_CHANGE_CLOSE = 1,
        GX_MEDIA_STATE_CHANGE_OPEN = 2,
        GX_MEDIA_STATE_CHANGE_OPENING = 3,
        GX_MEDIA_STATE_CHANGE_CLOSING = 4,
        GX_MEDIA_STATE_CHANGE_TYPE_CHANGED = 5,
    }
    
    public enum GX_MEDIA_TYPE
    {
        /// <summary>
        /// These are not clean bit flags: SNMP (17), GPRS (49) and DIALUP (81) all have bit 1 set,
        /// so a test such as (value &amp; GX_MEDIA_TYPE_SERIAL) != 0 is also true for them; compare
        /// by equality instead.
        /// </summary>
        GX_MEDIA_TYPE_NOTHING = 0,
        GX_MEDIA_TYPE_SERIAL = 1,
        GX_MEDIA_TYPE_NET = 2,
        GX_MEDIA_TYPE_SNMP = 17,
        GX_MEDIA_TYPE_SMS = 34,
        GX_MEDIA_TYPE_GPRS = 49,
        GX_MEDIA_TYPE_TERMINAL = 66,
        GX_MEDIA_TYPE_DIALUP = 81,
        GX_MEDIA_TYPE_USB = 96,
        GX_MEDIA_TYPE_CANOPEN = 128,
        GX_MEDIA_TYPE_FILE = 256,
        GX_MEDIA_TYPE_PING = 512,
        GX_MEDIA_TYPE_FTP = 1024,
        GX_MEDIA_TYPE_EMAIL = 2048,
    }
    
    public enum GX_STATE
    {
        GX_STATE_OK = 0,
        GX_STATE_TIMEOUT = 1,
        GX_STATE_SEND_FAILED = 2,
        GX_STATE_DEVICE_ERROR = 3,
        GX_STATE_TRANSACTION_TIME_RESET_REQUEST = 4,
    }
    
    public enum GX_OPERATION_MODE
    {
        /// <summary>
        /// -1 has every bit set, so it contains CLIENT | SERVER (3); for example, -1 &amp; 2 gives
        /// 2.
        /// </summary>
        GX_OPERATION_MODE_ALL = -1,
        GX_OPERATION_MODE_NONE = 0,
        GX_OPERATION_MODE_CLIENT = 1,
        GX_OPERATION_MODE_SERVER = 2,
    }
    
    public enum GX_COMPRESSION_TYPE
    {
        /// <summary>
        /// The only member is NONE, so any other value received from the component has no name
        /// here.
        /// </summary>
        GX_COMPRESSION_TYPE_NONE = 0,
    }
    
    public enum GX_BYTEORDER
    {
        GX_BO_LITTLE_ENDIAN = 0,
        GX_BO_BIG_ENDIAN = 1,
    }
    
    /// <summary>
    /// ClassInterface None means COM callers reach this sink only through IGXAutoUpdateEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IGXAutoUpdateEvents_SinkHelper : IGXAutoUpdateEvents
    {
        /// <summary>
        /// Null until a subscriber assigns it, and in that case the matching event is ignored.
        /// </summary>
        public IGXAutoUpdateEvents_OnStartEventHandler m_OnStartDelegate;
        
        public IGXAutoUpdateEvents_OnStopEventHandler m_OnStopDelegate;
        
        public IGXAutoUpdateEvents_OnCheckEventHandler m_OnCheckDelegate;
        
        /// <summary>
        /// Set to 0 by the constructor; nothing in this class reads or changes it after that.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Invoked by the component; the call does nothing when no delegate is set, so a sink
        /// without handlers is harmless.
        /// </summary>
        public void OnStart(GXAutoUpdate Sender)
        {
            if ((this.m_OnStartDelegate != null))
            {
                this.m_OnStartDelegate(Sender);
                return;
            }
        }
        
        public void OnStop(GXAutoUpdate Sender)
        {
            if ((this.m_OnStopDelegate != null))
            {
                this.m_OnStopDelegate(Sender);
                return;
            }
        }
        
        /// <summary>
        /// Start is passed to the handler unchanged.
        /// </summary>
        public void OnCheck(GXAutoUpdate Sender, bool Start)
        {
            if ((this.m_OnCheckDelegate != null))
            {
                this.m_OnCheckDelegate(Sender, Start);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can create a sink; every field starts as 0 or
        /// null.
        /// </summary>
        internal IGXAutoUpdateEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStartDelegate = null;
            this.m_OnStopDelegate = null;
            this.m_OnCheckDelegate = null;
        }
    }
    
    /// <summary>
    /// Coclass interface of GXAutoUpdateClass: it shares the Guid of the default interface, and
    /// CoClass lets callers write new GXAutoUpdate() to create the component.
    /// </summary>
    [ComImport()]
    [Guid("15D311C4-91DA-4686-9DE1-35B96DC504ED")]
    [CoClass(typeof(GXAutoUpdateClass))]
    public interface GXAutoUpdate : IGXAutoUpdate, IGXAutoUpdateEvents_Event
    {
    }
    
    [ComImport()]
    [Guid("71BD2528-80AD-4107-B60E-1D2E6EC814C6")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("LorvaLix.IGXAutoUpdateEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class GXAutoUpdateClass : IGXAutoUpdate, GXAutoUpdate, IGXAutoUpdateEvents_Event
    {
        /// <summary>
        /// Extern with InternalCall: there is no managed body, and the runtime forwards the call to
        /// the COM object behind this instance, with the same DispIds as IGXAutoUpdate.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern bool IsStarted();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool Properties([In, ComAliasName("LorvaLix.LONG_PTR")] int ParentWindow);
        
        /// <summary>
        /// The arguments are marshaled as in IGXAutoUpdate.Start, so Time arrives as an OLE DATE.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Start([In, ComAliasName("LorvaLix.LONG_PTR")] int ParentWindow, int Interval, System.DateTime Time);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Stop();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool CheckUpdates([In, ComAliasName("LorvaLix.LONG_PTR")] int ParentWindow);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSettings();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void SetSettings([In, MarshalAs(UnmanagedType.BStr)] string Value);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of any exported type library; their signatures
    /// match the sink methods so that each forwards its arguments unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IGXAutoUpdateEvents_OnStartEventHandler([In, MarshalAs(UnmanagedType.Interface)] GXAutoUpdate Sender);
    
    [ComVisible(false)]
    public delegate void IGXAutoUpdateEvents_OnStopEventHandler([In, MarshalAs(UnmanagedType.Interface)] GXAutoUpdate Sender);
    
    /// <summary>
    /// Takes the extra Start flag that OnCheck receives.
    /// </summary>
    [ComVisible(false)]
    public delegate void IGXAutoUpdateEvents_OnCheckEventHandler([In, MarshalAs(UnmanagedType.Interface)] GXAutoUpdate Sender, bool Start);
    
    /// <summary>
    /// Coclass interface of GXLicenseClass, with the Guid of its default interface IGXLicense.
    /// </summary>
    [ComImport()]
    [Guid("C98ADE6C-E065-418D-A28B-63579906BD72")]
    [CoClass(typeof(GXLicenseClass))]
    public interface GXLicense : IGXLicense
    {
    }
    
    /// <summary>
    /// Creatable component whose two extern methods are forwarded to the COM object in the same way
    /// as those of GXAutoUpdateClass; Component is marshaled as a VARIANT, and the version comes
    /// back as a BSTR converted to a string.
    /// </summary>
    [ComImport()]
    [Guid("39063A86-8691-4B63-8FF5-291D1B3F8256")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class GXLicenseClass : IGXLicense, GXLicense
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFileVersion([In, MarshalAs(UnmanagedType.Struct)] object Component);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void ShowAbout([In, MarshalAs(UnmanagedType.BStr)] string Version);
    }
}
