// Stand-in for the host program's Windows helper: keeping Windows from sleeping has nothing to do here.
namespace TZXMCBussinessLibrary.Common
{
    public static class WindowsControlUtil
    {
        public static void WinSleepCtr() { }
    }
}
