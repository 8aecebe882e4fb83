// Stand-in for the control processor's SIMPL+ runtime: the base of every module, and the
// scheduler that runs the modules' events one at a time, as the processor does.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII, eEncodingANSI }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int size, bool isNvram, bool isStatic) { }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject owner) { }

        public void PopulateCustomAttributeList(bool nvram) { }
    }

    public abstract class SplusObject
    {
        // Every event holds a ticket and runs when its ticket is served; Delay hands its turn on
        // and takes a new ticket when it wakes.
        static readonly object Gate = new object();
        static long issued, serving, pending;
        [ThreadStatic] static SplusExecutionContext current;

        readonly ManualResetEventSlim initialized = new ManualResetEventSlim();
        protected readonly Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected readonly Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected readonly Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected readonly Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected readonly Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected readonly Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected readonly Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();
        protected SplusStructureBase NVRAM;

        public string InstanceName { get; }

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
        {
            this.InstanceName = InstanceName;
        }

        public virtual void LogosSplusInitialize() { }

        public virtual void LogosSimplSharpInitialize() { }

        public virtual object FunctionMain(object obj) { return obj; }

        /// <summary>The host calls this once the parameters are set; FunctionMain waits for it.</summary>
        public void InitializationComplete() { initialized.Set(); }

        protected void WaitForInitializationComplete() { initialized.Wait(); }

        protected SplusExecutionContext SplusThreadStartCode(object args) { return current = new SplusExecutionContext(); }

        protected SplusExecutionContext SplusFunctionMainStartCode() { return current = new SplusExecutionContext(); }

        protected void ObjectCatchHandler(Exception e)
        {
            Console.Error.WriteLine(InstanceName + ", line " + current?.SourceCodeLine + ": " + e);
        }

        protected void ObjectFinallyHandler(object args) { }

        protected void ObjectFinallyHandler() { }

        /// <summary>Queues an event; it runs on its own thread once every event before it has run or is in a Delay.</summary>
        internal static void Post(Action work)
        {
            long ticket;
            lock (Gate) { ticket = issued++; pending++; }
            new Thread(() =>
            {
                TakeTurn(ticket);
                try { work(); }
                finally { lock (Gate) { serving++; pending--; Monitor.PulseAll(Gate); } }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Lets other events run while the current one waits, then queues it again.</summary>
        internal static void WaitOutsideTurn(Action wait)
        {
            lock (Gate) { serving++; Monitor.PulseAll(Gate); }
            wait();
            long ticket;
            lock (Gate) ticket = issued++;
            TakeTurn(ticket);
        }

        static void TakeTurn(long ticket)
        {
            lock (Gate) while (serving != ticket) Monitor.Wait(Gate);
        }

        /// <summary>Returns once every queued event, delays included, has finished.</summary>
        public static void WaitForIdle()
        {
            lock (Gate) while (pending > 0) Monitor.Wait(Gate);
        }
    }
}
