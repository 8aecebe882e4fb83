// Stand-in for the control processor's SIMPL+ runtime: the modules' signals and parameters.
// The host drives inputs with Set and is told of output changes through Changed.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public class SignalEventArgs : EventArgs
    {
        internal readonly uint Index, ArrayBase;

        internal SignalEventArgs(uint index, uint arrayBase)
        {
            Index = index;
            ArrayBase = arrayBase;
        }
    }

    public class InputChangeHandlerWrapper
    {
        readonly Func<object, object> handler;
        readonly bool single;
        readonly SemaphoreSlim running = new SemaphoreSlim(1);

        /// <summary>A handler added with single true never runs twice at once.</summary>
        public InputChangeHandlerWrapper(Func<object, object> handler, bool single)
        {
            this.handler = handler;
            this.single = single;
        }

        internal static void Run(List<InputChangeHandlerWrapper> handlers, object args)
        {
            foreach (InputChangeHandlerWrapper wrapper in handlers)
            {
                if (!wrapper.single) { wrapper.handler(args); continue; }
                if (!wrapper.running.Wait(0)) SplusObject.WaitOutsideTurn(wrapper.running.Wait);
                try { wrapper.handler(args); }
                finally { wrapper.running.Release(); }
            }
        }
    }

    public class SocketHandlerWrapper : InputChangeHandlerWrapper
    {
        public SocketHandlerWrapper(Func<object, object> handler, bool single) : base(handler, single) { }
    }

    public class DigitalInput
    {
        readonly SignalEventArgs args;
        ushort value;
        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();
        public readonly List<InputChangeHandlerWrapper> OnDigitalRelease = new List<InputChangeHandlerWrapper>();

        public DigitalInput(uint index, SplusObject owner) : this(index, index, owner) { }

        public DigitalInput(uint index, uint arrayBase, SplusObject owner)
        {
            args = new SignalEventArgs(index, arrayBase);
        }

        /// <summary>0 to 1 is a push, 1 to 0 a release; the same value again fires nothing.</summary>
        public void Set(bool on)
        {
            SplusObject.Post(() =>
            {
                bool was = value != 0;
                value = (ushort)(on ? 1 : 0);
                if (on != was) InputChangeHandlerWrapper.Run(on ? OnDigitalPush : OnDigitalRelease, args);
            });
        }
    }

    public class AnalogInput
    {
        readonly SignalEventArgs args;
        public readonly List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();

        public ushort UshortValue { get; private set; }

        public AnalogInput(uint index, SplusObject owner) : this(index, index, owner) { }

        public AnalogInput(uint index, uint arrayBase, SplusObject owner)
        {
            args = new SignalEventArgs(index, arrayBase);
        }

        public void Set(ushort value)
        {
            SplusObject.Post(() =>
            {
                UshortValue = value;
                InputChangeHandlerWrapper.Run(OnAnalogChange, args);
            });
        }
    }

    /// <summary>A serial input holds its text like a CrestronString, which the modules also cut.</summary>
    public class StringInput : CrestronString
    {
        readonly SignalEventArgs args;
        public readonly List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public StringInput(uint index, int capacity, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, capacity, owner)
        {
            args = new SignalEventArgs(index, index);
        }

        /// <summary>The new text replaces the old one.</summary>
        public void Set(string value)
        {
            SplusObject.Post(() =>
            {
                UpdateValue(value);
                InputChangeHandlerWrapper.Run(OnSerialChange, args);
            });
        }
    }

    /// <summary>Tells whoever is joined to it of every value the module drives, also a repeated one.</summary>
    public class DigitalOutput
    {
        ushort value;
        public event Action<ushort> Changed;

        public DigitalOutput(uint index, SplusObject owner) { }

        public ushort Value
        {
            get { return value; }
            set { this.value = value; Changed?.Invoke(value); }
        }
    }

    public class AnalogOutput : DigitalOutput
    {
        public AnalogOutput(uint index, SplusObject owner) : base(index, owner) { }
    }

    public class StringOutput
    {
        public event Action<string> Changed;

        public StringOutput(uint index, SplusObject owner) { }

        public void UpdateValue(string value) { Changed?.Invoke(value); }
    }

    public class StringParameter : CrestronString
    {
        public StringParameter(uint index, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, 255, owner) { }
    }

    public class UShortParameter
    {
        public ushort Value;

        public UShortParameter(uint index, SplusObject owner) { }
    }

    /// <summary>An array signal, indexed 1 to count.</summary>
    public class InOutArray<T>
    {
        readonly T[] items;

        public InOutArray(int count, SplusObject owner) { items = new T[count]; }

        public int Count { get { return items.Length; } }

        public T this[uint index]
        {
            get { return items[index - 1]; }
            set { items[index - 1] = value; }
        }
    }
}
