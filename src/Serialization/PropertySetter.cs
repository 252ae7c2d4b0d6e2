namespace Serialization
{
    /// <summary>
    /// Delegate that assigns a value to the member of a target object named by a string.
    /// </summary>
    public delegate void PropertySetter(object target, string name, object value);
}
