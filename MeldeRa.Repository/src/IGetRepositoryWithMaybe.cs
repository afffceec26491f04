/*
 * Extends id lookup with a parameterless Get returning a list of T.
 */
using MeldeRa.CollectionExtensions;
using System.Collections.Generic;

namespace MeldeRa.Repository.Repositories.Interfaces
{
    public interface IGetRepositoryWithMaybe<T> : IGetRepositoryWithId<T>
    {
        List<T> Get();
    }
}
