namespace Rocket.Windows.Framework.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Represents a text box that allows only numeric input.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        #region Fields

        /// <summary>
        /// Message = PASTE.
        /// </summary>
        public const int WM_PASTE = 0x0302;
        /// <summary>
        /// Backing delegates for the custom add/remove accessors below; null means no subscribers.
        /// </summary>
        private EventHandler<KeyRejectedEventArgs> _KeyRejected;
        private EventHandler<PasteEventArgs> _PasteRejected;
        private string defaultText;
        /// <summary>
        /// The key of the last KeyDown, which KeyPress reports when it rejects that key's character.
        /// </summary>
        private Keys lastKeyDown;
        #endregion

        #region Events

        /// <summary>
        /// Triggered when a key not acceptable by the control is pressed.
        /// </summary>
        public event EventHandler<KeyRejectedEventArgs> KeyRejected
        {
            add
            {
                EventHandler<KeyRejectedEventArgs> handler;
                // Lock-free subscribe: build the combined delegate from the snapshot and publish
                // it only if no other thread changed the field meanwhile, otherwise retry with the
                // newer value.
                EventHandler<KeyRejectedEventArgs> currentHandler = this._KeyRejected;
                do
                {
                    handler = currentHandler;
                    EventHandler<KeyRejectedEventArgs> newHandler = (EventHandler<KeyRejectedEventArgs>)Delegate.Combine(handler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler<KeyRejectedEventArgs>>(ref this._KeyRejected, newHandler, handler);
                }
                while (currentHandler != handler);
            }
            remove
            {
                EventHandler<KeyRejectedEventArgs> handler;
                // Same retry loop as add; removing a handler that is not subscribed leaves the
                // list unchanged.
                EventHandler<KeyRejectedEventArgs> currentHandler = this._KeyRejected;
                do
                {
                    handler = currentHandler;
                    EventHandler<KeyRejectedEventArgs> newHandler = (EventHandler<KeyRejectedEventArgs>)Delegate.Remove(handler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler<KeyRejectedEventArgs>>(ref this._KeyRejected, newHandler, handler);
                }
                while (handler != currentHandler);
            }
        }

        /// <summary>
        /// Triggered when the content of the clipboard is not acceptable by the control.
        /// </summary>
        public event EventHandler<PasteEventArgs> PasteRejected
        {
            add
            {
                EventHandler<PasteEventArgs> handler;
                // Mirrors the KeyRejected accessors so concurrent subscriptions are never lost.
                EventHandler<PasteEventArgs> currentHandler = this._PasteRejected;
                do
                {
                    handler = currentHandler;
                    EventHandler<PasteEventArgs> newHandler = (EventHandler<PasteEventArgs>)Delegate.Combine(handler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler<PasteEventArgs>>(ref this._PasteRejected, newHandler, handler);
                }
                while (currentHandler != handler);
            }
            remove
            {
                EventHandler<PasteEventArgs> handler;
                EventHandler<PasteEventArgs> currentHandler = this._PasteRejected;
                do
                {

                    handler = currentHandler;
                    EventHandler<PasteEventArgs> newHandler = (EventHandler<PasteEventArgs>)Delegate.Remove(handler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler<PasteEventArgs>>(ref this._PasteRejected, newHandler, handler);
                }
                while (handler != currentHandler);
            }
        }
        #endregion

        #region Reasons to Reject

        /// <summary>
        /// Valid PasteReject Reasons.
        /// </summary>
        public enum PasteRejectReasons
        {
            /// <summary>
            /// Unknown is reported when reading the clipboard throws; Accepted is the only value
            /// that lets a paste through.
            /// </summary>
            Unknown = 0,
            NoData = 1,
            InvalidCharacter = 2,
            Accepted = 3
        }
        #endregion

        #region Event Arg Classes

        /// <summary>
        /// Event Arg class for the KeyRejected event.
        /// </summary>
        public class KeyRejectedEventArgs : EventArgs
        {
            private Keys m_Key;

            /// <summary>
            /// Gets the rejected key.
            /// </summary>
            /// <value>The rejected key.</value>
            public Keys Key
            {
                get { return m_Key; }

            }

            /// <summary>
            /// Initializes a new instance of the <see cref="KeyRejectedEventArgs"/> class.
            /// </summary>
            /// <param name="key">The key.</param>
            public KeyRejectedEventArgs(Keys key)
            {
                this.m_Key = key;
            }

            /// <summary>
            /// Return a string representation of the event
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return string.Format("Rejected Key: {0}", this.Key.ToString());
            }

        }

        /// <summary>
        /// Event Arg class for the PasteRejected event.
        /// </summary>
		public class PasteEventArgs : EventArgs
        {
            private string m_OriginalText;
            private string m_ClipboardText;
            private string m_TextResult;
            private PasteRejectReasons m_RejectReason;


            /// <summary>
            /// Gets the original text.
            /// </summary>
            /// <value>The original text.</value>
            public string OriginalText
            {
                get { return this.m_OriginalText; }
            }

            /// <summary>
            /// Gets the clipboard text.
            /// </summary>
            /// <value>The clipboard text.</value>
            public string ClipboardText
            {
                get { return this.m_ClipboardText; }
            }

            /// <summary>
            /// Gets the text result.
            /// </summary>
            /// <value>The text result.</value>
            public string TextResult
            {
                get { return this.m_TextResult; }
            }

            /// <summary>
            /// Gets the reject reason.
            /// </summary>
            /// <value>The reject reason.</value>
            public PasteRejectReasons RejectReason
            {
                get { return this.m_RejectReason; }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="PasteEventArgs"/> class.
            /// </summary>
            /// <param name="originalText">The original text.</param>
            /// <param name="clipboardText">The clipboard text.</param>
            /// <param name="textResult">The text result.</param>
            /// <param name="rejectReason">The reject reason.</param>
            public PasteEventArgs(string originalText, string clipboardText, string textResult, PasteRejectReasons rejectReason)
            {
                this.m_OriginalText = originalText;
                this.m_ClipboardText = clipboardText;
                this.m_TextResult = textResult;
                this.m_RejectReason = rejectReason;
            }

            /// <summary>
            /// return a string representation of the event.
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return string.Format("Rejected reason: {0}", this.RejectReason.ToString());
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// stores the text to display when Text property is null or empty. 
        /// </summary>
        /// <value>The default text.</value>
        public string DefaultText
        {
            get { return this.defaultText; }
            set
            {
                // Keep the old default so the text can be updated only if it still shows that
                // default, leaving user-entered values untouched.
                string tmpText = this.defaultText;

                if (this.defaultText != value)
                {
                    // Null or empty defaults are refused because OnLostFocus restores this value
                    // when the box is blank.
                    if (!string.IsNullOrEmpty(value))
                    {
                        this.defaultText = value;

                        if (this.Text == tmpText)
                            this.Text = this.defaultText;
                    }
                    else
                        throw new ArgumentOutOfRangeException("value", "The default text cannot be empty.");
                }
            }
        }

        /// <summary>
        /// gets or sets the value of the TextBox control
        /// </summary>
        /// <value></value>
		public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// gets or sets how text is aligned in a TextBox control
        /// </summary>
        /// <value></value>
		public new HorizontalAlignment TextAlign
        {
            get { return base.TextAlign; }
            set { base.TextAlign = value; }
        }

        private bool allowSpace = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="NumericTextBox"/> class.
        /// </summary>
        public NumericTextBox()
            : base()
        {
            // Right alignment and a starting value of "0" give the box a valid number before any
            // input.
            this.TextAlign = HorizontalAlignment.Right;
            this.defaultText = "0";
            this.Text = this.defaultText;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.GotFocus"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnGotFocus(EventArgs e)
        {
            // Selecting everything on focus lets typing replace the current value, e.g. the
            // default "0", instead of appending to it.
            this.SelectAll();

            base.OnGotFocus(e);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.KeyPress"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.KeyPressEventArgs"/> that contains the event data.</param>
		protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Base handlers run first; the checks below may still mark the key handled afterwards.
            base.OnKeyPress(e);

            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;

            string separatorSymbol = nfi.NumberDecimalSeparator;
            string groupSeparatorSymbol = nfi.NumberGroupSeparator;
            string negativeSymbol = nfi.NegativeSign;
            string charKey = e.KeyChar.ToString();

            // Digits always pass. Other characters pass only if they equal the current culture's
            // decimal separator, group separator or negative sign, or are backspace or the
            // characters of Ctrl+C, Ctrl+V and Ctrl+X, or a space when AllowSpace is set. Nothing checks their position or count, so "1-2.3.4" can be
            // typed.
            if (!char.IsDigit(e.KeyChar))
            {
                if (charKey.Equals(separatorSymbol) || charKey.Equals(groupSeparatorSymbol) || charKey.Equals(negativeSymbol))
                {
                    return;
                }
                // Character 8 is backspace, and 3, 22 and 24 come with Ctrl+C, Ctrl+V and Ctrl+X;
                // without this the user could not delete, copy, paste or cut characters.
                if (e.KeyChar == 8 || e.KeyChar == 3 || e.KeyChar == 22 || e.KeyChar == 24)
                {
                    return;
                }
                if (this.allowSpace && e.KeyChar == ' ')
                {
                    return;
                }
                // Marking the key handled stops the text box inserting it; KeyRejected reports it.
                e.Handled = true;
                OnKeyRejected(new KeyRejectedEventArgs(this.lastKeyDown));
            }

        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.KeyDown"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.KeyEventArgs"/> that contains the event data.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            this.lastKeyDown = e.KeyCode;
            base.OnKeyDown(e);

            // Mono's text box pastes on the paste keys itself and never gets WM_PASTE, so the
            // paste is checked here too and the key is suppressed; an accepted paste inserts the
            // text it checked, so the clipboard is read once.
            if (e.KeyData == (Keys.Control | Keys.V) || e.KeyData == (Keys.Shift | Keys.Insert))
            {
                PasteEventArgs pasteValidation = CheckPasteValid();
                e.SuppressKeyPress = true;
                if (pasteValidation.RejectReason != PasteRejectReasons.Accepted)
                    OnPasteRejected(pasteValidation);
                else
                    this.Paste(pasteValidation.ClipboardText);
            }
        }

        /// <summary>
        /// gets the value of the TextBox control as a integer
        /// </summary>
        public int IntValue
        {
            get
            {
                // Throws FormatException on text such as "1.5", "-" or an empty string, and
                // OverflowException for values outside the int range.
                return int.Parse(this.Text);
            }
        }

        /// <summary>
        /// gets the value of the TextBox control as a decimal
        /// </summary>
        public decimal DecimalValue
        {
            get
            {
                // Parses using the current culture, so the group and decimal separators accepted
                // while typing are read the same way here.
                return decimal.Parse(this.Text);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [allow space].
        /// </summary>
        /// <value><c>true</c> if [allow space]; otherwise, <c>false</c>.</value>
        public bool AllowSpace
        {
            get { return this.allowSpace; }
            set { this.allowSpace = value; }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.LostFocus"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLostFocus(EventArgs e)
        {
            // Control is blank, set to default value
            if (string.IsNullOrEmpty(this.Text))
                this.Text = this.defaultText;

            // Default is restored before base handling so LostFocus subscribers already see a
            // non-empty value.
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Overrides the WndProc method to provide message prefiltering for clipboard input.
        /// </summary>
        /// <param name="m">The generated <see cref="T:System.Windows.Forms.Message"/>.</param>
        protected override void WndProc(ref Message m)
        {
            // Pastes bypass KeyPress, so on Windows they are intercepted here at the window
            // message level.
            if (m.Msg == WM_PASTE)
            {
                PasteEventArgs pasteValidation = CheckPasteValid();
                if (pasteValidation.RejectReason != PasteRejectReasons.Accepted)
                {
                    // Returning without calling base keeps the text unchanged; PasteRejected then
                    // reports why.
                    m.Result = IntPtr.Zero;
                    OnPasteRejected(pasteValidation);
                    return;
                }
            }
            base.WndProc(ref m);
        }
        #endregion

        #region Helper Methods

        /// <summary>
        /// Validate that the user is not tryin to enter a invalid string.
        /// </summary>
        /// <returns></returns>
        private PasteEventArgs CheckPasteValid()
        {
            PasteRejectReasons reason = PasteRejectReasons.Accepted;
            // Captured before validation so handlers receive the text as it was before the paste.
            string originalText = this.Text;
            string clipboardText = String.Empty;
            string resultText = String.Empty;

            try
            {
                // Clipboard access can throw, for example when the clipboard is held by another
                // process, which the catch below turns into Unknown.
                clipboardText = Clipboard.GetText(TextDataFormat.Text);
                if (clipboardText.Length > 0)
                {
                    // Simulates the paste by replacing the selection with the clipboard text, e.g.
                    // "1234" with "23" selected and "9" pasted gives "194". Only computed for the
                    // event data, never applied.
                    resultText = this.Text.Remove(this.SelectionStart, this.SelectionLength).Insert(this.SelectionStart, clipboardText);

                    foreach (char c in clipboardText)
                    {
                        // Pasted text must be digits only. Unlike typing, separators and the
                        // negative sign are refused, so "-5" or "1.5" cannot be pasted.
                        if (!(char.IsDigit(c)))
                        {
                            reason = PasteRejectReasons.InvalidCharacter;
                            break;
                        }
                    }
                }
                else
                    reason = PasteRejectReasons.NoData;
            }
            catch
            {
                reason = PasteRejectReasons.Unknown;
            }
            return new PasteEventArgs(originalText, clipboardText, resultText, reason);
        }
        #endregion

        #region Event Helper Methods
        /// <summary>
        /// Raises the <see cref="KeyRejected"/> event.
        /// </summary>
        /// <param name="e">The <see cref="KeyRejectedEventArgs"/> instance containing the event data.</param>
		protected virtual void OnKeyRejected(KeyRejectedEventArgs e)
        {
            // Copying the field to a local means a concurrent unsubscribe cannot null it between
            // the check and the call.
            EventHandler<KeyRejectedEventArgs> handler = this._KeyRejected;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises the <see cref="PasteRejected"/> event.
        /// </summary>
        /// <param name="e">The <see cref="PasteEventArgs"/> instance containing the event data.</param>
		protected virtual void OnPasteRejected(PasteEventArgs e)
        {
            EventHandler<PasteEventArgs> handler = this._PasteRejected;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion
    }
}
