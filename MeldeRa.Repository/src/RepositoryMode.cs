/*
 * Declares an enumeration with no named values, so only its default, zero, exists.
 */
namespace MeldeRa.Repository.Repositories.Interfaces
{
    public enum RepositoryMode
    {
    }
}
