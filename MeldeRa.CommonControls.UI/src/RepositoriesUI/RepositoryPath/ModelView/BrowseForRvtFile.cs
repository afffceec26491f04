/*
 * File-picking implementation of IBrowseForItem that lets the user choose a .rvt file, opening at
 * the folder and file name of the previous path. Unlike BrowseForFolder, it returns null on cancel
 * or on any exception. ConfigurePathsViewModel's browse methods skip a null result.
 */
using System.IO;
using System.Windows.Forms;

namespace MeldeRa.CommonControls.UI.RepositoriesUI.RepositoryPath.ModelView
{
    public class BrowseForRvtFile : IBrowseForItem
    {

        public string Browse(string previousPath)
        {
            try
            {
                using var dialog = new OpenFileDialog()
                {
                    Filter = @"Revit files |*.rvt"
                };

                // A previous path that the Path methods reject is ignored, so the dialog still
                // opens at its default location.
                try
                {
                    if (!string.IsNullOrWhiteSpace(previousPath))
                    {
                        dialog.InitialDirectory = Path.GetDirectoryName(previousPath);
                        dialog.FileName = Path.GetFileName(previousPath);
                    }
                }
                catch
                {
                    // ignored
                }

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    return dialog.FileName;
                }
            }
            catch
            {
                // ignored
            }

            return null;
        }
    }
}
