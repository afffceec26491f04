/*
 * Reads a single T value and saves it, reporting a boolean result.
 */
namespace MeldeRa.Repository.Repositories.Interfaces
{
    public interface IDataReader<T>
    {
        T GetData();
        bool SaveData();
    }
}
