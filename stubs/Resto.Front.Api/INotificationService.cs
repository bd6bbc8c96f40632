/*
 * Stand-in for the terminal's plugin SDK, which no registry serves: the terminal's notification that
 * an order is about to be billed.
 */
using System;

namespace Resto.Front.Api;

public interface INotificationService
{
    /// <summary>
    /// Hands each subscriber the order id and the local operation service; a subscriber that throws
    /// OperationCanceledException cancels the bill, and the terminal shows its message.
    /// </summary>
    event Action<Guid, IOperationService>? BeforeOrderBill;
}
