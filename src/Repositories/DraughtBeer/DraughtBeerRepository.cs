/*
 * Answers DraughtBeerService's reads with empty results, meaning no stored items for any order and
 * no keg taps, and saving has no effect.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using AlcoholMarking.Models;
using Resto.Front.Api;

namespace AlcoholMarking.Repositories.DraughtBeer;

[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
internal class DraughtBeerRepository : IDraughtBeerRepository
{
    /// <summary>
    /// An empty Items list makes DraughtBeerService treat the order as not yet filled.
    /// </summary>
    public DraughtBeerExternalData GetDraughtBeerExternalData(Guid orderId) => new(new());

    public void SaveDraughtBeerExternalData(
        DraughtBeerExternalData beerData, Guid orderId, IOperationService localOperationService)
    {
    }

    public IReadOnlyList<TapKegEntityItem> GetAllKegTaps() => Array.Empty<TapKegEntityItem>();
}
