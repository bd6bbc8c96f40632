/*
 * Keeps one GTIN per marked product of an order in its packed-drinks data. SetGtinForItem records a
 * chosen GTIN for a product; EnsureGtinsAreFilled, when common marking is on, resolves a GTIN for each
 * product of the order, preferring the stored ones, and saves the data when it changes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AlcoholMarking.Models;
using AlcoholMarking.Repositories.AlcoholMarkingPlugin;
using AlcoholMarking.Repositories.PackedDrinks;
using AlcoholMarking.Services.InternalCommonMarking;
using Resto.Front.Api;
using Resto.Front.Api.Data.Orders;

namespace AlcoholMarking.Services.CommonMarking;

internal class CommonMarkingService : ICommonMarkingService
{
    private readonly IAlcoholMarkingPluginRepository _pluginRepository;
    private readonly IPackedDrinksRepository _packedDrinksRepository;
    private readonly IOperationService _operationService;

    public CommonMarkingService(
        IAlcoholMarkingPluginRepository pluginRepository,
        IPackedDrinksRepository packedDrinksRepository,
        IOperationService operationService)
    {
        _pluginRepository = pluginRepository;
        _packedDrinksRepository = packedDrinksRepository;
        _operationService = operationService;
    }

    public void SetGtinForItem(Guid orderId, Guid itemId, string gtin)
    {
        var data = _packedDrinksRepository.GetData(orderId);
        data.Items.RemoveWhere(x => x.ProductId == itemId);
        data.Items.Add(new AlcoholMarkingPluginDataItem(itemId) { Gtin = gtin });
        _packedDrinksRepository.SaveData(data, orderId);
    }

    public Task EnsureGtinsAreFilled(Guid orderId)
    {
        if (!_pluginRepository.GetAlcoholMarkingPluginConfig().IsUseCommonMark)
            return Task.CompletedTask;
        var storedData = _packedDrinksRepository.GetData(orderId);
        var preferredGtins = storedData.Items.ToDictionary(x => x.ProductId, x => (string?)x.Gtin);
        var newData = AlcoholMarkingPluginData.Empty;
        foreach (var item in _operationService.GetOrderById(orderId).Items.OfType<IOrderProductItem>()
                     .Where(x => !x.Deleted))
            InternalMarkingGtinResolver.AddResolvedGtin(item.Product, preferredGtins, newData);
        if (!newData.Equals(storedData))
            _packedDrinksRepository.SaveData(newData, orderId);
        return Task.CompletedTask;
    }
}
