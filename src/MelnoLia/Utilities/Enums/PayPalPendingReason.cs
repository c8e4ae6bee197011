/*
 * PayPal pending reasons numbered 0 to 11; each Description holds the lowercase reason text.
 * MultiCurrency uses a hyphen and RegulatoryReview an underscore, so no single rule turns member
 * names into these texts.
 */
using System.ComponentModel;

namespace MelnoLia.Utilities.Enums;

internal enum PayPalPendingReason
{
    [Description("address")]
    Address = 0,
    
    [Description("authorization")]
    Authorization = 1,

    [Description("echeck")]
    Echeck = 2,

    [Description("intl")]
    Intl = 3,

    [Description("multi-currency")]
    MultiCurrency = 4,

    [Description("order")]
    Order = 5,

    [Description("paymentreview")]
    PaymentReview = 6,

    [Description("regulatory_review")]
    RegulatoryReview = 7,

    [Description("unilateral")]
    Unilateral = 8,

    [Description("upgrade")]
    Upgrade = 9,

    [Description("verify")]
    Verify = 10,
    
    [Description("other")]
    Other = 11
}
