namespace Serialization
{
    /// <summary>
    /// Reads and writes one value on a target object that is passed at every call, so one accessor
    /// can serve many objects.
    /// </summary>
    public interface IValueAccessor
    {
        void SetValue(object target, object value);
        object GetValue(object target);
    }
}
