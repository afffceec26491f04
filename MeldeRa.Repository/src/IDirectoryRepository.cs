/*
 * Stores, loads and deletes T items by file name under a settable directory, and lists them all.
 */
using System.Collections.Generic;

namespace MeldeRa.Repository.Repositories.Interfaces
{
    public interface IDirectoryRepository<T>
    {
        string RepositoryFullPath { get; set; }
        string Save(string fileName, T item);
        T Load(string fileName);
        bool Delete(string fileName);
        List<T> GetAll();
    }
}
