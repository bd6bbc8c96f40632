/*
 * Stand-in for the terminal that loads the plugin, since its SDK is served by no registry: an
 * in-memory host that holds orders and their external data, runs the external operations that
 * another plugin registers by name, and bills orders.
 */
using System;
using System.Collections.Generic;
using Resto.Front.Api.Data.Orders;

namespace Resto.Front.Api;

public class FrontHost : IOperationService, INotificationService
{
    private readonly Dictionary<Guid, IOrder> _orders = new();
    private readonly Dictionary<(Guid, string), string> _externalData = new();
    private readonly Dictionary<string, Func<string?>> _externalOperations = new();

    public event Action<Guid, IOperationService>? BeforeOrderBill;

    public void AddOrder(IOrder order) => _orders[order.Id] = order;

    public void RegisterExternalOperation(string operationName, Func<string?> operation) =>
        _externalOperations[operationName] = operation;

    public IOrder GetOrderById(Guid orderId) => _orders[orderId];

    public string? GetOrderExternalData(Guid orderId, string key) => _externalData.GetValueOrDefault((orderId, key));

    public void SetOrderExternalData(Guid orderId, string key, string value) => _externalData[(orderId, key)] = value;

    public string? ExecuteExternalOperation(string operationName) =>
        _externalOperations.TryGetValue(operationName, out var operation)
            ? operation()
            : throw new InvalidOperationException($"No external operation {operationName}");

    /// <summary>Runs the before-bill subscribers; gives the message of a cancelled bill, else null.</summary>
    public string? Bill(Guid orderId)
    {
        try
        {
            BeforeOrderBill?.Invoke(orderId, this);
            return null;
        }
        catch (OperationCanceledException e)
        {
            return e.Message;
        }
    }
}
