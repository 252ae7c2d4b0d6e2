/*
 * Covariant enumerable of Newtonsoft JToken subtypes, so an IEntityList of JObject can be used as
 * one of JToken. Its default member Item takes any object key and returns a JToken list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
namespace XmlNodes
{
[DefaultMember("Item")]
public interface IEntityList<out T> : IEnumerable<T>, IEnumerable where T : Newtonsoft.Json.Linq.JToken
{
    [SpecialName]
    IEntityList<Newtonsoft.Json.Linq.JToken> get_Item(object key);
}
}
