/*
 * Contract for proxies that take a typed item through SetData.
 */
namespace BrabeZa
{
    public interface IDataProxy<T>
    {
        void SetData(T item);
    }
}
