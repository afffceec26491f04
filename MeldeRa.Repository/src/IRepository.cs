/*
 * Saves, loads and deletes one T item under a settable RepositoryMode.
 */
namespace MeldeRa.Repository.Repositories.Interfaces
{
    public interface IRepository<T>
    {
        RepositoryMode Mode { get; set; }
        bool Save(T item);
        T Load();
        bool Delete();
    }
}
