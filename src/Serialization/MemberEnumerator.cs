namespace Serialization
{
    using System.Collections.Generic;

    /// <summary>
    /// Delegate that turns a target object into a sequence of pairs, each with an object key and an
    /// object value.
    /// </summary>
    public delegate IEnumerable<KeyValuePair<object, object>> MemberEnumerator(object target);
}
