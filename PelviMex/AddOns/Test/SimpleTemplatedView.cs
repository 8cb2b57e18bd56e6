/*
 * Feeds a display template with fixed sample content: one image path, one list of five paragraphs,
 * one two-by-two paragraph array, two text blocks and two buttons, plus the template's type looked
 * up by full name. AddBodyToContainer hands the object to the container's SetTemplate, keeps the
 * redraw delegate it returns, and starts one background thread that calls that delegate every five
 * seconds. The delegate field is the only state shared between the caller's thread and the redraw
 * thread. Each data getter builds new collections on every read, so a redraw that reads them again
 * gets fresh objects, including a new random number in the first text block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using PelviMex.AddOn;
using PelviMex.AddOns.Templates.ActionItem;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.View;

namespace PelviMex.AddOns.Test
{
    /// <summary>
    /// Demo view that gives the template fixed sample data and asks for a redraw every 5 seconds.
    /// </summary>
    public class SimpleTemplatedView : IView, IViewTemplateData, ILabeled
    {
        /// <summary>
        /// Written by AddBodyToContainer on the caller's thread and read by the redraw thread on
        /// every tick; a later AddBodyToContainer call overwrites it, so the loop calls whichever
        /// delegate was stored last when it wakes.
        /// </summary>
        RedrawTemplateDelegate redrawDelegate;
        /// <summary>
        /// Null until the first AddBodyToContainer call and never reset afterwards, so it acts as
        /// the flag that keeps a second thread from being started for the same instance.
        /// </summary>
        Thread redrawThread;

        /// <summary>
        /// Loops forever on a background thread and calls the redraw delegate set in
        /// AddBodyToContainer.
        /// </summary>
        private void ThreadCallback(object o)
        {
            // There is no exit condition; the loop stops only when the process ends, or if the
            // delegate throws, since nothing here catches an exception.
            while (true)
            {
                // The sleep comes before the call, so the first redraw request arrives about 5000
                // milliseconds after the thread starts, not at once.
                Thread.Sleep(5000);
                // Testing the redraw
                if (redrawDelegate != null)
                {
                    // The delegate runs on this background thread, not on the thread that called
                    // AddBodyToContainer, so anything it touches is reached from this thread.
                    redrawDelegate();
                }
            }
        }

        #region IView Members

        public bool OmitFromLayout
        {
            get { return false; }
        }

        /// <summary>
        /// Left empty: nothing goes into the header, and all visible content comes through the
        /// template set up in AddBodyToContainer.
        /// </summary>
        public void AddHeaderToContainer(IViewContainer viewContainer)
        {
        }

        public void AddBodyToContainer(IViewContainer viewContainer)
        {
            // SetTemplate must run before the thread starts, so that the first tick finds a
            // delegate.
            redrawDelegate = viewContainer.SetTemplate(this);

            // The thread is a background thread, so it does not keep the process alive. Only one
            // is started; later calls just replace the delegate it uses.
            if (redrawThread == null)
            {
                // ParameterizedThreadStart matches ThreadCallback's object parameter; Start is
                // called with no argument, so the callback receives null, which it ignores.
                redrawThread = new Thread(new ParameterizedThreadStart(ThreadCallback));
                redrawThread.IsBackground = true;
                redrawThread.Start();
            }
        }

        #endregion

        #region ILabeled Members

        // Shouldn't really be here, but this relies on legacy code.
        public string Label
        {
            // The same constant text is returned on every read.
            get { return "This is a simple templated ActionItem AddOn"; }
        }

        #endregion

        #region IView Members


        public IView View
        {
            get
            {
                // The view and the template data are the same instance, so the template can get
                // back to the view that supplied its data.
                return this;
            }
        }

        #endregion

        #region IViewTemplateData Members

        public IEnumerable<string> ImagePaths
        {
            get {
                // A new one-item list is built on each read, and the working directory is read
                // again each time, so changing it between reads changes the path.
                List<string> images = new List<string>();

                // Path relative to the current working directory, which makes the result absolute
                // as the template's Uri needs.
                images.Add(Directory.GetCurrentDirectory() +
                           @"\Images\scriptlets\backgrounds\Firewall.png");

                // With a working directory of C:\App, the single entry is
                // C:\App\Images\scriptlets\backgrounds\Firewall.png; the backslash separators are
                // written into the string.
                return images;
            }
        }

        public IEnumerable<IParagraph[]> Lists
        {
            get {
                // One list with five paragraphs of one span each; the first four carry only text,
                // the fifth also sets bold style and its own Color value.
                List<IParagraph[]> paragraphArrays = new List<IParagraph[]>();

                // First list
                paragraphArrays.Add(new IParagraph[]
                                        {
                                            new Paragraph()
                                                {
                                                    Spans = new List<ISpan>()
                                                                {
                                                                    new Span()
                                                                        {
                                                                            Text="Milk"
                                                                        }
                                                                }
                                                },

                                            new Paragraph()
                                                {
                                                    Spans = new List<ISpan>()
                                                                {
                                                                    new Span()
                                                                        {
                                                                            Text="Eggs"
                                                                        }
                                                                }
                                                },
                                            new Paragraph()
                                                {
                                                    Spans = new List<ISpan>()
                                                                {
                                                                    new Span()
                                                                        {
                                                                            Text="Bacon"
                                                                        }
                                                                }
                                                },
                                            new Paragraph()
                                                {
                                                    Spans = new List<ISpan>()
                                                                {
                                                                    new Span()
                                                                        {
                                                                            Text="Bread"
                                                                        }
                                                                }
                                                },
                                            new Paragraph()
                                                {
                                                    Spans = new List<ISpan>()
                                                                {
                                                                    new Span()
                                                                        {
                                                                            Text="And MOH Bacon!!!!!#@$%",
                                                                            FontStyle=FontStyle.Bold,
                                                                            Color = new PelviMex.View.Color(255,0,0)
                                                                        }
                                                                }
                                                }
                                        });

                // A new list and new paragraph objects on every read, so nothing a caller changes
                // carries over to the next read.
                return paragraphArrays;
            }
        }

        public IEnumerable<IParagraph[][]> Tables
        {
            get {
                // One entry, an array of two arrays, each with two paragraphs.
                List<IParagraph[][]> tables = new List<IParagraph[][]>();

                // The first inner array holds two paragraphs from GetSimpleBoldParagraph and the
                // second two from GetSimpleParagraph, giving a two-by-two layout of bold and plain
                // text.
                tables.Add(new IParagraph[][]
                               {
                                   new IParagraph[]
                                       {
                                           Paragraph.GetSimpleBoldParagraph("Hello"),
                                           Paragraph.GetSimpleBoldParagraph("World")
                                       },
                                   new IParagraph[]
                                       {
                                           Paragraph.GetSimpleParagraph("Hola"),
                                           Paragraph.GetSimpleParagraph("Mundo")
                                       },
                               });

                return tables;
            }
        }

        public IEnumerable<ITextBlock> TextBlocks
        {
            get {
                // Two text blocks: the first has two paragraphs of three spans each, the second
                // one paragraph with one span.
                List<ITextBlock> textBlocks = new List<ITextBlock>();

                textBlocks.Add(
                    new TextBlock()
                        {
                            Paragraphs =
                                new List<IParagraph>()
                                    {
                                        new Paragraph()
                                            {
                                                // Within one paragraph the spans follow one another;
                                                // the "\n" at the end of the first span puts a line
                                                // break into the text itself.
                                                Spans = new List<ISpan>()
                                                            {
                                                                new Span()
                                                                    {
                                                                        // A new random number is made on every read, so each
                                                                        // redraw shows different text.
                                                                        Text =
                                                                            "This is some italic text on the first " +
                                                                            "span of the text block. Oh, and here is " +
                                                                            "a random number that changes for you: " +
                                                                            new Random().Next() + "\n",
                                                                        FontStyle = FontStyle.Italic
                                                                    },
                                                                new Span()
                                                                    {
                                                                        Text =
                                                                            "And this is some bold text... ",
                                                                        FontStyle =
                                                                            FontStyle.Bold
                                                                    },
                                                                new Span()
                                                                    {
                                                                        Text =
                                                                            "Followed by some regular text."
                                                                    }
                                                            }
                                            },
                                        new Paragraph()
                                            {
                                                Spans = new List<ISpan>()
                                                            {
                                                                new Span()
                                                                    {
                                                                        // The trailing spaces here and in "text... " keep
                                                                        // words apart if the spans are drawn end to end.
                                                                        Text =
                                                                            "And another paragraph on the same text "+
                                                                            "block "
                                                                    },
                                                                new Span()
                                                                    {
                                                                        Text =
                                                                            "which is somehow important.\n",
                                                                        FontStyle =
                                                                            FontStyle.Underline
                                                                    },
                                                                new Span()
                                                                    {
                                                                        Text = "Don't forget we need:"
                                                                    }
                                                            }
                                            }
                                    }
                        }
                    );

                // A separate block with one plain span, holding the closing line.
                textBlocks.Add(
                    new TextBlock()
                        {
                            Paragraphs =
                                new List<IParagraph>()
                                    {
                                        new Paragraph()
                                            {
                                                // No FontStyle is set on this span, so it keeps
                                                // whatever default Span has.
                                                Spans = new List<ISpan>()
                                                            {
                                                                new Span()
                                                                    {
                                                                        // Plain text with no style or color set.
                                                                        Text =
                                                                            "Thank you, good night."
                                                                    }
                                                            }
                                            }
                                    }
                        }
                    );

                // A new list on every read, like the other getters.
                return textBlocks;
            }
        }

        public IEnumerable<IViewNavigationLink> NavigationLinks
        {
            get {
                // Built fresh on each read; only Label is set on each Button.
                List<IViewNavigationLink> navLinks =
                    new List<IViewNavigationLink>();

                // Both links are Buttons, so the template draws both, in two columns.
                navLinks.Add(
                    new Button()
                        {
                            Label = "Do Something"
                        }
                    );
                // Added second, after "Do Something", so it comes later in the list the template
                // reads.
                navLinks.Add(
                    new Button()
                        {
                            Label = "Device Manager"
                        }
                    );

                // Two entries.
                return navLinks;
            }
        }

        /// <summary>
        /// Type.GetType with a name that carries no assembly part searches only the calling
        /// assembly and the core library, so the template class must live in the same assembly as
        /// this view or the getter returns null.
        /// </summary>
        public Type TemplateType
        {
            // Names the template type by its full name. Renaming or moving ActionItemTemplate
            // would make GetType return null.
            get { return Type.GetType("PelviMex.AddOns.Templates.ActionItem.ActionItemTemplate"); }
        }

        #endregion        
    }
}
