/*
 * Adds void Save and Delete of items to the list-and-id lookup contract.
 */
namespace MeldeRa.Repository.Repositories.Interfaces
{
    public interface IRepositoryWithMaybe<T> : IGetRepositoryWithMaybe<T>
    {
        void Delete(T item);
        void Save(T item);
    }
}
