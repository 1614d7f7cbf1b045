using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxPicClip;
using MSComCtl2;
using MSDataListLib;
using Stubs;
using SysInfoLib;

// Hooks handlers as a program does, with the runtime's part done by hand on the stand-in event
// source in place of each control, since there is no COM here.
static class Program
{
    // What the runtime does on a handler's first add: create the provider that the _Event
    // interface names, on the control.
    static T Events<T>(object control)
    {
        // The attribute on T names the provider type. If T lacks the attribute, this dereferences
        // null.
        Type provider = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
        // NonPublic is included so that a non-public provider constructor is still found. The
        // control is its only argument.
        return (T)Activator.CreateInstance(provider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { control }, null);
    }

    /// <summary>
    /// This sink implements the source interface directly, so it needs no provider.
    /// </summary>
    class ScrollBarSink : DFlatSBEvents
    {
        public void Change() => Console.WriteLine("flat scroll bar: Change");
        public void Scroll() => Console.WriteLine("flat scroll bar: Scroll");
    }

    static void Main()
    {
        var sysInfo = new ControlEventSource(typeof(DSysInfoEvents));
        DSysInfoEvents_Event sysInfoEvents = Events<DSysInfoEvents_Event>(sysInfo);
        sysInfoEvents.PowerQuerySuspend += (ref bool Cancel) =>
        {
            Console.WriteLine($"SysInfo PowerQuerySuspend: Cancel={Cancel}, answering true");
            Cancel = true;
        };
        sysInfoEvents.DeviceArrival += (type, id, name, data) =>
            Console.WriteLine($"SysInfo DeviceArrival: type={type} id={id} name={name} data={data}");
        // Fire returns the args array itself, so element 0 holds whatever the ref handler stored
        // in Cancel.
        Console.WriteLine($"the control reads back Cancel={sysInfo.Fire(7, false)[0]}");
        sysInfo.Fire(10, 2, 7, "USB stick", 0);

        var combo = new ControlEventSource(typeof(DDataComboEvents));
        DDataComboEvents_Event comboEvents = Events<DDataComboEvents_Event>(combo);
        comboEvents.Click += Area => Console.WriteLine($"DataCombo Click: Area={Area}");
        comboEvents.KeyPress += (ref short KeyAscii) =>
        {
            Console.WriteLine($"DataCombo KeyPress: KeyAscii={(char)KeyAscii}, answering upper case");
            KeyAscii = (short)char.ToUpper((char)KeyAscii);
        };
        combo.Fire(-600, (short)2);
        // 'q' goes in, the handler writes back 'Q', and the boxed short is unboxed before the cast
        // to char.
        Console.WriteLine($"the control reads back KeyAscii={(char)(short)combo.Fire(-603, (short)'q')[0]}");

        var scrollBar = new ControlEventSource(typeof(DFlatSBEvents));
        // The cookie is discarded, so this sink is never unadvised.
        scrollBar.Advise(new ScrollBarSink(), out _);
        scrollBar.Fire(2);

        try
        {
            // No ActiveX control exists here, so the Rows proxy throws before anything prints.
            Console.WriteLine(new AxPictureClip().Rows);
        }
        catch (AxHost.InvalidActiveXStateException e)
        {
            Console.WriteLine($"AxPictureClip Rows: {e.GetType().Name}: {e.Message}");
        }
    }
}
