namespace LorvaLix
{
    #pragma warning disable 1591

    using System.Runtime.InteropServices;
    
    /// <summary>
    /// .NET event interface of the source interface IGXAutoUpdateEvents. ComEventInterface names
    /// the provider that the runtime creates for a component the first time a handler is added.
    /// </summary>
    [ComEventInterface(typeof(IGXAutoUpdateEvents), typeof(IGXAutoUpdateEvents_EventProvider))]
    [ComVisible(false)]
    public interface IGXAutoUpdateEvents_Event
    {
        event IGXAutoUpdateEvents_OnStartEventHandler OnStart;
        
        event IGXAutoUpdateEvents_OnStopEventHandler OnStop;
        
        event IGXAutoUpdateEvents_OnCheckEventHandler OnCheck;
    }
    
    public partial class GXAutoUpdateClass
    {
        public virtual extern event IGXAutoUpdateEvents_OnStartEventHandler OnStart;
        
        public virtual extern event IGXAutoUpdateEvents_OnStopEventHandler OnStop;
        
        public virtual extern event IGXAutoUpdateEvents_OnCheckEventHandler OnCheck;
    }
    
    internal sealed partial class IGXAutoUpdateEvents_EventProvider
    {
        // The events forward to the add and remove methods, which hold the connection logic.
        event IGXAutoUpdateEvents_OnStartEventHandler IGXAutoUpdateEvents_Event.OnStart
        {
            add
            {
                this.add_OnStart(value);
            }
            remove
            {
                this.remove_OnStart(value);
            }
        }
        
        event IGXAutoUpdateEvents_OnStopEventHandler IGXAutoUpdateEvents_Event.OnStop
        {
            add
            {
                this.add_OnStop(value);
            }
            remove
            {
                this.remove_OnStop(value);
            }
        }
        
        event IGXAutoUpdateEvents_OnCheckEventHandler IGXAutoUpdateEvents_Event.OnCheck
        {
            add
            {
                this.add_OnCheck(value);
            }
            remove
            {
                this.remove_OnCheck(value);
            }
        }
        
        private void Cleanup()
        {
            // The same lock as the add and remove methods.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Nothing is held before the first add or after the last removal.
                if ((this.m_ConnectionPoint != null))
                {
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < eventCount); 
                    index = (index + 1))
                    {
                        IGXAutoUpdateEvents_SinkHelper sinkHelper = ((IGXAutoUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // As after the last removal: release the connection point and null both
                    // fields.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
