/*
 * Builds a one-line diagnostic tag naming the calling object's type, the calling method read from
 * the stack, and the last twelve hex digits of a Guid.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace OneOf.Helpers
{
    public static class LogDebugHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMethodInfo(object callerObject, Guid guid)
        {
            StackTrace st = new StackTrace();
            StackFrame sf = st.GetFrame(1);

            return "MethodInfo<Object: " + callerObject.GetType().Name + ", Method: " + sf.GetMethod().Name + ", Guid: '" + guid.ToString().Substring(24) + "'>";
        }

    }
}
