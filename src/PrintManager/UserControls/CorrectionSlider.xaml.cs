/*
 * Backs a XAML user control whose label, drawing-brush image, integer value and value bounds are
 * dependency properties, so they can be bound, styled and animated. Each CLR property only
 * forwards to GetValue or SetValue.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PrintManager.UserControls
{
    /// <summary>
    /// Logika interakce pro CorrectionSlider.xaml
    /// </summary>
    public partial class CorrectionSlider : UserControl
    {
        public static readonly DependencyProperty TextProperty =
             DependencyProperty.Register("Text", typeof(string), typeof(CorrectionSlider),
             new FrameworkPropertyMetadata(string.Empty));

        public new static readonly DependencyProperty ImageSourceProperty =
             DependencyProperty.Register("ImageSource", typeof(DrawingBrush), typeof(CorrectionSlider),
             new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Defaults to 0, the middle of the default -100 to 100 range. No coercion or validation
        /// callback is registered, so values outside MinValue and MaxValue are stored as given.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
             DependencyProperty.Register("Value", typeof(int), typeof(CorrectionSlider),
             new FrameworkPropertyMetadata(0));

        public static readonly DependencyProperty MaxValueProperty =
             DependencyProperty.Register("MaxValue", typeof(int), typeof(CorrectionSlider),
             new FrameworkPropertyMetadata(100));

        public static readonly DependencyProperty MinValueProperty =
             DependencyProperty.Register("MinValue", typeof(int), typeof(CorrectionSlider),
             new FrameworkPropertyMetadata(-100));

        public CorrectionSlider()
        {
            // Loads the control's XAML markup; named elements are not available before this call.
            InitializeComponent();
        }

        #region CLR properties

        /// <summary>
        /// Bindings and XAML set these values through SetValue directly, bypassing the wrappers, so
        /// logic added to a setter here would not run for them.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public new DrawingBrush ImageSource
        {
            get { return (DrawingBrush)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        public int Value
        {
            get { return (int)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public int MaxValue
        {
            get { return (int)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        public int MinValue
        {
            get { return (int)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }
        #endregion
    }
}
