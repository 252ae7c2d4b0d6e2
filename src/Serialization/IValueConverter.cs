namespace Serialization
{
    /// <summary>
    /// Converts between text and values for a given target, and can also test whether a value
    /// matches that target.
    /// </summary>
    public interface IValueConverter
    {
        object Read(object target, string text);
        string Format(object target, object value);
        bool IsMatch(object target, object value);
        void Write(object target, string text, object value);
    }
}
