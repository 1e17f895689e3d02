/*
 * Blocks the calling thread for timeout milliseconds through Thread.Sleep.
 */
using System.Threading;
using System.Windows.Forms;

namespace Footswitch
{
    static class FindClassDelay
    {
        public static void Delays(int timeout)
        {
            Thread.Sleep(timeout);
        }
    }
}
