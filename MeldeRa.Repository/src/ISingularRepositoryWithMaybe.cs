/*
 * Get takes no key and returns a Maybe<T>, and Save takes one item and returns nothing.
 */
using MeldeRa.CollectionExtensions;

namespace MeldeRa.Repository.Repositories.Interfaces
{
    public interface ISingularRepositoryWithMaybe<T>
    {
        Maybe<T> Get();
        void Save(T item);
    }
}
