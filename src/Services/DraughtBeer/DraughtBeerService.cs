/*
 * Builds the draught-beer record for an order and stores it once. FillDraughtBeerData runs three
 * nested steps: it stops unless the plugin config enables draught beer, then stops if the stored
 * data for the order already has items, and only then builds the record and saves it. Each order
 * item that is not deleted and maps to a beer menu item in use must match exactly one keg tap,
 * whose commodity mark is recorded with the poured volume.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using AlcoholMarking.Models;
using AlcoholMarking.Repositories.AlcoholMarkingPlugin;
using AlcoholMarking.Repositories.DraughtBeer;
using Resto.Front.Api;
using Resto.Front.Api.Data.Orders;

namespace AlcoholMarking.Services.DraughtBeer;

[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
internal class DraughtBeerService : IDraughtBeerService
{
    private readonly IAlcoholMarkingPluginRepository _pluginRepository;
    private readonly IDraughtBeerRepository _draughtBeerRepository;

    public DraughtBeerService(
        IAlcoholMarkingPluginRepository pluginRepository,
        IDraughtBeerRepository draughtBeerRepository)
    {
        _pluginRepository = pluginRepository;
        _draughtBeerRepository = draughtBeerRepository;
    }

    /// <inheritdoc />
    public void FillDraughtBeerData(Guid orderId, IOperationService operationService)
    {
        // CreateBeerExternalData runs only in the innermost callback, and an exception from
        // ToDraughtBeerItem stops the save for the whole order, so no partial record is written.
        EnsureDraughtBeerEnabled(() =>
            EnsureExternalDataIsNotFilled(orderId, () =>
                _draughtBeerRepository.SaveDraughtBeerExternalData(
                    CreateBeerExternalData(orderId, operationService), orderId, operationService)));
    }

    private void EnsureDraughtBeerEnabled(Action onEnabled)
    {
        var config = _pluginRepository.GetAlcoholMarkingPluginConfig();
        if (config.IsUseDraughtBeer)
            onEnabled.Invoke();
    }

    private void EnsureExternalDataIsNotFilled(Guid orderId, Action onNotFilled)
    {
        var dbData = _draughtBeerRepository.GetDraughtBeerExternalData(orderId);
        // Any existing item counts as filled, so a second call for the same order does not
        // overwrite the first record.
        var dataIsFilled = dbData.Items.Any();
        if (dataIsFilled)
            return;
        onNotFilled.Invoke();
    }

    private DraughtBeerExternalData CreateBeerExternalData(Guid orderId, IOperationService operationService)
    {
        var kegTaps = _draughtBeerRepository.GetAllKegTaps();
        var menuItems = _pluginRepository.GetAllMenuItemProductInfos();
        var order = operationService.GetOrderById(orderId);
        var draughtBeerItems = order.Items
            .OfType<IOrderProductItem>()
            .Where(x => !x.Deleted)
            .Where(x => menuItems.Any(
                i => i.MenuItemId == x.Product.Id && i is { AlcoholProductType: AlcoholProductType.Beer, IsUse: true }))
            .Select(x => ToDraughtBeerItem(x, menuItems, kegTaps))
            .ToList();

        return new DraughtBeerExternalData(draughtBeerItems);
    }

    /// <exception cref="OperationCanceledException">
    /// Не настроен кран для товара или найдено более одного крана, исключение показывается на терминале.
    /// </exception>
    private static DraughtBeerItem ToDraughtBeerItem(
        IOrderProductItem orderItem,
        IReadOnlyList<MenuItemProductInfoEntityItem> menuItems,
        IReadOnlyList<TapKegEntityItem> taps)
    {
        // First always finds an entry here, because the filter in CreateBeerExternalData passes
        // only items with a matching menu entry.
        var menuItem = menuItems.First(x => x.MenuItemId == orderItem.Product.Id);
        // Taps are matched on the menu item's RawProductId, not on the dish's own product id.
        var foundTaps = taps.Where(x => x.ProductId == menuItem.RawProductId).ToList();
        if (foundTaps.Count == 0)
            throw new OperationCanceledException($"Не найден кран для {orderItem.Product.Name}. " +
                                                 "Настройте кран на терминале");
        if (foundTaps.Count > 1)
            throw new OperationCanceledException($"Найдено более одного крана для {orderItem.Product.Name}. " +
                                                 "Выберите кран на терминале");
        // The amount is multiplied by the per-portion volume and rounded to three decimals with
        // halves away from zero, e.g. 1.5 × 0.333 = 0.4995 becomes 0.5.
        var orderItemVolume = Math.Round(orderItem.Amount * menuItem.Volume, 3, MidpointRounding.AwayFromZero);

        return new DraughtBeerItem(orderItem.Id, orderItem.Product.Id, foundTaps.Single().CommodityMark,
            orderItem.Amount, menuItem.Volume, orderItem.Size?.Id, orderItemVolume, 0, 0);
    }
}
