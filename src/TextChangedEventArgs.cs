using System;

namespace Ralnetec.ZALBEVIO {
    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

    public class TextChangedEventArgs : EventArgs {

        protected string _text;

        public TextChangedEventArgs(string text) {
            _text = text;
        }

        /// <summary>
        /// The new text; null when there is none.
        /// </summary>
        public string Text {
            get { return _text; }
        }
    }
}
