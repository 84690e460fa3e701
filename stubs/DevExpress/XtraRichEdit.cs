// Stand-in for the DevExpress WinForms suite (see Utils.cs): a rich text box with the part of the
// rich-edit document API the program calls (insert and append text, format a range).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { Simple }

    public enum DocumentLayoutUnit { Pixel }

    public enum RichEditScrollbarVisibility { Visible, Hidden }

    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            Document = new Document(this);
            ActiveView = new View(this);
            Views = new ViewCollection(this);
            Appearance = new TextAppearance(this);
            Options = new RichEditOptions(this);
            TextChanged += (s, e) => RtfTextChanged?.Invoke(this, EventArgs.Empty);
        }

        public Document Document { get; }
        public View ActiveView { get; }
        public ViewCollection Views { get; }
        public TextAppearance Appearance { get; }
        public RichEditOptions Options { get; }
        /// <summary>
        /// Stored only: it switches no view, unlike DevExpress, where setting ActiveViewType
        /// changes the displayed view; LayoutUnit and ShowCaretInReadOnly likewise only hold their
        /// value here.
        /// </summary>
        public RichEditViewType ActiveViewType { get; set; }
        public DocumentLayoutUnit LayoutUnit { get; set; }
        public bool ShowCaretInReadOnly { get; set; }

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? DevExpress.XtraEditors.Controls.BorderStyles.NoBorder : DevExpress.XtraEditors.Controls.BorderStyles.Simple; }
            set { base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public event EventHandler RtfTextChanged;

        /// <summary>The visible part of the text.</summary>
        public Rectangle ViewBounds { get { return ClientRectangle; } }

        /// <summary>Where the character at the position is drawn.</summary>
        public Rectangle GetBoundsFromPosition(DocumentPosition position)
        {
            if (TextLength == 0)
                return Rectangle.Empty;
            Point p = GetPositionFromCharIndex(Math.Min(position.ToInt(), TextLength - 1));
            return new Rectangle(p, new Size(1, Font.Height));
        }

        public class View
        {
            readonly Control _owner;
            internal View(Control owner) { _owner = owner; }
            public Color BackColor { get { return _owner.BackColor; } set { _owner.BackColor = value; } }
            public Padding Padding { get { return _owner.Padding; } set { _owner.Padding = value; } }
        }

        public class ViewCollection
        {
            internal ViewCollection(Control owner) { SimpleView = new View(owner); }
            public View SimpleView { get; }
        }

        public class TextAppearance
        {
            internal TextAppearance(Control owner) { Text = new AppearanceObject(owner); }
            public AppearanceObject Text { get; }
        }

        public class RichEditOptions
        {
            readonly RichTextBox _owner;
            internal RichEditOptions(RichTextBox owner) { _owner = owner; VerticalScrollbar = new ScrollbarOptions(owner); }
            public ScrollbarOptions VerticalScrollbar { get; }

            public class ScrollbarOptions
            {
                readonly RichTextBox _owner;
                internal ScrollbarOptions(RichTextBox owner) { _owner = owner; }

                public RichEditScrollbarVisibility Visibility
                {
                    get { return _owner.ScrollBars == RichTextBoxScrollBars.None ? RichEditScrollbarVisibility.Hidden : RichEditScrollbarVisibility.Visible; }
                    set { _owner.ScrollBars = value == RichEditScrollbarVisibility.Hidden ? RichTextBoxScrollBars.None : RichTextBoxScrollBars.Vertical; }
                }
            }
        }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public class DocumentPosition
    {
        readonly int _position;
        internal DocumentPosition(int position) { _position = position; }
        public int ToInt() { return _position; }
    }

    public class DocumentRange
    {
        internal DocumentRange(int start, int length) { Start = start; Length = length; }
        internal int Start { get; }
        internal int Length { get; }
    }

    /// <summary>Character formatting; a null property is left as it is.</summary>
    public class CharacterProperties
    {
        internal DocumentRange Range { get; set; }
        public float? FontSize { get; set; }
        public bool? Bold { get; set; }
        public Color? ForeColor { get; set; }
    }

    /// <summary>The text of a rich edit control, edited at positions.</summary>
    public class Document
    {
        readonly RichTextBox _box;

        internal Document(RichTextBox box)
        {
            _box = box;
        }

        /// <summary>
        /// A separate object that EndUpdateCharacters never reads and nothing applies to the box,
        /// unlike DevExpress, where setting the default character properties changes the formatting
        /// of text that has none of its own.
        /// </summary>
        public CharacterProperties DefaultCharacterProperties { get; } = new CharacterProperties();

        public DocumentPosition CaretPosition { get { return new DocumentPosition(_box.SelectionStart); } }

        public DocumentPosition CreatePosition(int position) { return new DocumentPosition(position); }

        public DocumentRange CreateRange(DocumentPosition start, int length) { return new DocumentRange(start.ToInt(), length); }

        public void InsertText(DocumentPosition position, string text)
        {
            _box.Select(position.ToInt(), 0);
            _box.SelectedText = text;
        }

        public void AppendText(string text)
        {
            _box.AppendText(text);
        }

        public CharacterProperties BeginUpdateCharacters(DocumentRange range)
        {
            return new CharacterProperties { Range = range };
        }

        public void EndUpdateCharacters(CharacterProperties properties)
        {
            int caret = _box.SelectionStart;
            _box.Select(properties.Range.Start, properties.Range.Length);
            Font font = _box.SelectionFont ?? _box.Font;
            // Bold set to false gives Regular, so italic or underline is dropped as well, unlike
            // DevExpress, which clears only bold; with Bold left null the range's existing style
            // is kept.
            _box.SelectionFont = new Font(font.FontFamily, properties.FontSize ?? font.Size,
                properties.Bold == null ? font.Style : properties.Bold.Value ? FontStyle.Bold : FontStyle.Regular);
            if (properties.ForeColor != null)
                _box.SelectionColor = properties.ForeColor.Value.IsEmpty ? _box.ForeColor : properties.ForeColor.Value;
            _box.Select(caret, 0);
        }
    }
}
