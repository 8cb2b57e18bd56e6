/*
 * Supplies a diagnostics action item that fills a view template with an image, one button and one
 * text block, but only when the hosting container is the expander type. For any other container it
 * adds nothing. Status is set to Pass on every call before the container type is checked. The
 * filled-in template data is then handed to the base class, which builds the body.
 */
using System.Collections.Generic;
using System.IO;
using PelviMex.AddOn;
using PelviMex.AddOns.Templates.ActionItem;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.AddOn.Adapter;

namespace PelviMex.AddOns.Categories.Diagnostics
{
    [LogicalCategories(typeof(LogicalCategory<DiagnosticsCategoryType>))]
    [Singleton]
    class TestADeviceAddOn : SingletonActionItemViewTemplateDataBase
    {
        public TestADeviceAddOn()
        {
            Priority = 2.4294652582343126;
            Label = "Test A Device";
            OmitFromLayout = false;
        }

        /// <summary>
        /// Nothing happens at load time; all setup happens when a body is requested.
        /// </summary>
        public override void OnAfterLoaded()
        {
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            Status = ActionItemStatus.Pass;

            // The container identifier is matched as an exact string, so only this one expander
            // type gets a body.
            switch (MissingInterfaceHandler.GetProcessUniqueId(viewContainer.ViewContainerType))
            {
                case "wpfview.views.CustomControls.Expander.AddOnExpanderContainerType":
                    TemplateType = typeof(ActionItemTemplate);
                    // The image path is built from the current working directory, so it depends on
                    // where the process was started.
                    ImagePaths = new List<string>
                    {
                        Directory.GetCurrentDirectory() +
                        "\\Images\\scriptlets\\backgrounds\\Firewall.png"
                    };
                    NavigationLinks = new List<IViewNavigationLink>
                    {
                        new Button
                        {
                            Label = "Test Devices"
                        }
                    };
                    Lists = new List<IParagraph[]>( );
                    Tables = new List<IParagraph[][]>( );
                    TextBlocks = new List<ITextBlock>
                    {
                        new TextBlock
                        {
                            Paragraphs = new List<IParagraph>
                            {
                                Paragraph.GetSimpleParagraph( "Test a device" )
                            }
                        }
                    };
                    break;
                default:
                    // Returning here skips the base call and leaves the container without a body.
                    return;
            }
            base.AddBodyToContainer( viewContainer );
        }
    }
}
