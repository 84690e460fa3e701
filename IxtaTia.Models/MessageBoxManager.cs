/*
 * Builds, at construction, a list of message boxes from up to eight numbered bootstrapper
 * variables, in index order. Each non-empty value becomes one entry, split into header and text.
 */
using System.Collections.Generic;
using System.Linq;

namespace IxtaTia.Models
{
    internal class MessageBoxManager
    {
        private const int MAX_MESSAGES = 8;
        private const char HEADER_SEPARATOR = '|';
        private const string VAR_PREFIX_PRE_INSTALL_MSG = "BOOTSTRAPPER_PRE_INSTALL_MSG_";

        private BootstrapperModel _bootstrapperModel;
        private List<MessageBoxData> _preMessages = new List<MessageBoxData>();

        public MessageBoxManager(BootstrapperModel bootstrapperModel)
        {
            _bootstrapperModel = bootstrapperModel;
            InitializePreMessages();
        }

        public IEnumerable<MessageBoxData> PreMessages
        {
            get { return _preMessages; }
        }

        private void InitializePreMessages()
        {
            // Keys run from BOOTSTRAPPER_PRE_INSTALL_MSG_0 to BOOTSTRAPPER_PRE_INSTALL_MSG_7; an
            // empty value is skipped, so later entries shift up.
            for (var i = 0; i < MAX_MESSAGES; i++)
            {
                string messageKey = VAR_PREFIX_PRE_INSTALL_MSG + i;
                var variable = _bootstrapperModel.VariablesStore.Get(messageKey);
                AddPreMessage(variable.Value);
            }
        }

        private void AddPreMessage(string formattedMessage)
        {
            if (!string.IsNullOrEmpty(formattedMessage))
            {
                var header = string.Empty;
                var text = string.Empty;
                // With a separator, the first token is the header and the second the text; tokens
                // after the second are dropped, so "Note|Close apps|now" gives header "Note" and
                // text "Close apps".
                if (formattedMessage.Contains(HEADER_SEPARATOR))
                {
                    // Message contains header in format '[Header]|[Message]'
                    var tokens = formattedMessage.Split(HEADER_SEPARATOR);
                    if (tokens.Length >= 2)
                    {
                        header = tokens[0];
                        text = tokens[1];
                    };
                }
                else
                {
                    // Without a separator the header stays empty.
                    text = formattedMessage;
                }
                _preMessages.Add(new MessageBoxData(header, text));
            }
        }
    }
}
