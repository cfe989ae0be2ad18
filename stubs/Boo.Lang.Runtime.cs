// Stand-in for the Boo.Lang.Runtime namespace that some scripts import and none calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices { }
}
