/*
 * Declares an in-app payment contract: connect, buy a product by id, and consume a purchase by its
 * token.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Models;
using System.Threading.Tasks.Sources;

namespace Dratador.AncientDomination.Services
{
    public interface IBazaarPaymentService
    {
        Task<bool> ConnectAsync();
        Task<PurchaseResult> PurchaseItemAsync(string productId);
        Task<bool> ConsumeItemAsync(string purchaseToken);
    }
}
