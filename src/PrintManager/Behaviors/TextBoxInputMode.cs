/*
 * Text box input modes: None is 0, DecimalInput is 1 and DigitInput is 2.
 */
namespace PrintManager.Behaviors;
    
    public enum TextBoxInputMode { None, DecimalInput, DigitInput }
