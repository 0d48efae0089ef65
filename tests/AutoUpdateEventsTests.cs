namespace LorvaLix.Tests
{
    using System;
    using System.Collections.Generic;
    using LorvaLix.Stubs;
    using Xunit;
    
    /// <summary>
    /// The event glue run through the stand-in component, which creates the project's provider as
    /// the runtime does and advises the project's sink helpers. Each test disposes the component:
    /// Mono aborts when an AppDomain unloads while a connection point is still held.
    /// </summary>
    public class AutoUpdateEventsTests
    {
        [Fact]
        public void HandlersSeeStartCheckAndStopInOrder()
        {
            using (GXAutoUpdateStub component = new GXAutoUpdateStub())
            {
                GXAutoUpdate autoUpdate = component;
                List<string> seen = new List<string>();
                autoUpdate.OnStart += delegate(GXAutoUpdate sender) { Assert.Same(component, sender); seen.Add("start"); };
                autoUpdate.OnCheck += delegate(GXAutoUpdate sender, bool start) { Assert.Same(component, sender); seen.Add("check " + start); };
                autoUpdate.OnStop += delegate(GXAutoUpdate sender) { Assert.Same(component, sender); seen.Add("stop"); };
                
                autoUpdate.Start(0, 60, DateTime.Now);
                autoUpdate.CheckUpdates(0);
                autoUpdate.Stop();
                
                Assert.Equal(new[] { "start", "check True", "check False", "stop" }, seen);
            }
        }
        
        [Fact]
        public void RemovalDropsOnlyTheHandlerRemoved()
        {
            using (GXAutoUpdateStub component = new GXAutoUpdateStub())
            {
                GXAutoUpdate autoUpdate = component;
                int first = 0;
                int second = 0;
                IGXAutoUpdateEvents_OnStartEventHandler firstHandler = delegate { first++; };
                IGXAutoUpdateEvents_OnStartEventHandler secondHandler = delegate { second++; };
                
                // A removed handler is no longer called while another still is.
                autoUpdate.OnStart += firstHandler;
                autoUpdate.OnStart += secondHandler;
                autoUpdate.OnStart -= firstHandler;
                autoUpdate.Start(0, 60, DateTime.Now);
                Assert.Equal(0, first);
                Assert.Equal(1, second);
                
                // The last removal releases the connection point; adding again fetches a new one.
                autoUpdate.OnStart -= secondHandler;
                autoUpdate.Start(0, 60, DateTime.Now);
                Assert.Equal(1, second);
                autoUpdate.OnStart += firstHandler;
                autoUpdate.Start(0, 60, DateTime.Now);
                Assert.Equal(1, first);
                
                // Removing a handler that was never added changes nothing.
                autoUpdate.OnStart -= secondHandler;
                autoUpdate.OnStop -= delegate { };
                autoUpdate.Start(0, 60, DateTime.Now);
                Assert.Equal(2, first);
                
                // A handler added twice is called twice and needs two removals.
                autoUpdate.OnStart += firstHandler;
                autoUpdate.Start(0, 60, DateTime.Now);
                Assert.Equal(4, first);
                autoUpdate.OnStart -= firstHandler;
                autoUpdate.Start(0, 60, DateTime.Now);
                Assert.Equal(5, first);
                autoUpdate.OnStart -= firstHandler;
                autoUpdate.Start(0, 60, DateTime.Now);
                Assert.Equal(5, first);
            }
        }
        
        [Fact]
        public void NoHandlerIsCalledAfterDispose()
        {
            GXAutoUpdateStub component = new GXAutoUpdateStub();
            int calls = 0;
            component.OnStart += delegate { calls++; };
            component.OnCheck += delegate { calls++; };
            
            component.Dispose();
            component.Start(0, 60, DateTime.Now);
            component.CheckUpdates(0);
            
            Assert.Equal(0, calls);
        }
    }
}
