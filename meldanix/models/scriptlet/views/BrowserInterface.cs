namespace meldanix.models.scriptlet.views
{
    /// <summary>
    /// Size and display scaling a view reports to scriptlet scripts through ViewAttributes.
    /// </summary>
    public interface BrowserInterface
    {
        /// <summary>
        /// Width and height in pixels of the browser area.
        /// </summary>
        int Width { get; }
        int Height { get; }

        // Horizontal scaling factor on this display
        // to support the ppp adjustments in Win7
        double HDPIHorizontalScaling { get; }

        // Vertical scaling factor on this display
        // to support the ppp adjustments in Win7
        double HDPIVerticalScaling { get; }
    }
}
