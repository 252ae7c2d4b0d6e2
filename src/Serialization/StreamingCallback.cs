/*
 * Delegate called with a target object and the StreamingContext of a serialization pass.
 */
namespace Serialization
{
    using System.Runtime.Serialization;

    public delegate void StreamingCallback(object target, StreamingContext context);
}
