/*
 * Header and body text of one message box; both start empty before the constructor assigns them.
 */
namespace IxtaTia.Models
{
    internal class MessageBoxData
    {
        public string Header { get; set; } = string.Empty;

        public string Text { get; set; } = string.Empty;

        public MessageBoxData(string header, string text)
        {
            Header = header;
            Text = text;
        }
    }
}
