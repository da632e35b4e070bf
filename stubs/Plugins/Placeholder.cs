// Stand-ins for third-party Unity plug-ins (assembly Plugins).
namespace Plugins
{
}
