namespace MeldeRa.CollectionExtensions
{
    /// <summary>
    /// A value that may be absent; the repository interfaces return it instead of null.
    /// </summary>
    public class Maybe<T>
    {
    }
}
