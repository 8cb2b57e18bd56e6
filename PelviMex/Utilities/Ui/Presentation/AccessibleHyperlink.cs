namespace PelviMex.Utilities.Ui.Presentation
{
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Documents;

    /// <summary>
    /// A custom accessible hyperlink
    /// </summary>
    public class AccessibleHyperlink : Hyperlink
    {
        /// <summary>
        /// Dependency property for high contrast
        /// </summary>
        public static readonly DependencyProperty IsHighContrastProperty =
            DependencyProperty.Register("IsHighContrast", typeof(bool), typeof(AccessibleHyperlink), new UIPropertyMetadata(true));

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessibleHyperlink"/> class.
        /// </summary>
        /// <param name="start">
        /// The start.
        /// </param>
        /// <param name="end">
        /// The end.
        /// </param>
        public AccessibleHyperlink(TextPointer start, TextPointer end)
            : base(start, end)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessibleHyperlink"/> class.
        /// </summary>
        /// <param name="childInline">
        /// The child inline.
        /// </param>
        public AccessibleHyperlink(Inline childInline)
            : base(childInline)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessibleHyperlink"/> class.
        /// </summary>
        public AccessibleHyperlink()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the element should show in high contrast
        /// </summary>
        public bool IsHighContrast
        {
            // The IsHighContrast property defaults to true, so links are high contrast unless a
            // style or binding sets it false.
            get { return (bool)this.GetValue(IsHighContrastProperty); }
            set { this.SetValue(IsHighContrastProperty, value); }
        }

        /// <summary>
        /// Gets or sets the overridden content for accessible content
        /// </summary>
        public string OverriddenContent { get; set; }

        /// <summary>
        /// Creates a new accessible automation peer for this object
        /// </summary>
        /// <returns>A new instance of the class <see cref="AccessibleHyperlinkAutomationPeer"/>.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // A custom peer is needed because the stock hyperlink peer has no way to report
            // OverriddenContent.
            return new AccessibleHyperlinkAutomationPeer(this);
        }

        /// <summary>
        /// A peer which supports accessibility
        /// </summary>
        private class AccessibleHyperlinkAutomationPeer : HyperlinkAutomationPeer
        {
            /// <summary>
            /// The instance of the <see cref="AccessibleHyperlink"/> that created this automation peer
            /// </summary>
            private AccessibleHyperlink owner;

            /// <summary>
            /// Initializes a new instance of the <see cref="AccessibleHyperlinkAutomationPeer"/> class.
            /// </summary>
            /// <param name="owner">
            /// The instance of the <see cref="AccessibleHyperlink"/> which created this automation peer
            /// </param>
            public AccessibleHyperlinkAutomationPeer(AccessibleHyperlink owner)
                : base(owner)
            {
                // Kept so the name lookup reads OverriddenContent at the time it is asked for, not
                // when the peer is created.
                this.owner = owner;
            }

            /// <summary>
            /// Gets this element's name
            /// </summary>
            /// <returns>The name of this element</returns>
            protected override string GetNameCore()
            {
                // A null or empty override falls back to the name the base peer derives, so
                // setting an empty string cannot blank out the link name.
                if (!string.IsNullOrEmpty(this.owner.OverriddenContent))
                {
                    return this.owner.OverriddenContent;
                }

                return base.GetNameCore();
            }
        }
    }
}
