/*
 * Delegate that receives a target and a StreamingContext, plus the Json.NET ErrorContext of the
 * error being handled.
 */
namespace Serialization
{
    using System.Runtime.Serialization;

    public delegate void StreamingHandler(object target, StreamingContext context, Newtonsoft.Json.Serialization.ErrorContext info);
}
