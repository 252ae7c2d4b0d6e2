namespace Serialization
{
    using D;
    using System;

    public interface ITypeResolver
    {
        /// <summary>
        /// This maps a runtime type to its TypeDescriptor.
        /// </summary>
        TypeDescriptor ResolveType(Type type);
    }
}
