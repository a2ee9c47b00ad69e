/*
 * Event arguments that hold one Value, the same type the ScriptSuccess callback delivers as a
 * result.
 */
using System;

namespace OneOf.BackgroundProcess.Native
{
    public class ScriptSucceededArgs : EventArgs
    {
        public Value Result { get; set; }
    }
}
