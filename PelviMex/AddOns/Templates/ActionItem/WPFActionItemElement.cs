/*
 * Builds the WPF view of an action item as a two-row grid: a bordered content panel on top and a
 * row of navigation buttons below. The content panel puts an optional image in an auto-width
 * column and a read-only FlowDocument in a star column. The document is filled by walking the
 * template's text blocks, lists and tables in lockstep, adding one of each per round, so items
 * from the three sources interleave by position. Every addon span becomes a WPF span with the
 * matching font style and an opaque foreground colour.
 */
namespace PelviMex.AddOns.Templates.ActionItem
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    using MediaColor = System.Windows.Media.Color;
    using FontStyle = PelviMex.AddOn.FontStyle;
    using PelviMex.AddOn;

    /// <summary>
    /// Its constructor does all the work; nothing is rebuilt when the template data changes later.
    /// </summary>
    internal class WPFActionItemElement : Grid
    {
        public WPFActionItemElement(IViewTemplateData templateData)
        {
            // Both rows use the default star height, so they split the available height equally.
            this.RowDefinitions.Add(new RowDefinition());
            this.RowDefinitions.Add(new RowDefinition());

            // The content panel has no row set, so it stays in row 0.
            Children.Add(GetContentPanel(templateData));

            UIElement navBar = GetNavigationBar(templateData);
            Children.Add(navBar);
            // The navigation bar goes in the second row, below the content.
            Grid.SetRow(navBar, 1);
        }

        private UIElement GetNavigationBar(IViewTemplateData templateData)
        {
            Grid navBar = new Grid();
            // Counts the buttons added so far and also gives each button's column index.
            int numDynamicButtons = 0;
            // Add the spacer column
            navBar.ColumnDefinitions.Add(new ColumnDefinition()
                                            {
                                                Width = new GridLength(100, GridUnitType.Auto)
                                            });
            // Only links styled as Button produce a control; other styles are skipped.
            foreach (var navLink in templateData.NavigationLinks)
            {
                switch (navLink.SuggestedStyle)
                {
                    case NavigationLinkStyle.Button:
                        Button b = new Button();

                        // Each button loads its own dictionary from the relative component URI; if
                        // the key is missing or is not a Style, the cast gives null and the button
                        // keeps its default style.
                        var rd = new ResourceDictionary();
                        rd.Source = new Uri("/PelviMex.Utilities;component/Ui/Wpf/Themes/CommonButton.xaml", UriKind.Relative);

                        b.Style = rd["Common Button Text Button Black"] as Style;
                        b.Margin = new Thickness(5, 0, 5, 5);
                        b.HorizontalAlignment = HorizontalAlignment.Left;
                        b.Content = new TextBlock()
                                        {
                                            Text = navLink.Label,
                                            Foreground=Brushes.White,
                                            Margin = new Thickness(15, 5, 15, 5)
                                        };

                        navBar.Children.Add(b);
                        // The post-increment means the first button reuses the starting column,
                        // and each later button adds one. Trace: the first button sees 0, adds no
                        // column and goes in column 0; the second sees 1, adds a column and goes
                        // in column 1.
                        if (numDynamicButtons++ > 0)
                        {
                            navBar.ColumnDefinitions.Add(new ColumnDefinition()
                                                             {
                                                                 Width = new GridLength(100, GridUnitType.Auto),
                                                             });
                        }

                        Grid.SetColumn(b, numDynamicButtons - 1);

                        break;
                    default:
                        // Not a button
                        break;
                }
            }

            return navBar;
        }

        /// <summary>
        /// Turns one addon paragraph into a WPF Paragraph, with one styled Span per addon span, in
        /// order.
        /// </summary>
        private Paragraph GetDocumentViewParagraph(IParagraph addonParagraph)
        {
            var p = new Paragraph();
            foreach (var addonSpan in addonParagraph.Spans)
            {
                Span docSpan;
                // Only one style applies per span; any value other than Bold, Italic or Underline
                // gives a plain Span.
                switch (addonSpan.FontStyle)
                {
                    case FontStyle.Bold:
                        docSpan = new Bold();
                        break;
                    case FontStyle.Italic:
                        docSpan = new Italic();
                        break;
                    case FontStyle.Underline:
                        docSpan = new System.Windows.Documents.Underline();
                        break;
                    default:
                        docSpan = new Span();
                        break;
                }

                // Each channel is cast to byte and alpha is fixed at 255, so span text is always
                // opaque.
                var mediaColor = new MediaColor();
                mediaColor.R = (byte)addonSpan.Color.Red;
                mediaColor.G = (byte)addonSpan.Color.Green;
                mediaColor.B = (byte)addonSpan.Color.Blue;
                mediaColor.A = 255;

                docSpan.Foreground = new SolidColorBrush(mediaColor);
                docSpan.Inlines.Add(new Run(addonSpan.Text));
                p.Inlines.Add(docSpan);
            }

            return p;
        }

        /// <summary>
        /// Builds the top area: an image column and a text column inside a white bordered box.
        /// </summary>
        private UIElement GetContentPanel(IViewTemplateData templateData)
        {
            Grid contentPanel = new Grid();
            // Column 0 sizes to the image, or to nothing when no image exists; column 1 takes the
            // remaining width.
            contentPanel.ColumnDefinitions.Add(new ColumnDefinition()
                                                   {
                                                       Width = new GridLength(1, GridUnitType.Auto)
                                                   });
            contentPanel.ColumnDefinitions.Add(new ColumnDefinition()
                                                   {
                                                       Width = new GridLength(10, GridUnitType.Star)
                                                   });

            // Add the image if it's there
            if (templateData.ImagePaths.Count() > 0)
            {
                // Only the first image path is shown; any further paths are ignored.
                Image img = new Image();
                string path = templateData.ImagePaths.ElementAt(0);
                // new Uri(path) needs an absolute URI string and throws UriFormatException on a
                // relative one.
                img.Source = new BitmapImage(new Uri(path));
                img.VerticalAlignment = VerticalAlignment.Top;

                contentPanel.Children.Add(img);
                Grid.SetColumn(img, 0);
            }

            FlowDocument doc = new FlowDocument()
                                   {
                                       FontFamily = new FontFamily("Segoe UI"),
                                       FontSize = 13,
                                       TextAlignment = TextAlignment.Left,
                                       PagePadding = new Thickness(15),
                                       Cursor = Cursors.Arrow,
                                       LineStackingStrategy = LineStackingStrategy.MaxHeight
                                   };

            // With scrolling, selection and focus turned off, the viewer works as a static display
            // of the document.
            FlowDocumentScrollViewer textPanel =
                new FlowDocumentScrollViewer()
                    {
                        Document = doc,
                        VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
                        HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
                        IsSelectionEnabled = false,
                        ContextMenu = null,
                        Focusable = false
                    };

            // The three sources are walked by hand so that one item from each can be taken per
            // round.
            var textBlocks = templateData.TextBlocks.GetEnumerator();
            var lists = templateData.Lists.GetEnumerator();
            var tables = templateData.Tables.GetEnumerator();

            bool haveText = textBlocks.MoveNext();
            bool haveLists = lists.MoveNext();
            bool haveTables = tables.MoveNext();

            // For example, two text blocks, one list and no tables give text 1 and the list in
            // round 1, then text 2 in round 2; within a round, text comes first, then the list,
            // then the table.
            while (haveText || haveLists || haveTables)
            {                
                if (haveText)
                {
                    var textBlock = textBlocks.Current;
                    foreach (var docParagraph in textBlock.Paragraphs)
                    {
                        doc.Blocks.Add(GetDocumentViewParagraph(docParagraph));
                    }
                }

                if (haveLists)
                {
                    var paragraphList = lists.Current;

                    // Empty lists are skipped, so no empty List block is added.
                    if (paragraphList.Length > 0)
                    {
                        var f = new List();

                        foreach (var paragraph in paragraphList)
                        {
                            f.ListItems.Add(
                                    new ListItem(
                                            GetDocumentViewParagraph(paragraph)
                                        )
                                );
                        }

                        doc.Blocks.Add(f);
                    }
                }
                
                if (haveTables)
                {
                    // Since there can be different numbers of columns per row
                    // and the row build isn't efficient for this type of structure,
                    // we need to rebuild
                    var cellTable = tables.Current;
                    // Columns are created once, from the first row's cell count; later rows add
                    // their cells without changing the column count.
                    bool createColumns = false;

                    if (cellTable.Length > 0)
                    {
                        var t = new Table();
                        t.CellSpacing = 3;
                        t.BorderBrush = Brushes.Black;
                        t.RowGroups.Add(new TableRowGroup());

                        for (int y = 0; y < cellTable.Length; y++)
                        {                            
                            if (!createColumns)
                            {
                                for (int x = 0; x < cellTable[y].Length; x++)
                                {
                                    t.Columns.Add(new TableColumn());
                                }
                                createColumns = true;
                            }

                            var row = new TableRow();
                            t.RowGroups[0].Rows.Add(row);

                            for (int x = 0; x < cellTable[y].Length; x++)
                            {
                                var tc = new TableCell(GetDocumentViewParagraph(cellTable[y][x]));
                                tc.Padding = new Thickness(3);
                                // Even rows (0, 2, ...) get the darker gray and odd rows the
                                // lighter one, giving striped rows.
                                if (y % 2 == 0)
                                {
                                    tc.Background = new SolidColorBrush()
                                                        {
                                                            Color = MediaColor.FromRgb(180,180,180)
                                                        };
                                }
                                else
                                {
                                    tc.Background = new SolidColorBrush()
                                                        {
                                                            Color = MediaColor.FromRgb(200, 200, 200)
                                                        };
                                }
                                row.Cells.Add(tc);

                            }
                        }

                        doc.Blocks.Add(t);
                    }
                }

                // All three sources advance every round, whether or not they added anything in it.
                haveText = textBlocks.MoveNext();
                haveLists = lists.MoveNext();
                haveTables = tables.MoveNext();
            }

            // The text panel is added after the document is filled and goes in the star-width
            // column.
            contentPanel.Children.Add(textPanel);
            Grid.SetColumn(textPanel, 1);

            // The border wraps the whole content grid, image and text together, with a black
            // outline and a margin of 5.
            return new Border()
                       {
                           Background = Brushes.White,
                           BorderThickness = new Thickness(1),
                           BorderBrush = Brushes.Black,
                           Margin = new Thickness(5),

                           Child = contentPanel,
                       };
        }


    }
}
