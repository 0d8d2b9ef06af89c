/*
 * Declares a sequentially laid out button record for native interop, together with two enums.
 * ThumbButtonMask marks which of the record's fields are filled in, and the ThumbButtonOptions
 * flags set the button's behaviour.
 */
using System;
using System.Runtime.InteropServices;

namespace 防盗编程器
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct ThumbButton
    {

        internal const int Clicked = 0x1800;

        [MarshalAs(UnmanagedType.U4)]
        internal ThumbButtonMask Mask;
        internal uint Id;
        internal uint Bitmap;
        internal IntPtr Icon;
        /// <summary>
        /// Tip is marshalled inline as a fixed buffer of 0x104 (260) characters, so longer text is
        /// cut to fit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 0x104)]
        internal string Tip;
        [MarshalAs(UnmanagedType.U4)]
        internal ThumbButtonOptions Flags;

    }
    internal enum ThumbButtonMask
    {
        Bitmap = 0x1,
        Icon = 0x2,
        Tooltip = 0x4,
        THB_FLAGS = 0x8
    }
    [Flags]
    internal enum ThumbButtonOptions
    {
        /// <summary>
        /// Enabled is zero, so it means no other flag is set rather than being a bit of its own.
        /// </summary>
        Enabled = 0x00000000,
        Disabled = 0x00000001,
        DismissOnClick = 0x00000002,
        NoBackground = 0x00000004,
        Hidden = 0x00000008,
        NonInteractive = 0x00000010
    }
}
