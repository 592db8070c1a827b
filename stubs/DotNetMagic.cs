// Stand-in for the DotNetMagic UI library (Crownwood.DotNetMagic), which no package registry
// serves. Node is the tree entry the project's node classes derive from; here it is a plain
// WinForms TreeNode, so a TreeView shows them. The other namespaces are named only in using
// directives.
namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>
    /// Tree entry: Text, ImageIndex, SelectedImageIndex and Nodes come from TreeNode.
    /// </summary>
    public class Node : System.Windows.Forms.TreeNode
    {
    }
}

namespace Crownwood.DotNetMagic.Common
{
}

namespace Crownwood.DotNetMagic.Docking
{
}

namespace Crownwood.DotNetMagic.Forms
{
}
