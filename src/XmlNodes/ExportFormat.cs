/*
 * Two-value public enumeration whose default, zero, is the Value0 member.
 */
namespace XmlNodes
{
public enum ExportFormat
{
    Value0 = 0,
    Value1 = 1,
}
}
