/*
 * Tests that the event provider named by each _Event interface carries control events to .NET
 * handlers. Each test builds a ControlEventSource for one source interface, gets the provider on
 * it through Provider, attaches handlers, then calls Fire with a DispId and checks which handler
 * ran and what by-ref arguments came back. The last test advises a sink straight on the source
 * interface, with no provider between them.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using MSComCtl2;
using MSDataListLib;
using Stubs;
using SysInfoLib;
using Xunit;

namespace Tests
{
    public class EventProviderTests
    {
        // As the runtime does on a handler's first add: the provider that the _Event interface
        // names, created on the control.
        private static T Provider<T>(object control)
        {
            // ComEventInterfaceAttribute on the _Event interface names the provider type.
            // NonPublic is in the flags so a non-public constructor taking the control is found
            // too.
            Type provider = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            return (T)Activator.CreateInstance(provider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { control }, null);
        }

        [Fact]
        public void SysInfoPowerQuerySuspendCancelGoesBackToTheControl()
        {
            var control = new ControlEventSource(typeof(DSysInfoEvents));
            Provider<DSysInfoEvents_Event>(control).PowerQuerySuspend += (ref bool Cancel) => Cancel = true;
            // Fire returns its own args array after the sinks run, so element 0 holds the Cancel
            // value the handler wrote through its ref parameter.
            Assert.Equal(true, control.Fire(7, false)[0]);
        }

        [Fact]
        public void SysInfoDeviceEventsReachTheirOwnHandlersByDispId()
        {
            var control = new ControlEventSource(typeof(DSysInfoEvents));
            var events = Provider<DSysInfoEvents_Event>(control);
            string other = null, removed = null;
            events.DeviceOtherEvent += (type, name, data) => other = $"{type} {name} {data}";
            events.DeviceRemoveComplete += (type, id, name, data) => removed = $"{type} {id} {name} {data}";

            // With both handlers attached, other staying null checks that DispId 14 reached
            // DeviceRemoveComplete alone.
            control.Fire(14, 3, 9, "USB", 5);
            Assert.Equal("3 9 USB 5", removed);
            Assert.Null(other);

            control.Fire(15, 2, "Dock", 77);
            Assert.Equal("2 Dock 77", other);
        }

        [Fact]
        public void SysInfoRemovedHandlerIsNoLongerCalled()
        {
            var control = new ControlEventSource(typeof(DSysInfoEvents));
            var events = Provider<DSysInfoEvents_Event>(control);
            int calls = 0;
            DSysInfoEvents_TimeChangedEventHandler handler = () => calls++;
            events.TimeChanged += handler;
            control.Fire(3);
            events.TimeChanged -= handler;
            // This Fire comes after the removal, so calls stays at 1 only if the provider really
            // dropped the handler.
            control.Fire(3);
            Assert.Equal(1, calls);
        }

        [Fact]
        public void DataComboClickCarriesAreaAndKeyPressAnswerGoesBack()
        {
            var control = new ControlEventSource(typeof(DDataComboEvents));
            var events = Provider<DDataComboEvents_Event>(control);
            short area = -1;
            events.Click += Area => area = Area;
            events.KeyPress += (ref short KeyAscii) => KeyAscii = (short)char.ToUpper((char)KeyAscii);

            control.Fire(-600, (short)2);
            Assert.Equal(2, area);
            // 'a' goes in as 97, the handler uppercases it through the ref parameter, and element
            // 0 comes back as 65, which is 'A'.
            Assert.Equal((short)'A', control.Fire(-603, (short)'a')[0]);
        }

        [Fact]
        public void DataListClickReachesHandlerAndKeyDownAnswerGoesBack()
        {
            var control = new ControlEventSource(typeof(DDataListEvents));
            var events = Provider<DDataListEvents_Event>(control);
            int clicks = 0;
            events.Click += () => clicks++;
            events.KeyDown += (ref short KeyCode, short Shift) => KeyCode = 0;

            control.Fire(-600);
            Assert.Equal(1, clicks);
            // KeyCode goes in as 13 and the handler zeroes it, so element 0 returns 0.
            Assert.Equal((short)0, control.Fire(-602, (short)13, (short)0)[0]);
        }

        private sealed class FlatScrollBarSink : DFlatSBEvents
        {
            public string Received = "";
            public void Change() => Received += "Change";
            public void Scroll() => Received += "Scroll";
        }

        [Fact]
        public void FlatScrollBarDispId2ReachesScroll()
        {
            var control = new ControlEventSource(typeof(DFlatSBEvents));
            var sink = new FlatScrollBarSink();
            // Advise is called directly, so Fire invokes the interface method whose DispId is 2 on
            // the sink itself. Received starts empty, which makes the final string show exactly
            // which methods ran.
            control.Advise(sink, out _);
            control.Fire(2);
            Assert.Equal("Scroll", sink.Received);
        }
    }
}
