/*
 * Stand-in for the terminal's plugin SDK, which no registry serves: the terminal's operations that
 * the plugin calls, namely reading orders, per-order external data and other plugins' operations.
 */
using System;
using Resto.Front.Api.Data.Orders;

namespace Resto.Front.Api;

public interface IOperationService
{
    IOrder GetOrderById(Guid orderId);

    /// <summary>The value stored for the order under the key, or null when there is none.</summary>
    string? GetOrderExternalData(Guid orderId, string key);

    void SetOrderExternalData(Guid orderId, string key, string value);

    /// <summary>Calls another plugin's external operation by name and gives its answer.</summary>
    string? ExecuteExternalOperation(string operationName);
}
