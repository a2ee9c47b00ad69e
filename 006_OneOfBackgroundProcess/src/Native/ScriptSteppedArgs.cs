/*
 * Event arguments that hold one Value, the same type the ScriptStep callback delivers.
 */
using System;

namespace OneOf.BackgroundProcess.Native
{
    public class ScriptSteppedArgs : EventArgs
    {
        public Value StepId { get; set; }
    }
}
