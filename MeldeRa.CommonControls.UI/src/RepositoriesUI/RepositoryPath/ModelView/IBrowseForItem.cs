namespace MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.ModelView
{
    public interface IBrowseForItem
    {
        /// <summary>
        /// The chosen path; null or previousPath when nothing was chosen.
        /// </summary>
        string Browse(string previousPath);
    }
}
