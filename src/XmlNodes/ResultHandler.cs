/*
 * Generic delegate that takes a params object array, possibly empty, and returns an object.
 */
namespace XmlNodes
{
public delegate object ResultHandler<T>(params object[] args);
}
