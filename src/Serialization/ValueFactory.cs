/*
 * Internal delegate that takes no arguments and returns a new value of type T.
 */
namespace Serialization
{
    internal delegate T ValueFactory<T>();
}
