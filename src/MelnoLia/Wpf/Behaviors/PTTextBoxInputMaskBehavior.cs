/*
 * Behavior for a TextBox that registers four dependency properties in its static constructor:
 * InputMask, PromptChar, TextMaskFormat and OutputString. On attach it subscribes to the box's
 * Loaded, PreviewTextInput and PreviewKeyDown events and to the DataObject pasting event, routing
 * each to a private handler. A MaskedTextProvider is held in a private field that callers read and
 * replace through Provider.
 */
#region

using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using MelnoLia.Wpf.Beheviors.Enums;

#endregion



namespace MelnoLia.Wpf.Behaviors
{
    internal class PTTextBoxInputMaskBehavior : Behavior<TextBox>
    {
        // Fields
        public static readonly DependencyProperty InputMaskProperty;

        public static readonly DependencyProperty PromptCharProperty;

        public static readonly DependencyProperty TextMaskFormatProperty;

        public static readonly DependencyProperty OutputStringProperty;
        /// <summary>
        /// Only assigned through the Provider setter in this class.
        /// </summary>
        private MaskedTextProvider maskedTextProvider;

        // Methods
        static PTTextBoxInputMaskBehavior()
        {
            // Passing null metadata gives the property no change callback and the type's default
            // value, here null.
            InputMaskProperty = DependencyProperty.Register("InputMask", typeof (string),
                                                            typeof (PTTextBoxInputMaskBehavior),
                                                            null);

            // As a char property its default is the null character.
            PromptCharProperty = DependencyProperty.Register("PromptChar", typeof (char),
                                                             typeof (PTTextBoxInputMaskBehavior),
                                                             null);

            // Typed with the TextMaskFormatType enum from MelnoLia.Wpf.Beheviors.Enums.
            TextMaskFormatProperty = DependencyProperty.Register("TextMaskFormat", typeof(TextMaskFormatType),
                                                                  typeof(PTTextBoxInputMaskBehavior),
                                                                  null);

            // Registered like InputMask, as a string with null metadata.
            OutputStringProperty = DependencyProperty.Register("OutputString", typeof(string),
                                                            typeof(PTTextBoxInputMaskBehavior),
                                                            null);
        }

      
        private void associatedObjectOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
        }

        private void associatedObjectOnPreviewTextInput(object sender, TextCompositionEventArgs textCompositionEventArgs)
        {
           
        }

        private void associatedObjectOnPreviewKeyDown(object sender, KeyEventArgs keyEventArgs)
        {
           
        }

        private void pasting(object sender, DataObjectPastingEventArgs dataObjectPastingEventArgs)
        {
          

        }

        private void updateText()
        {
           
        }

        private bool treatSelectedText()
        {
            return true;
        }

        private void refreshText(int position)
        {
        }

        private void setText(string text)
        {

        }

        private int getNextCharacterPosition(int startPosition)
        {
            return 0;
        }

        /// <summary>
        /// Behavior&lt;TextBox&gt; already types AssociatedObject as TextBox, so these casts always
        /// succeed once attached.
        /// </summary>
        protected override void OnAttached()
        {
            ((TextBox)AssociatedObject).Loaded += associatedObjectOnLoaded;
            ((TextBox)AssociatedObject).PreviewTextInput += associatedObjectOnPreviewTextInput;
            ((TextBox)AssociatedObject).PreviewKeyDown += associatedObjectOnPreviewKeyDown;

            // The pasting handler is attached through DataObject because paste operations raise
            // DataObject.Pasting rather than PreviewTextInput, so pasted text would otherwise
            // bypass the text input handler.
            DataObject.AddPastingHandler(AssociatedObject, pasting);
        }

        protected override void OnDetaching()
        {
            
        }

        // Properties
        public string InputMask
        {
            get { return null; }
            set {  }
        }

        public char PromptChar
        {
            get { return '\0'; }
            set {  }
        }

        public TextMaskFormatType TextMaskFormat
        {
            get { return TextMaskFormatType.IncludePromptAndLiterals; }
            set {  }
        }

        public string OutputString
        {
            get { return null; }
            set {  }
        }

        /// <summary>
        /// Stores and returns the caller's provider instance itself; changes made through either
        /// reference affect the same object.
        /// </summary>
        public MaskedTextProvider Provider
        {
            get { return this.maskedTextProvider; }
            set { this.maskedTextProvider = value; }
        }
    }
}
