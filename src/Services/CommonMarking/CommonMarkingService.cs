/*
 * Implements ICommonMarkingService with no effect: setting a GTIN does nothing, and the fill check
 * completes at once.
 */
using System;
using System.Threading.Tasks;

namespace AlcoholMarking.Services.CommonMarking;

internal class CommonMarkingService : ICommonMarkingService
{
    public void SetGtinForItem(Guid orderId, Guid itemId, string gtin)
    {
    }

    public Task EnsureGtinsAreFilled(Guid orderId) => Task.CompletedTask;
}
