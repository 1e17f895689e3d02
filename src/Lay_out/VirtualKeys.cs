/*
 * Windows virtual-key codes a bind can send, as fixed numbers. Members without a value take the
 * previous one plus one, so each run of digits, letters and function keys is numbered in sequence.
 */
namespace MyConstanted.Constanted
{
    /// <summary>
    /// Windows virtual-key codes of the keys a keyboard bind can send.
    /// </summary>
    public enum VirtualKeys
    {
        VK_BACK = 0x08,
        VK_TAB = 0x09,
        VK_RETURN = 0x0D,
        VK_ESCAPE = 0x1B,
        VK_SPACE = 0x20,
        VK_PRIOR = 0x21,
        VK_NEXT = 0x22,
        VK_END = 0x23,
        VK_HOME = 0x24,
        VK_LEFT = 0x25,
        VK_UP = 0x26,
        VK_RIGHT = 0x27,
        VK_DOWN = 0x28,
        VK_INSERT = 0x2D,
        VK_DELETE = 0x2E,
        /// <summary>
        /// VK_0 to VK_9 run from 0x30 to 0x39.
        /// </summary>
        VK_0 = 0x30, VK_1, VK_2, VK_3, VK_4, VK_5, VK_6, VK_7, VK_8, VK_9,
        /// <summary>
        /// VK_A to VK_Z run from 0x41 to 0x5A; xev reports VK_A as keysym 0x41.
        /// </summary>
        VK_A = 0x41, VK_B, VK_C, VK_D, VK_E, VK_F, VK_G, VK_H, VK_I, VK_J, VK_K, VK_L, VK_M,
        VK_N, VK_O, VK_P, VK_Q, VK_R, VK_S, VK_T, VK_U, VK_V, VK_W, VK_X, VK_Y, VK_Z,
        /// <summary>
        /// VK_F1 to VK_F12 run from 0x70 to 0x7B.
        /// </summary>
        VK_F1 = 0x70, VK_F2, VK_F3, VK_F4, VK_F5, VK_F6, VK_F7, VK_F8, VK_F9, VK_F10, VK_F11, VK_F12
    }
}
