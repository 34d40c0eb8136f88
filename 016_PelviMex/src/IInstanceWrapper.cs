/*
 * Obsolete wrapping of a T instance in a W; both must be reference types.
 */
namespace PelviMex
{
    public interface IInstanceWrapper<T, W> where T : class
                                            where W : class
    {
        [System.Obsolete]
        W WrapInstance(T instanceToWrap);
    }
}
