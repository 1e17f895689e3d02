/*
 * Holds one process-wide device version byte, 2 until set elsewhere.
 */
namespace Lay_out
{
    static class DeviceVersion
    {
        private static byte _DivVersion = 2;

        public static byte DivVersion
        {
            get { return _DivVersion; }
            set { _DivVersion = value; }
        }
    }
}
