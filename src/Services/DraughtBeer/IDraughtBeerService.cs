/*
 * Records an order's draught-beer pours before it is billed.
 */
using System;
using Resto.Front.Api;

namespace AlcoholMarking.Services.DraughtBeer;

internal interface IDraughtBeerService
{
    /// <summary>
    /// Builds and saves the order's draught-beer record once, when draught beer is enabled.
    /// </summary>
    /// <exception cref="OperationCanceledException">A beer item has no keg tap or more than one.</exception>
    void FillDraughtBeerData(Guid orderId, IOperationService operationService);
}
