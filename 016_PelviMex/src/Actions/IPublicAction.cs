/*
 * Extends IAction with its argument string and the last exit code it recorded.
 */
using System;

namespace PelviMex.Actions
{
    public interface IPublicAction : IAction
    {
        String GetExecuteArguments();
        MeldanixExitCode GetLastResult();
    }
}
