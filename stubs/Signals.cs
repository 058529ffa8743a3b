// Stands in for the Crestron S+ runtime, the modules' host: S+ strings and a module's signals, written from how
// the two module files call them. The host sets the inputs and parameters and hears the outputs through
// SplusObject.OutputChanged.
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII,
    }

    /// Text no longer than it was declared with: a longer value is cut to it.
    public class CrestronString
    {
        readonly int maxLength;
        string text = "";

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner)
        {
            this.maxLength = maxLength;
        }

        string Text { set => text = value.Length > maxLength ? value.Substring(0, maxLength) : value; }

        public void UpdateValue(CrestronString value) => Text = value.text;

        public static implicit operator CrestronString(string text) =>
            new CrestronString(CrestronStringEncoding.eEncodingASCII, text.Length, null) { Text = text };

        public static bool operator ==(CrestronString value, string text) => value.text == text;

        public static bool operator !=(CrestronString value, string text) => value.text != text;

        public override string ToString() => text;
    }

    public class SignalEventArgs : EventArgs
    {
    }

    public class InputChangeHandlerWrapper
    {
        readonly Func<object, object> handler;

        /// The modules always pass false; the stand-in has no use for it.
        public InputChangeHandlerWrapper(Func<object, object> handler, bool flag)
        {
            this.handler = handler;
        }

        internal static void Run(List<InputChangeHandlerWrapper> handlers)
        {
            // Each handler runs here in turn, on the thread that set the input, unlike the S+
            // runtime, which runs each event on its own thread.
            foreach (InputChangeHandlerWrapper wrapper in handlers)
                wrapper.handler(new SignalEventArgs());
        }
    }

    public class DigitalInput
    {
        uint value;
        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();

        public DigitalInput(uint index, SplusObject owner)
        {
        }

        /// Going from 0 to 1 runs the push handlers.
        public uint Value
        {
            get => value;
            set
            {
                bool push = this.value == 0 && value != 0;
                this.value = value;
                if (push)
                    InputChangeHandlerWrapper.Run(OnDigitalPush);
            }
        }
    }

    public class AnalogInput
    {
        ushort value;
        public readonly List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();

        public AnalogInput(uint index, SplusObject owner)
        {
        }

        public ushort UshortValue
        {
            get => value;
            set
            {
                this.value = value;
                InputChangeHandlerWrapper.Run(OnAnalogChange);
            }
        }
    }

    /// A serial input that keeps what arrives, up to its size, until the module takes it out.
    public class BufferInput : CrestronString
    {
        public readonly List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public BufferInput(uint index, int size, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, size, owner)
        {
        }

        public void Append(string text)
        {
            UpdateValue(ToString() + text);
            InputChangeHandlerWrapper.Run(OnSerialChange);
        }
    }

    /// A digital or analog output: its value goes to the host each time the module sets it.
    public abstract class NumberOutput
    {
        readonly SplusObject owner;
        uint value;

        protected NumberOutput(SplusObject owner)
        {
            this.owner = owner;
        }

        public uint Value
        {
            get => value;
            set
            {
                this.value = value;
                owner.Send(this, value);
            }
        }
    }

    public class DigitalOutput : NumberOutput
    {
        public DigitalOutput(uint index, SplusObject owner) : base(owner)
        {
        }
    }

    public class AnalogOutput : NumberOutput
    {
        public AnalogOutput(uint index, SplusObject owner) : base(owner)
        {
        }
    }

    public class StringOutput
    {
        readonly SplusObject owner;

        public StringOutput(uint index, SplusObject owner)
        {
            this.owner = owner;
        }

        public void UpdateValue(CrestronString value) => owner.Send(this, value.ToString());
    }

    public class UShortParameter
    {
        public UShortParameter(uint index, SplusObject owner)
        {
        }

        /// Set by the host before FunctionMain.
        public ushort Value { get; set; }
    }
}
