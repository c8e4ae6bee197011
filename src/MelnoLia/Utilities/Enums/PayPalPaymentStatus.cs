/*
 * PayPal payment status values numbered 0 to 11; each Description holds the status text, which is
 * not always the member name.
 */
using System.ComponentModel;

namespace MelnoLia.Utilities.Enums;

internal enum PayPalPaymentStatus
{
    /// <summary>
    /// The text keeps an underscore, "Canceled_Reversal", while the member name has none.
    /// </summary>
    [Description("Canceled_Reversal")]
    CanceledReversal = 0,
    
    [Description("Completed")]
    Completed = 1,

    [Description("Created")]
    Created = 2,

    [Description("Denied")]
    Denied = 3,

    [Description("Expired")]
    Expired = 4,

    [Description("Failed")]
    Failed = 5,

    [Description("Pending")]
    Pending = 6,

    [Description("Refunded")]
    Refunded = 7,

    [Description("Reversed")]
    Reversed = 8,

    [Description("Processed")]
    Processed = 9,

    [Description("Voided")]
    Voided = 10,

    /// <summary>
    /// Unlike the capitalized texts above, this one is lowercase "other", so a case-sensitive match
    /// must use that spelling.
    /// </summary>
    [Description("other")]
    Other = 11
    
}
