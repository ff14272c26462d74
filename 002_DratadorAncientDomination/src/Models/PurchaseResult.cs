/*
 * Carries a purchase outcome: a success flag, the store's token, order id, raw data and signature,
 * or an error message.
 */
namespace Dratador.AncientDomination.Models;

public class PurchaseResult
{
    public bool IsSuccess { get; set; }
    public string? PurchaseToken { get; set; }
    public string? OrderId { get; set; }
    public string? PurchaseData { get; set; }
    public string? DataSignature { get; set; }
    public string? ErrorMessage { get; set; }
}
