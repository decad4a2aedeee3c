/*
 * Three parameterless void delegate types for an action, completion and timeout callbacks.
 */
namespace Alnoren.LIB.BaseCommon
{
        public delegate void ProcessToDoAction();
        public delegate void ProcessCompleteEventHandle();
        public delegate void ProcessTimeoutEventHandle();
}
