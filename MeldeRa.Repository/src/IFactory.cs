/*
 * Factory contracts that build one value from nothing or from an argument, or a sequence from an
 * argument.
 */
using System.Collections.Generic;

namespace MeldeRa.Repository.Data.Factory.Interfaces
{
    public interface IFactory<T>
    {
        T Construct();
    }

    public interface IFactory<T, TArg>
    {
        T Construct(TArg arg);
    }

    public interface IManyFactory<T, TArg>
    {
        IEnumerable<T> Construct(TArg arg);
    }
}
