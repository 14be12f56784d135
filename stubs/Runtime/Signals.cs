// Stand-in for the control processor's runtime library (not to be had): the signals of a module.
// The host drives inputs with Set/Append; each output tells its owner when it changes.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public class SignalEventArgs : EventArgs
    {
        public object Signal;
        public ushort LastModified;
        public SignalEventArgs(object signal, ushort lastModified) { Signal = signal; LastModified = lastModified; }
    }

    public class InputChangeHandlerWrapper
    {
        public readonly Func<object, object> Handler;
        public InputChangeHandlerWrapper(Func<object, object> handler, bool unused) { Handler = handler; }
    }

    /// <summary>The handlers of one input event; each raise runs every handler as an event of the module.</summary>
    public class EventHandlers<W> : List<W>
    {
        internal void Raise(SplusObject owner, Func<W, Func<object, object>> handler, object args)
        {
            foreach (W w in ToArray()) { var h = handler(w); owner.Run(() => h(args)); }
        }
    }

    public abstract class Signal
    {
        public readonly uint Index;
        public readonly ushort ArrayIndex;
        public readonly SplusObject Owner;
        protected Signal(uint index, uint arrayBase, bool inArray, SplusObject owner)
        {
            Index = index; Owner = owner; ArrayIndex = inArray ? (ushort)(index - arrayBase + 1) : (ushort)0;
        }
        protected SignalEventArgs Args() => new SignalEventArgs(this, ArrayIndex);
    }

    public class DigitalInput : Signal
    {
        public ushort Value { get; private set; }
        public readonly EventHandlers<InputChangeHandlerWrapper> OnDigitalPush = new(), OnDigitalRelease = new(), OnDigitalChange = new();
        public DigitalInput(uint index, SplusObject owner) : base(index, 0, false, owner) { }
        public DigitalInput(uint index, uint arrayBase, SplusObject owner) : base(index, arrayBase, true, owner) { }
        /// <summary>Drives the input; a transition raises change and push (0 to 1) or release (1 to 0).</summary>
        public void Set(ushort v)
        {
            v = (ushort)(v != 0 ? 1 : 0);
            if (v == Value) return;
            Value = v;
            Owner.LastModifiedArrayIndex = ArrayIndex;
            OnDigitalChange.Raise(Owner, w => w.Handler, Args());
            (v == 1 ? OnDigitalPush : OnDigitalRelease).Raise(Owner, w => w.Handler, Args());
        }
    }

    public class AnalogInput : Signal
    {
        public ushort UshortValue { get; private set; }
        public short ShortValue => (short)UshortValue;
        public int IntValue => UshortValue;
        public readonly EventHandlers<InputChangeHandlerWrapper> OnAnalogChange = new();
        public AnalogInput(uint index, SplusObject owner) : base(index, 0, false, owner) { }
        public AnalogInput(uint index, uint arrayBase, SplusObject owner) : base(index, arrayBase, true, owner) { }
        public void Set(ushort v)
        {
            UshortValue = v;
            Owner.LastModifiedArrayIndex = ArrayIndex;
            OnAnalogChange.Raise(Owner, w => w.Handler, Args());
        }
    }

    public class StringInput : CrestronString
    {
        public readonly uint Index;
        public readonly ushort ArrayIndex;
        public readonly EventHandlers<InputChangeHandlerWrapper> OnSerialChange = new();
        public StringInput(uint index, int capacity, SplusObject owner) : base(owner.InheritedStringEncoding, capacity, owner) { Index = index; }
        public StringInput(uint index, uint arrayBase, int capacity, SplusObject owner) : this(index, capacity, owner) { ArrayIndex = (ushort)(index - arrayBase + 1); }
        /// <summary>Drives the input with a new value and raises its change event.</summary>
        public virtual void Set(string v)
        {
            UpdateValue(v);
            Changed();
        }
        protected void Changed()
        {
            Owner.LastModifiedArrayIndex = ArrayIndex;
            OnSerialChange.Raise(Owner, w => w.Handler, new SignalEventArgs(this, ArrayIndex));
        }
        public CrestronString Gather(string match, int timeout) =>
            Gather(s => { int p = s.IndexOf(match, StringComparison.Ordinal); return p < 0 ? 0 : p + match.Length; }, timeout);
        public CrestronString Gather(int length, int timeout) => Gather(s => s.Length >= length ? length : 0, timeout);
    }

    /// <summary>A string input whose new data is appended to what the module has not taken yet.</summary>
    public class BufferInput : StringInput
    {
        public BufferInput(uint index, int capacity, SplusObject owner) : base(index, capacity, owner) { }
        public BufferInput(uint index, uint arrayBase, int capacity, SplusObject owner) : base(index, arrayBase, capacity, owner) { }
        public override void Set(string v)
        {
            lock (Value) UpdateValue(ToString() + v);
            Changed();
        }
    }

    public class DigitalOutput : Signal
    {
        int value;
        public DigitalOutput(uint index, SplusObject owner) : base(index, 0, false, owner) { }
        public int Value
        {
            get => value;
            set { int v = value != 0 ? 1 : 0; if (v == this.value) return; this.value = v; Owner.OutputChanged(this); }
        }
        /// <summary>Drives the output high now and low again after the time (hundredths of a second).</summary>
        public void Pulse(int time)
        {
            Value = 1;
            Scheduler.Start(() => { Thread.Sleep(Math.Max(time, 1) * 10); Value = 0; return null; });
        }
    }

    public class AnalogOutput : Signal
    {
        ushort value;
        public AnalogOutput(uint index, SplusObject owner) : base(index, 0, false, owner) { }
        public ushort Value
        {
            get => value;
            set { if (value == this.value) return; this.value = value; Owner.OutputChanged(this); }
        }
    }

    /// <summary>A serial output: every write reaches the logic, even of the same text.</summary>
    public class StringOutput : CrestronString
    {
        public readonly uint Index;
        public StringOutput(uint index, SplusObject owner) : base(owner.InheritedStringEncoding, 65535, owner) { Index = index; }
        public override void UpdateValue(string s) { Set(s); SendValueToLogic(); }
        public override void SendValueToLogic() => Owner.OutputChanged(this);
    }

    /// <summary>A 1-based array of signals.</summary>
    public class InOutArray<T>
    {
        readonly T[] items;
        public InOutArray(int size, SplusObject owner) { items = new T[size + 1]; }
        public uint Length => (uint)(items.Length - 1);
        public T this[long i] { get => items[i]; set => items[i] = value; }
    }
}
