/*
 * Contract with a boolean enabled check and two integer getters marked SpecialName.
 */
using System.Runtime.CompilerServices;
namespace Common
{
public interface IStatusSource
{
    bool IsEnabled();
    [SpecialName]
    int GetPriority();
    [SpecialName]
    int GetLimit();
}
}
