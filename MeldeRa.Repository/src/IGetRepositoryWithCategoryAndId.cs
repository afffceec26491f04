/*
 * Combines id and category lookups, adding a parameterless Get that returns a list.
 */
using System.Collections.Generic;

namespace MeldeRa.Repository.Repositories.Interfaces
{
    public interface IGetRepositoryWithCategoryAndId<T> : IGetRepositoryWithId<T>, IRepositoryGetForCategory<T>
    {
        List<T> Get();
    }
}
