/*
 * The whole tree is built once, in the constructor, by recursion from the engine's root device,
 * and nothing rebuilds it later. Children is also used by CompleteSysinfoHTML, so both list a
 * device's children in the same order. Without a root device the tree stays empty.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using asapi;

namespace formsview.views.pages.sysinfo.treeview
{
    /// <summary>
    /// The engine's whole device tree, from its root device: a node per device, holding a node
    /// per property ("name: value", child properties under their parent) and then the device's
    /// child devices.
    /// </summary>
    public class DetailedSysinfoTreeControl : UserControl
    {
        private readonly TreeView tree_ = new TreeView();

        public DetailedSysinfoTreeControl()
        {
            tree_.Dock = DockStyle.Fill;
            Controls.Add( tree_ );
            Device root = asapicsharp.rootDevice();
            if ( root != null )
            {
                tree_.Nodes.Add( DeviceNode( root ) );
                // Expand opens only the root node, so its properties and child devices show while
                // deeper nodes stay collapsed.
                tree_.Nodes[0].Expand();
            }
        }

        private static TreeNode DeviceNode( Device device )
        {
            TreeNode node = new TreeNode( device.toString() );
            for ( DeviceProperty p = device.firstProperty( PropertyCategory.ALL() ); p != null; p = device.nextProperty() )
            {
                node.Nodes.Add( PropertyNode( p ) );
            }
            foreach ( Device child in Children( device ) )
            {
                node.Nodes.Add( DeviceNode( child ) );
            }
            return node;
        }

        private static TreeNode PropertyNode( DeviceProperty p )
        {
            TreeNode node = new TreeNode( p.localizedName() + ": " + p.value().toString() );
            // Child properties recurse to any depth, and a count of 0 adds none. The count is cast
            // to int to compare with the index.
            for ( int i = 0; i < (int)p.childPropertyCount(); i++ )
            {
                node.Nodes.Add( PropertyNode( p.childProperty( i ) ) );
            }
            return node;
        }

        internal static List<Device> Children( Device device )
        {
            List<Device> children = new List<Device>();
            // The full list is gathered before the caller recurses into any child, so this
            // device's firstChild/nextChild walk is finished first.
            for ( Device child = device.firstChild(); child != null; child = device.nextChild() )
            {
                children.Add( child );
            }
            return children;
        }
    }
}
