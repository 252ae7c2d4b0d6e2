/*
 * Internal delegate that acts on a target, with any extra arguments packed into an object array,
 * and returns TResult.
 */
namespace Serialization
{
    internal delegate TResult VariadicCallback<T, TResult>(T target, params object[] args);
}
