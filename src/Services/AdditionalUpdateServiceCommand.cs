/*
 * Immutable holder that pairs an asynchronous delegate with a name, an error message and an error
 * title. The constructor stores each argument as given, with no null checks.
 */
using System;
using System.Threading.Tasks;

namespace Configurer.CommonObjects.Services
{
    public class AdditionalUpdateServiceCommand
    {
        public AdditionalUpdateServiceCommand(Func<Task> command, string commandName, string errorMessage, string errorTitle)
        {
            Command = command;
            CommandName = commandName;
            ErrorMessage = errorMessage;
            ErrorTitle = errorTitle;
        }

        /// <summary>
        /// The delegate is not invoked in this class. Each caller that awaits it decides how to
        /// handle a failure.
        /// </summary>
        public Func<Task> Command { get; }
        public string CommandName { get; }
        public string ErrorMessage { get; }
        public string ErrorTitle { get; }
    }
}
