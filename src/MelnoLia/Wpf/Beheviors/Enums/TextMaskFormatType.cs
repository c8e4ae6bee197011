/*
 * Four mask format choices with implicit values 0 to 3 in the declared order.
 */
namespace MelnoLia.Wpf.Beheviors.Enums;

internal enum TextMaskFormatType
{
    ExcludePromptAndLiterals,
    IncludePrompt,
    IncludeLiterals,
    IncludePromptAndLiterals
}
