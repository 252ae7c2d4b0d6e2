/*
 * Maps a Type to and from a pair of assembly name and type name. The reverse mapping returns its
 * two names through out parameters.
 */
namespace Serialization
{
    using System;

    public interface ISerializationBinder
    {
        Type BindToType(string assemblyName, string typeName);
        void BindToName(Type serializedType, out string assemblyName, out string typeName);
    }
}
