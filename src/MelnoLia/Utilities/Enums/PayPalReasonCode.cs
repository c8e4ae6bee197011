/*
 * PayPal reason codes numbered 0 to 14; each Description holds the lowercase code text, and Other
 * maps to "other".
 */
using System.ComponentModel;

namespace MelnoLia.Utilities.Enums;

internal enum PayPalReasonCode
{
    [Description("adjustment_reversal")]
    AdjustmentReversal = 0,
    
    [Description("admin_fraud_reversal")]
    AdminFraudReversal = 1,

    [Description("admin_reversal")]
    AdminReversal = 2,

    /// <summary>
    /// This text uses a hyphen, while every other multiword text here uses underscores, so no
    /// single rule builds the texts from member names. For example, BuyerComplaint gives
    /// "buyer-complaint" but AdminReversal gives "admin_reversal".
    /// </summary>
    [Description("buyer-complaint")]
    BuyerComplaint = 3,

    [Description("chargeback")]
    Chargeback = 4,

    [Description("chargeback_reimbursement")]
    ChargebackReimbursement = 5,

    [Description("chargeback_settlement")]
    ChargebackSettlement = 6,

    [Description("guarantee")]
    Guarantee = 7,

    [Description("refund")]
    Refund = 8,

    [Description("unauthorized_claim")]
    UnauthorizedClaim = 9,

    [Description("unauthorized_spoof")]
    UnauthorizedSpoof = 10,
    
    [Description("regulatory_block")]
    RegulatoryBlock = 11,
    
    [Description("regulatory_reject")]
    RegulatoryReject = 12,
    
    [Description("regulatory_review_exceeding_sla")]
    RegulatoryReviewExceedingSla = 13,
    
    [Description("other")]
    Other = 14,
    
}
