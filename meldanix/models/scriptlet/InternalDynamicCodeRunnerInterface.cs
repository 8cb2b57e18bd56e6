/*
 * Declares what a dynamic code runner needs from its host: task results or exceptions by id, the
 * next task, and its scriptlet.
 */
using PelviMex.AddOn;
namespace meldanix.models.scriptlet
{
    internal interface InternalDynamicCodeRunnerInterface
    {
        void SetResult(string id, string result);
        bool SetException(string id, string exceptionInfo);
        ComResultData GetNextTaskData();
        Scriptlet GetCodeRunnerScriptlet();
    }
}
