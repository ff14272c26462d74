/*
 * Declares a second payment contract with the same connect, purchase and consume calls, plus an
 * explicit disconnect.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Models;

namespace Dratador.AncientDomination.Services
{
    public interface IMyketPaymentService
    {
        // 1. اتصال
        Task<bool> ConnectAsync();

        // 2. خرید
        Task<PurchaseResult> PurchaseItemAsync(string productId);

        // 3. مصرف
        Task<bool> ConsumeItemAsync(string purchaseToken);

        Task DisconnectAsync();
    }
}
