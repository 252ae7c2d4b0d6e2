/*
 * Receives trace messages that carry a TraceLevel and an exception argument. Level, marked
 * SpecialName, reports the listener's own level.
 */
namespace Serialization
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    public interface ITraceListener
    {
        [SpecialName]
        TraceLevel Level();
        void Trace(TraceLevel level, string message, Exception ex);
    }
}
