/*
 * Builds a flow-document viewer for a document that sits inside another scrolling container and
 * forwards scrolling to that container. The viewer's own scroll bars are disabled and its context
 * menu is removed. Mouse-wheel input is redirected to the nearest ScrollViewer ancestor, except
 * while a combo box inside the document has its drop-down open. Bring-into-view requests are
 * swallowed so the viewer does not scroll itself. Screen-reader support comes from the
 * OverriddenContent property and the automation peer it creates.
 */
namespace PelviMex.Utilities.Ui.Presentation
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using PelviMex.View;

    public class AccessibleFlowDocumentScrollViewer : FlowDocumentScrollViewer, IAccessible
    {
        public static AccessibleFlowDocumentScrollViewer Create(FlowDocument document)
        {
            var docViewer = new AccessibleFlowDocumentScrollViewer
            {
                Document = document,
                VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
                ContextMenu = null,
                Focusable = true
            };
            // The handler is attached per instance and captures docViewer, so each viewer
            // redirects only its own wheel events.
            docViewer.PreviewMouseWheel += (sender, e) =>
                                               {
                                                   // Returning without marking the event handled lets
                                                   // an open drop-down list receive the wheel and
                                                   // scroll its own items.
                                                   if (docViewer.Document != null && ContainsOpenComboBox(docViewer.Document.Blocks))
                                                   {
                                                       return;
                                                   }

                                                   e.Handled = true;
                                                   var element = docViewer.Parent as FrameworkElement;
                                                   // Walks the logical Parent chain and stops at the
                                                   // first ScrollViewer, or when a parent is not a
                                                   // FrameworkElement.
                                                   while (element != null && !(element is ScrollViewer))
                                                   {
                                                       element = element.Parent as FrameworkElement;
                                                   }

                                                   var scrollViewer = element as ScrollViewer;
                                                   if (scrollViewer != null)
                                                   {
                                                       // Each wheel event moves a fixed 48 units whatever
                                                       // its size: Delta 120 gives Sign 1 and offset −48
                                                       // (up), Delta −120 gives +48 (down).
                                                       scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - (Math.Sign(e.Delta) * 48));
                                                   }
                                               };
            // Without this, focusing an element inside the document could scroll the outer
            // container.
            docViewer.RequestBringIntoView += (s, e) => e.Handled = true;
            return docViewer;
        }

        private static bool ContainsOpenComboBox(System.Collections.Generic.IEnumerable<Block> blocks)
        {
            if (blocks.OfType<BlockUIContainer>().Any(b => b.Child is ComboBox && (b.Child as ComboBox).IsDropDownOpen))
            {
                return true;
            }

            // Only BlockUIContainer blocks and table cells, searched recursively, are checked;
            // other block types are not searched.
            return blocks.OfType<Table>().Any(
                table => table.RowGroups.Any(
                    group => group.Rows.Any(
                        row => row.Cells.Any(c => ContainsOpenComboBox(c.Blocks)))));
        }

        public string OverriddenContent { get; set; }

        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new AccessibleAutomationPeer(this);
        }
    }
}
