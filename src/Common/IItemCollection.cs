/*
 * Generic contract that pairs GetItems, which returns an array for a count, with SetItems, which
 * takes an array.
 */
namespace Common
{
public interface IItemCollection<T>
{
    T[] GetItems(int count);
    void SetItems(T[] array);
}
}
