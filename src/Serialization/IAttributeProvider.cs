/*
 * Lets callers get attributes as a list, either all of them or only those of one type, and each
 * call takes an inherit flag.
 */
namespace Serialization
{
    using System;
    using System.Collections.Generic;

    public interface IAttributeProvider
    {
        IList<Attribute> GetAttributes(bool inherit);
        IList<Attribute> GetAttributes(Type attributeType, bool inherit);
    }
}
