/*
 * Bridges a COM object's connection-point events to .NET handlers for three events: start, stop
 * and check. The constructor keeps the object as a connection-point container. The first handler
 * added calls Init, which looks up the connection point and creates the shared helper list. Each
 * add method advises one new sink helper that carries a single handler, and each remove method
 * unadvises the first matching helper. When the last helper of any kind is removed, the connection
 * point is released and both fields are reset, so a later add runs Init again.
 */
namespace LorvaLix
{
    #pragma warning disable 1591

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    
    
    internal sealed partial class IGXAutoUpdateEvents_EventProvider : IGXAutoUpdateEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Set only by the constructor; Init needs it to find the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One list shared by all three event kinds, holding one sink helper per added handler;
        /// null until the first add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not yet connected; add methods test this field to decide whether Init must
        /// run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            // Interface identifier of the outgoing event interface that is requested from the
            // container.
            Guid eventInterfaceId = new Guid(new byte[] {
                        20,
                        238,
                        83,
                        222,
                        102,
                        164,
                        164,
                        69,
                        155,
                        246,
                        90,
                        117,
                        233,
                        82,
                        125,
                        248});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out this.m_ConnectionPoint);
            // A fresh empty list is created on every Init, so helpers from an earlier connection
            // are never reused.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        // event OnStart
        public void add_OnStart(IGXAutoUpdateEvents_OnStartEventHandler handler)
        {
            // Locks on the provider itself, so adds and removes for all three events are
            // serialized against each other.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Each handler gets its own sink helper, so adding the same handler twice advises
                // two sinks and needs two removes.
                IGXAutoUpdateEvents_SinkHelper sinkHelper = new IGXAutoUpdateEvents_SinkHelper();
                int cookie = 0;
                // The cookie returned by Advise is the only key Unadvise accepts, so it is stored
                // on the helper. If Advise throws, the helper is never added to the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStartDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnStart(IGXAutoUpdateEvents_OnStartEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Removing before any add, or after the last remove, finds a null list and does
                // nothing.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Counts helpers of every event kind, not only OnStart ones.
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < eventCount); 
                    index = (index + 1))
                    {
                        IGXAutoUpdateEvents_SinkHelper sinkHelper = ((IGXAutoUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Matches by delegate equality and only looks at the OnStart slot, so
                        // helpers holding other events' handlers are skipped. A handler that is
                        // not found leaves everything unchanged.
                        if ((!(sinkHelper.m_OnStartDelegate == null) 
                                    && sinkHelper.m_OnStartDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // eventCount was taken before RemoveAt, so 1 means the list is now
                            // empty. Example: with one OnStart and one OnStop handler, removing
                            // OnStart sees 2 and keeps the connection; removing OnStop then sees 1
                            // and releases it.
                            if ((eventCount == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match; the list has shrunk while eventCount
                            // has not, so going on could index past its end.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        // event OnStop
        public void add_OnStop(IGXAutoUpdateEvents_OnStopEventHandler handler)
        {
            // Same sequence as add_OnStart, except that the handler goes into the helper's OnStop
            // slot.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IGXAutoUpdateEvents_SinkHelper sinkHelper = new IGXAutoUpdateEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStopDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Mirrors remove_OnStart but compares only the OnStop slot; the count used for release
        /// still covers all kinds.
        /// </summary>
        public void remove_OnStop(IGXAutoUpdateEvents_OnStopEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < eventCount); 
                    index = (index + 1))
                    {
                        IGXAutoUpdateEvents_SinkHelper sinkHelper = ((IGXAutoUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((!(sinkHelper.m_OnStopDelegate == null) 
                                    && sinkHelper.m_OnStopDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventCount == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        // event OnCheck
        public void add_OnCheck(IGXAutoUpdateEvents_OnCheckEventHandler handler)
        {
            // Same sequence as add_OnStart, except that the handler goes into the helper's OnCheck
            // slot.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IGXAutoUpdateEvents_SinkHelper sinkHelper = new IGXAutoUpdateEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCheckDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Mirrors remove_OnStart but compares only the OnCheck slot.
        /// </summary>
        public void remove_OnCheck(IGXAutoUpdateEvents_OnCheckEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int eventCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < eventCount); 
                    index = (index + 1))
                    {
                        IGXAutoUpdateEvents_SinkHelper sinkHelper = ((IGXAutoUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((!(sinkHelper.m_OnCheckDelegate == null) 
                                    && sinkHelper.m_OnCheckDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((eventCount == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException at construction when the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public IGXAutoUpdateEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs Cleanup first, then tells the garbage collector that finalization of this instance
        /// is no longer needed.
        /// </summary>
        public void Dispose()
        {
            this.Cleanup();
            System.GC.SuppressFinalize(this);
        }
    }
}
