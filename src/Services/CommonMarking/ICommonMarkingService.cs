/*
 * Keeps one GTIN per marked product of an order.
 */
using System;
using System.Threading.Tasks;

namespace AlcoholMarking.Services.CommonMarking;

internal interface ICommonMarkingService
{
    void SetGtinForItem(Guid orderId, Guid itemId, string gtin);

    Task EnsureGtinsAreFilled(Guid orderId);
}
