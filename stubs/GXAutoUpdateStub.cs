// Stand-in for the native auto-update component: what new GXAutoUpdate() gives on Windows. There
// is no COM here, so this class plays both the component's COM object, a connection point
// container, and the runtime, which creates the event provider for it.
namespace LorvaLix.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    public sealed class GXAutoUpdateStub : GXAutoUpdate, IConnectionPointContainer, IDisposable
    {
        internal const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        
        private readonly GXAutoUpdateConnectionPoint m_ConnectionPoint = new GXAutoUpdateConnectionPoint();
        
        private IGXAutoUpdateEvents_Event m_Provider;
        
        private bool m_Started;
        
        private string m_Settings = string.Empty;
        
        /// <summary>
        /// Created on first use, as the runtime does: the type is the one that the event
        /// interface's ComEventInterface attribute names, and the container is this component.
        /// </summary>
        private IGXAutoUpdateEvents_Event Provider
        {
            get
            {
                if ((this.m_Provider == null))
                {
                    ComEventInterfaceAttribute attribute = ((ComEventInterfaceAttribute)(Attribute.GetCustomAttribute(typeof(IGXAutoUpdateEvents_Event), typeof(ComEventInterfaceAttribute))));
                    this.m_Provider = ((IGXAutoUpdateEvents_Event)(Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null)));
                }
                return this.m_Provider;
            }
        }
        
        public event IGXAutoUpdateEvents_OnStartEventHandler OnStart
        {
            add
            {
                this.Provider.OnStart += value;
            }
            remove
            {
                this.Provider.OnStart -= value;
            }
        }
        
        public event IGXAutoUpdateEvents_OnStopEventHandler OnStop
        {
            add
            {
                this.Provider.OnStop += value;
            }
            remove
            {
                this.Provider.OnStop -= value;
            }
        }
        
        public event IGXAutoUpdateEvents_OnCheckEventHandler OnCheck
        {
            add
            {
                this.Provider.OnCheck += value;
            }
            remove
            {
                this.Provider.OnCheck -= value;
            }
        }
        
        public bool IsStarted()
        {
            return this.m_Started;
        }
        
        /// <summary>
        /// There is no dialog here.
        /// </summary>
        public bool Properties(int ParentWindow)
        {
            return false;
        }
        
        public void Start(int ParentWindow, int Interval, DateTime Time)
        {
            this.m_Started = true;
            foreach (IGXAutoUpdateEvents sink in this.m_ConnectionPoint.Sinks())
            {
                sink.OnStart(this);
            }
        }
        
        public void Stop()
        {
            this.m_Started = false;
            foreach (IGXAutoUpdateEvents sink in this.m_ConnectionPoint.Sinks())
            {
                sink.OnStop(this);
            }
        }
        
        /// <summary>
        /// Reports a check begun and done. The stand-in has no update source, so it never finds
        /// one.
        /// </summary>
        public bool CheckUpdates(int ParentWindow)
        {
            foreach (IGXAutoUpdateEvents sink in this.m_ConnectionPoint.Sinks())
            {
                sink.OnCheck(this, true);
                sink.OnCheck(this, false);
            }
            return false;
        }
        
        public string GetSettings()
        {
            return this.m_Settings;
        }
        
        public void SetSettings(string Value)
        {
            this.m_Settings = Value;
        }
        
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// Hands the connection point out as a COM object, as the native component does, so that
        /// the provider can release it with Marshal.ReleaseComObject. Each call makes a new one,
        /// since a released one can't be used again.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if ((riid != typeof(IGXAutoUpdateEvents).GUID))
            {
                throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
            }
            IntPtr unknown = Marshal.GetIUnknownForObject(this.m_ConnectionPoint);
            try
            {
                ppCP = ((IConnectionPoint)(Marshal.GetTypedObjectForIUnknown(unknown, typeof(GXAutoUpdateConnectionPointObject))));
            }
            finally
            {
                Marshal.Release(unknown);
            }
        }
        
        /// <summary>
        /// Releasing the native COM object disposes its provider, which unadvises every sink.
        /// </summary>
        public void Dispose()
        {
            if ((this.m_Provider != null))
            {
                ((IDisposable)(this.m_Provider)).Dispose();
            }
        }
    }
    
    /// <summary>
    /// The component's one connection point, for IGXAutoUpdateEvents.
    /// </summary>
    [ComVisible(true)]
    public sealed class GXAutoUpdateConnectionPoint : IConnectionPoint
    {
        private readonly SortedDictionary<int, IGXAutoUpdateEvents> m_Sinks = new SortedDictionary<int, IGXAutoUpdateEvents>();
        
        private int m_LastCookie;
        
        /// <summary>
        /// A copy in the order advised, so that a handler may add or remove handlers.
        /// </summary>
        internal List<IGXAutoUpdateEvents> Sinks()
        {
            return new List<IGXAutoUpdateEvents>(this.m_Sinks.Values);
        }
        
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            this.m_LastCookie = (this.m_LastCookie + 1);
            this.m_Sinks.Add(this.m_LastCookie, ((IGXAutoUpdateEvents)(pUnkSink)));
            pdwCookie = this.m_LastCookie;
        }
        
        public void Unadvise(int dwCookie)
        {
            if (!this.m_Sinks.Remove(dwCookie))
            {
                throw new COMException("No sink is advised under this cookie.", GXAutoUpdateStub.CONNECT_E_NOCONNECTION);
            }
        }
        
        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotSupportedException();
        }
        
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotSupportedException();
        }
        
        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotSupportedException();
        }
    }
    
    /// <summary>
    /// Empty COM class, so that the connection point can be handed out wrapped as a COM object.
    /// </summary>
    [ComImport()]
    [Guid("2C6A1F0E-8B53-4E7D-9A41-6F0D3B2E7C95")]
    internal class GXAutoUpdateConnectionPointObject
    {
    }
}
