/*
 * Wraps an engine value and hands scalar conversions to it. Text and ToString both give the
 * engine's text form.
 */
using System;

namespace PelviMex.SystemInformation
{
    /// <summary>A property value as the diagnostics engine reports it.</summary>
    public class EngineValue : IValue
    {
        private readonly zalnono.Value _value;

        public EngineValue(zalnono.Value value)
        {
            _value = value;
        }

        public string Text { get { return _value.toString(); } }
        /// <summary>
        /// Throws NotSupportedException on every read, as do the two array conversions. Callers can
        /// rely only on the text and the scalar conversions.
        /// </summary>
        public ValueDataType Type { get { throw new NotSupportedException(); } }

        public int ToInt32() { return _value.toInt32(); }
        public uint ToUint32() { return _value.toUint32(); }
        public double ToDouble() { return _value.toDouble(); }
        public bool ToBool() { return _value.toBool(); }
        public string[] ToStringArray() { throw new NotSupportedException(); }
        public uint[] ToUintArray() { throw new NotSupportedException(); }

        public override string ToString()
        {
            return Text;
        }
    }
}
