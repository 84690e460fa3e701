/*
 * Event data carrying a single message string, set once at construction.
 */
using System;

namespace IxtaTia.Models
{
    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
