/*
 * Gives per-order read and write access to packed-drinks marking data through
 * ExternalDataRepository, under the key set below.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using AlcoholMarking.Models;
using Resto.Front.Api;

namespace AlcoholMarking.Repositories.PackedDrinks;

[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
internal class PackedDrinksRepository : ExternalDataRepository<AlcoholMarkingPluginData>, IPackedDrinksRepository
{
    public PackedDrinksRepository(IOperationService operationService) : base(operationService)
    {
    }

    /// <summary>
    /// This key keeps the data apart from the packed-beer repository, which stores the same data
    /// type under another key.
    /// </summary>
    protected override string ExternalDataKey => "CommonMarkAlcoholMarkingPlugin";

    public AlcoholMarkingPluginData GetData(Guid orderId) => Get(orderId, AlcoholMarkingPluginData.Empty);

    public void SaveData(AlcoholMarkingPluginData data, Guid orderId) => Save(data, orderId);
}
