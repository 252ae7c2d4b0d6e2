/*
 * Maps a CLR Type to the Json.NET JsonContract that describes how that type is serialized.
 */
namespace Serialization
{
    using Newtonsoft.Json.Serialization;
    using System;

    public interface ITypeResolver
    {
        JsonContract ResolveType(Type type);
    }
}
