/*
 * Folder-picking implementation of IBrowseForItem. It opens a FolderBrowserDialog preselected at
 * the previous path when one is given, and returns the chosen folder. If the dialog is cancelled,
 * it returns the previous path unchanged.
 */
using System.Windows.Forms;
using MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.ModelView;

namespace MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.ModelView
{
    public class BrowseForFolder : IBrowseForItem
    {
        public string Browse(string previousPath)
        {
            using var fbd = new FolderBrowserDialog();
            if (!string.IsNullOrWhiteSpace(previousPath))
            {
                fbd.SelectedPath = previousPath;
            }

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                return fbd.SelectedPath;
            }

            return previousPath;
        }
    }

  
}
