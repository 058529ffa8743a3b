// Stands in for the Crestron S+ runtime, the modules' host: the base of a module, its waits and the pieces its
// start-up names, written from how the two module files call them.
using System;
using System.Collections.Generic;
using System.Threading;
using Crestron.Logos.SplusLibrary;

namespace Crestron.Logos.SplusObjects
{
    public abstract class SplusObject
    {
        public delegate void WaitFunction(object stateInfo);

        protected readonly Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected readonly Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected readonly Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected readonly Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected readonly Dictionary<uint, BufferInput> m_StringInputList = new Dictionary<uint, BufferInput>();
        protected readonly Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected readonly Dictionary<uint, UShortParameter> m_ParameterList = new Dictionary<uint, UShortParameter>();
        protected SplusStructureBase NVRAM;

        internal readonly List<Wait> Waits = new List<Wait>();
        readonly SplusExecutionContext context = new SplusExecutionContext();
        readonly object running = new object();

        /// Each output (the signal and its new value) as the module sets it, for the host.
        public event Action<object, object> OutputChanged;

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding)
        {
        }

        public abstract void LogosSplusInitialize();

        public abstract void LogosSimplSharpInitialize();

        public abstract object FunctionMain(object obj);

        internal void Send(object signal, object value) => OutputChanged?.Invoke(signal, value);

        protected void Trace(string format, params object[] args) => Console.WriteLine(format, args);

        protected void MakeString(StringOutput output, string format, params object[] args) =>
            output.UpdateValue(string.Format(format, args));

        /// Calls back once, time hundredths of a second from now.
        protected void CreateWait(string name, int time, WaitFunction callback) => new Wait(this, name, callback).Retime(time);

        /// Makes the pending waits of that name end time hundredths of a second from now.
        protected void RetimeWait(int time, string name)
        {
            List<Wait> pending;
            lock (Waits)
                pending = Waits.FindAll(wait => wait.Name == name);
            foreach (Wait wait in pending)
                wait.Retime(time);
        }

        // From its start code to ObjectFinallyHandler, an event or a wait has the module to itself.
        protected SplusExecutionContext SplusThreadStartCode(object eventOrWait)
        {
            Monitor.Enter(running);
            return context;
        }

        protected SplusExecutionContext SplusFunctionMainStartCode() => SplusThreadStartCode(null);

        protected void ObjectFinallyHandler(SignalEventArgs args = null)
        {
            if (Monitor.IsEntered(running))
                Monitor.Exit(running);
        }

        protected void ObjectCatchHandler(Exception e)
        {
            if (e is not GatherPendingException)
                Trace("S+ line {0}: {1}", context.SourceCodeLine, e);
        }
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public class Wait
    {
        readonly SplusObject owner;
        readonly SplusObject.WaitFunction callback;
        readonly Timer timer;
        bool begun;
        internal readonly string Name;

        internal Wait(SplusObject owner, string name, SplusObject.WaitFunction callback)
        {
            this.owner = owner;
            this.callback = callback;
            Name = name;
            timer = new Timer(_ => Run());
            lock (owner.Waits)
                owner.Waits.Add(this);
        }

        /// 0 runs the wait at once, on this thread.
        internal void Retime(int time)
        {
            if (time == 0)
                Run();
            else
                timer.Change(time * 10, Timeout.Infinite);
        }

        void Run()
        {
            lock (owner.Waits)
            {
                if (begun)
                    return;
                begun = true;
            }
            callback(this);
        }

        public void RemoveFromList()
        {
            lock (owner.Waits)
                owner.Waits.Remove(this);
        }
    }

    /// The modules keep nothing in NVRAM, so there is nothing to list.
    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller)
        {
        }

        public void PopulateCustomAttributeList(bool value)
        {
        }
    }

    /// Marks a module's NVRAM class; nothing reads its values.
    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int number, bool first, bool second)
        {
        }
    }

    /// The modules open no socket; CYVOMEX only hands this setting on at start.
    public class SocketInfo
    {
        public SocketInfo(int count, SplusObject owner)
        {
        }

        public bool ResolveHostName { get; }
    }

    public static class InitialParametersClass
    {
        public static bool ResolveHostName;
    }
}
