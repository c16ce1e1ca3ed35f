/*
 * Contract with one method, DeepClone, that returns a value of type T.
 */
namespace GALVENO
{
    public interface IDeepCloneable<T>
    {
        T DeepClone();
    }
}
