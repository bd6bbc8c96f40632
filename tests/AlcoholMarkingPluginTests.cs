/*
 * Billing orders through the plugin's start class on the host stand-in.
 */
using System;
using System.Linq;
using System.Text.Json;
using AlcoholMarking.Models;
using AlcoholMarking.Repositories.DraughtBeer;
using AlcoholMarking.Repositories.PackedDrinks;
using Resto.Front.Api;
using Resto.Front.Api.Data.Assortment;
using Resto.Front.Api.Data.Orders;
using Xunit;

namespace AlcoholMarking.Tests;

public class AlcoholMarkingPluginTests
{
    /// <summary>
    /// The beer has no barcodes and the wine one; the stout is a Beer menu item with IsUse false.
    /// </summary>
    private readonly Product _beer = new(Guid.NewGuid(), "Lager", []);
    private readonly Product _wine = new(Guid.NewGuid(), "Wine", ["4601234567890"]);
    private readonly Product _unusedBeer = new(Guid.NewGuid(), "Stout", []);
    /// <summary>
    /// This raw product id links the beer's menu item to every tap that CreateHostWithPlugin makes.
    /// </summary>
    private readonly Guid _rawBeerId = Guid.NewGuid();

    /// <summary>
    /// isUseMarking turns on both draught beer and common marking, and packed beer stays off; each
    /// commodity mark becomes one tap of the raw beer, so the number of marks is the beer's number
    /// of taps.
    /// </summary>
    private FrontHost CreateHostWithPlugin(bool isUseMarking, params string[] commodityMarks)
    {
        var host = TestHost.Create(
            new AlcoholMarkingPluginConfig(isUseMarking, isUseMarking, false),
            [
                new(_beer.Id, _rawBeerId, AlcoholProductType.Beer, true, 0.333m),
                new(_wine.Id, Guid.NewGuid(), AlcoholProductType.Wine, true, 0.75m),
                new(_unusedBeer.Id, Guid.NewGuid(), AlcoholProductType.Beer, false, 0.5m),
            ],
            commodityMarks.Select(x => new TapKegEntityItem(_rawBeerId, x)).ToArray());
        // The constructor subscribes to BeforeOrderBill on the host, so the instance need not be
        // kept.
        _ = new AlcoholMarkingPlugin(host, host);
        return host;
    }

    [Fact]
    public void BillStoresTheDraughtBeerRecordOnceAndTheGtins()
    {
        var host = CreateHostWithPlugin(true, "keg-1");
        var beerItem = new OrderProductItem(Guid.NewGuid(), false, _beer, 1.5m, new ProductSize(Guid.NewGuid()));
        // The deleted beer and the stout with IsUse false are expected to leave no entry, so the
        // record holds beerItem alone.
        var orderId = host.AddOrder(
            beerItem,
            new OrderProductItem(Guid.NewGuid(), true, _beer, 2, null),
            new OrderProductItem(Guid.NewGuid(), false, _wine, 1, null),
            new OrderProductItem(Guid.NewGuid(), false, _unusedBeer, 1, null));

        Assert.Null(host.Bill(orderId));
        // The tap now holds keg-2, yet the assertion below still expects keg-1, so a second bill
        // must leave the first record in place.
        host.RegisterExternalOperation("GetAllTapKegsJson",
            () => JsonSerializer.Serialize(new[] { new TapKegEntityItem(_rawBeerId, "keg-2") }));
        Assert.Null(host.Bill(orderId));

        // For 1.5 portions of 0.333 the expected OrderItemVolume is 0.5, while the product is
        // 0.4995; the returned amount and volume stay 0, and the size id is carried over.
        Assert.Equal(
            [new DraughtBeerItem(beerItem.Id, _beer.Id, "keg-1", 1.5m, 0.333m, beerItem.Size!.Id, 0.5m, 0, 0)],
            new DraughtBeerRepository(host).GetDraughtBeerExternalData(orderId).Items);
        // Only one GTIN is stored, the wine's, with its leading zero added.
        Assert.Equal("04601234567890", new PackedDrinksRepository(host).GetData(orderId).Items.Single().Gtin);
    }

    /// <summary>
    /// Marking off bills with no message; with marking on, no tap or two taps cancel the bill with
    /// the message the terminal shows.
    /// </summary>
    [Theory]
    [InlineData(false, new string[0], null)]
    [InlineData(true, new string[0], "Не найден кран для Lager. Настройте кран на терминале")]
    [InlineData(true, new[] { "keg-1", "keg-2" }, "Найдено более одного крана для Lager. Выберите кран на терминале")]
    public void BillStoresNothingWhenMarkingIsOffOrTheBeerHasNotOneTap(
        bool isUseMarking, string[] commodityMarks, string? message)
    {
        var host = CreateHostWithPlugin(isUseMarking, commodityMarks);
        var orderId = host.AddOrder(
            new OrderProductItem(Guid.NewGuid(), false, _beer, 1, null),
            new OrderProductItem(Guid.NewGuid(), false, _wine, 1, null));

        // The plugin runs the draught-beer step before the GTIN step, so a cancel stops both, and
        // neither key below is written.
        Assert.Equal(message, host.Bill(orderId));
        Assert.Null(host.GetOrderExternalData(orderId, "DraughtBeerAlcoholMarkingPlugin"));
        Assert.Null(host.GetOrderExternalData(orderId, "CommonMarkAlcoholMarkingPlugin"));
    }
}
