namespace DraneNia.Kernel.MvvmCross.Contracts.Ioc
{
    /// <summary>
    /// Gives the MvvmCross layer one service of the kernel container.
    /// </summary>
    public interface IIocAdapter<T>
    {
        T Resolve();
    }
}
