/*
 * Message event data that also tells whether a restart is needed after finishing.
 */
namespace IxtaTia.Models
{
    public class FinishMessageEventArgs : MessageEventArgs
    {
        public FinishMessageEventArgs(string message, bool restartRequired) : base(message)
        {
            RestartRequired = restartRequired;
        }

        public bool RestartRequired { get; private set; }
    }
}
