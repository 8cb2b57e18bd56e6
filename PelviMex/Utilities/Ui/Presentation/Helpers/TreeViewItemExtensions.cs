/*
 * Counts how many TreeViewItem ancestors an item has by walking logical parents.
 */
namespace PelviMex.Utilities.Ui.Presentation.Helpers
{
    using System.Windows;
    using System.Windows.Controls;

    public static class TreeViewItemExtensions
    {
        public static int GetDepth(this TreeViewItem item)
        {
            FrameworkElement element = item;
            while (element != null && element.Parent != null)
            {
                var parent = element.Parent as TreeViewItem;
                if (parent != null)
                {
                    // Recurses on the first TreeViewItem ancestor, so a top-level item returns 0
                    // and its direct child returns 1.
                    return GetDepth(parent) + 1;
                }

                element = element.Parent as FrameworkElement;
            }

            return 0;
        }
    }
}
