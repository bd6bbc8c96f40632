/*
 * Keeps an order's draught-beer record as JSON in the order's external data, through
 * ExternalDataRepository, and reads the keg taps from the other plugin through external operations.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using AlcoholMarking.Extensions;
using AlcoholMarking.Models;
using Resto.Front.Api;

namespace AlcoholMarking.Repositories.DraughtBeer;

[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
internal class DraughtBeerRepository : ExternalDataRepository<DraughtBeerExternalData>, IDraughtBeerRepository
{
    private readonly IOperationService _operationService;

    public DraughtBeerRepository(IOperationService operationService) : base(operationService) =>
        _operationService = operationService;

    protected override string ExternalDataKey => "DraughtBeerAlcoholMarkingPlugin";

    /// <summary>
    /// An empty Items list makes DraughtBeerService treat the order as not yet filled.
    /// </summary>
    public DraughtBeerExternalData GetDraughtBeerExternalData(Guid orderId) => Get(orderId, new(new()));

    public void SaveDraughtBeerExternalData(
        DraughtBeerExternalData beerData, Guid orderId, IOperationService localOperationService)
    {
        // Saved through a repository over the local operation service that the terminal hands over.
        new DraughtBeerRepository(localOperationService).Save(beerData, orderId);
    }

    public IReadOnlyList<TapKegEntityItem> GetAllKegTaps() =>
        _operationService.TryExecuteExternalOperation<IReadOnlyList<TapKegEntityItem>?>(
            "GetAllTapKegsJson", "GetAllKegTaps")
        ?? Array.Empty<TapKegEntityItem>();
}
