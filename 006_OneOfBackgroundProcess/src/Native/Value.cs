/*
 * Reads a tagged value laid out to match native memory. An int, a float and a string pointer share
 * the first bytes, and a type tag at offset 8 says which one holds data. Get returns that value
 * boxed.
 */
using System;
using System.Runtime.InteropServices;

namespace OneOf.BackgroundProcess.Native
{
    [StructLayout(LayoutKind.Explicit)]
    public struct Value
    {
        [FieldOffset(0)] private readonly int intValue;

        [FieldOffset(0)] private readonly float floatValue;

        [FieldOffset(0)] private readonly IntPtr ptr;

        /// <summary>
        /// Offset 8 leaves room for an 8-byte pointer before the tag.
        /// </summary>
        [FieldOffset(8)] private readonly Type type;

        private enum Type
        {
            Int,
            Float,
            Bool,
            Str
        }

        public object Get()
        {
            switch (type)
            {
                case Type.Int:
                    return intValue;
                case Type.Float:
                    return floatValue;
                case Type.Bool:
                    return intValue != 0;
                case Type.Str:
                    // Reads a null-terminated ANSI string from ptr.
                    return Marshal.PtrToStringAnsi(ptr);
                default:
                    throw new Exception("Value not valid");
            }
        }
    }
}
