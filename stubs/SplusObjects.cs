// Stand-in for the module objects of the Crestron SIMPL+ runtime, the host that runs this module on a control processor and that no registry serves.
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII
    }

    public class SignalEventArgs : EventArgs
    {
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int size, bool flag1, bool flag2)
        {
        }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller)
        {
        }

        public void PopulateCustomAttributeList(bool flag)
        {
        }
    }

    public class CrestronString
    {
        private readonly int maxLength;
        private string value = "";

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner)
        {
            this.maxLength = maxLength;
        }

        public void UpdateValue(string newValue)
        {
            value = newValue.Length > maxLength ? newValue.Substring(0, maxLength) : newValue;
        }

        public override string ToString()
        {
            return value;
        }

        public static implicit operator string(CrestronString text)
        {
            return text.value;
        }

        public static implicit operator CrestronString(string text)
        {
            CrestronString result = new CrestronString(CrestronStringEncoding.eEncodingASCII, text.Length, null);
            result.UpdateValue(text);
            return result;
        }
    }

    public class InputChangeHandlerWrapper
    {
        public readonly Func<object, object> Handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool flag)
        {
            Handler = handler;
        }
    }

    public class StringInput : CrestronString
    {
        public List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public StringInput(uint index, int maxLength, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, maxLength, owner)
        {
        }

        public void SetValue(string newValue)
        {
            UpdateValue(newValue);
            // The handlers run at once on the caller's thread, so the module's outputs are already
            // updated when SetValue returns. The SIMPL+ runtime instead runs each change event on
            // a thread of its own.
            foreach (InputChangeHandlerWrapper wrapper in OnSerialChange)
            {
                wrapper.Handler(new SignalEventArgs());
            }
        }
    }

    public class StringOutput
    {
        public string Value = "";

        public StringOutput(uint index, SplusObject owner)
        {
        }
    }

    public class DigitalOutput
    {
        public ushort Value;

        public DigitalOutput(uint index, SplusObject owner)
        {
        }
    }

    public abstract class SplusObject
    {
        public Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        public Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        public Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected SplusStructureBase NVRAM;

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding)
        {
        }

        public abstract object FunctionMain(object obj);

        public abstract void LogosSplusInitialize();

        public abstract void LogosSimplSharpInitialize();

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args)
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return new SplusExecutionContext();
        }

        protected void ObjectCatchHandler(Exception e)
        {
            Console.WriteLine(e);
        }

        protected void ObjectFinallyHandler()
        {
        }

        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
        }

        protected void Print(string format, params object[] args)
        {
            Console.Write(format, args);
        }

        protected void MakeString(CrestronString target, string format, params object[] args)
        {
            target.UpdateValue(string.Format(format, args));
        }

        protected void MakeString(StringOutput target, string format, params object[] args)
        {
            target.Value = string.Format(format, args);
        }
    }
}
