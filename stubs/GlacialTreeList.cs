// Stand-in for the Glacial UI components (GlacialComponents.Controls), which no package registry
// serves. The project names these namespaces only in using directives.
namespace GlacialComponents.Controls
{
}

namespace GlacialComponents.Controls.GlacialTreeList
{
}
