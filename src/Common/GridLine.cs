/*
 * Two-value public enumeration whose default, zero, is the Value0 member.
 */
namespace Common
{
public enum GridLine
{
    Value0 = 0,
    Value1 = 1,
}
}
