#region NameSpaces
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Runtime.CompilerServices;
#endregion

namespace PrintManager.HelperClasses
{
    /// <summary>
    /// Attached to a Grid, this resizes every TextBlock inside it so the text fits the grid's
    /// width.
    /// </summary>
    public class ScaleFontBehavior : Behavior<Grid>
    {
        #region "Properties"
        /// <summary>
        /// The defaults are 20 for the maximum and 0 for the minimum.
        /// </summary>
        public static readonly DependencyProperty MaxFontSizeProperty = DependencyProperty.Register
        (
            nameof(MaxFontSize), typeof(double), typeof(ScaleFontBehavior), new PropertyMetadata(20.0)
        );

        public static readonly DependencyProperty MinFontSizeProperty = DependencyProperty.Register
        (
            nameof(MinFontSize), typeof(double), typeof(ScaleFontBehavior), new PropertyMetadata(0.0)
        );

        public double MaxFontSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (double)GetValue(MaxFontSizeProperty);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SetValue(MaxFontSizeProperty, value);
        }

        public double MinFontSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => (double)GetValue(MinFontSizeProperty);
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => SetValue(MinFontSizeProperty, value);
        }
        #endregion

        #region "Private Methods"
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AssociatedObjectLoaded(object sender, RoutedEventArgs e)
        {
            CalculateFontSize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnAttached()
        {
            // Loaded sizes the text on first layout, and SizeChanged sizes it again whenever the
            // grid is resized.
            AssociatedObject.Loaded += AssociatedObjectLoaded;
            AssociatedObject.SizeChanged += AssociatedObject_SizeChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AssociatedObject_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            CalculateFontSize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AssociatedObject_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            CalculateFontSize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnDetaching()
        {
            // Both handlers are removed so the grid holds no reference to the behavior after
            // detaching.
            AssociatedObject.Loaded -= AssociatedObjectLoaded;
            AssociatedObject.SizeChanged -= AssociatedObject_SizeChanged;
        }

        /// <summary>
        /// Change the font size of all the associated object's children's TextBlocks to the 
        /// maximum font size where they don't wrap within the associated object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateFontSize()
        {
            // Any exception is swallowed, and TextBlocks not yet reached keep their previous size.
            try
            {
                var columns = from c
                          in VisualHelper.FindVisualChildren<TextBlock>(AssociatedObject)
                              select c;

                foreach (var column in columns)
                {
                    // Each block starts again from MaxFontSize, so its text can grow back after
                    // the grid widens.
                    var fontSize = MaxFontSize;

                    // This first check measures at MaxFontSize. If the text fits, the
                    // block is set to MaxFontSize.
                    if (this.MeasureText(column, fontSize).Width > this.AssociatedObject.ActualWidth)
                    {
                        //Fazemos um loop até ele parar de retornar true que é o que calcula se o texto esta a ser mostrado em varias linhas.
                        while (fontSize >= 0 && MeasureText(column, fontSize).Width > AssociatedObject.ActualWidth)
                        {
                            // Steps down 1 point at a time. With Max 20 and text fitting at 16,
                            // the loop stops at 16 and the step below gives 15. If nothing fits,
                            // the loop stops at -1 and the result is -2.
                            fontSize--;
                        }
                        //Quando ja passou no loop da um decréscimo para que o texto seja horquilhado.
                        fontSize--;
                    }

                    // The minimum wins over fitting, so at MinFontSize the text can still be wider
                    // than the grid.
                    if (fontSize < MinFontSize)
                        fontSize = MinFontSize;

                    column.FontSize = fontSize;
                    // The tooltip shows the text and the size that was chosen.
                    column.ToolTip = column.Text + " | FontSize: " + fontSize.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A fontSize of 0 or less measures at the block's own FontSize, so a loop value of 0
        /// measures at the current size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Size MeasureText(TextBlock tb, double fontSize = 0.0)
        {
            ///The fontSize parameter is to allow us to use a different value from the actual fontSize of the control for measurement purposes.

            var formattedText = new FormattedText
            (
                tb.Text, System.Threading.Thread.CurrentThread.CurrentCulture, System.Windows.FlowDirection.LeftToRight,
                new Typeface(tb.FontFamily, tb.FontStyle, tb.FontWeight, tb.FontStretch), fontSize > 0 ? fontSize : tb.FontSize, tb.Foreground
            );

            // Callers use only the width.
            return new Size(formattedText.Width, formattedText.Height);
        }
        #endregion
    }
}
