/*
 * Gives per-order read and write access to packed-beer marking data, stored as
 * AlcoholMarkingPluginData through ExternalDataRepository.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using AlcoholMarking.Models;
using Resto.Front.Api;

namespace AlcoholMarking.Repositories.PackedBeer;

[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
internal class PackedBeerRepository : ExternalDataRepository<AlcoholMarkingPluginData>, IPackedBeerRepository
{
    public PackedBeerRepository(IOperationService operationService) : base(operationService)
    {
    }

    protected override string ExternalDataKey => "PackedBeerAlcoholMarkingPlugin";

    public AlcoholMarkingPluginData GetData(Guid orderId)
    {
        // Empty builds a new set on every access, so each call gets its own default, and callers
        // never share one mutable set.
        return Get(orderId, AlcoholMarkingPluginData.Empty);
    }

    public void SaveData(AlcoholMarkingPluginData data, Guid orderId)
    {
        Save(data, orderId);
    }
}
