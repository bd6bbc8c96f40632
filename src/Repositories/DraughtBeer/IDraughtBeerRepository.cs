/*
 * Reads and saves an order's draught-beer record and reads the keg taps.
 */
using System;
using System.Collections.Generic;
using AlcoholMarking.Models;
using Resto.Front.Api;

namespace AlcoholMarking.Repositories.DraughtBeer;

internal interface IDraughtBeerRepository
{
    DraughtBeerExternalData GetDraughtBeerExternalData(Guid orderId);

    void SaveDraughtBeerExternalData(
        DraughtBeerExternalData beerData, Guid orderId, IOperationService localOperationService);

    IReadOnlyList<TapKegEntityItem> GetAllKegTaps();
}
