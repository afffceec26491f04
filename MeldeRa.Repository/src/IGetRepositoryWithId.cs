/*
 * Looks up a T by string id, returning a Maybe wrapper.
 */
namespace MeldeRa.Repository.Repositories.Interfaces
{
    public interface IGetRepositoryWithId<T>
    {
        MeldeRa.CollectionExtensions.Maybe<T> Get(string id);
    }
}
