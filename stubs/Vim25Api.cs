// Stand-in for VMware's vSphere SDK (Vim25Api), which no package registry serves. DiskMonitor.cs
// only names the namespace in a using alias; nothing calls into it, so one empty type is all it needs.
namespace Vim25Api
{
    public class VimService
    {
    }
}
