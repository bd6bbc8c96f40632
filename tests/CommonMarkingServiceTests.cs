/*
 * The GTINs of an order, filled by CommonMarkingService over the real repositories.
 */
using System;
using System.Threading.Tasks;
using AlcoholMarking.Models;
using AlcoholMarking.Repositories.AlcoholMarkingPlugin;
using AlcoholMarking.Repositories.PackedDrinks;
using AlcoholMarking.Services.CommonMarking;
using Resto.Front.Api.Data.Assortment;
using Resto.Front.Api.Data.Orders;
using Xunit;

namespace AlcoholMarking.Tests;

public class CommonMarkingServiceTests
{
    [Fact]
    public async Task KeepsTheLastChosenGtinOfAProductWithSeveral()
    {
        // Only the common-mark flag is set, with no menu items and no taps.
        var host = TestHost.Create(new AlcoholMarkingPluginConfig(false, true, false), [], []);
        var cider = new Product(Guid.NewGuid(), "Cider", ["4601234567890"]);
        var wine = new Product(Guid.NewGuid(), "Wine", ["4607777777771", "4607777777788"]);
        // The Gin item is deleted, so its barcode is expected to leave no entry.
        var orderId = host.AddOrder(
            new OrderProductItem(Guid.NewGuid(), false, cider, 1, null),
            new OrderProductItem(Guid.NewGuid(), false, wine, 1, null),
            new OrderProductItem(Guid.NewGuid(), true, new Product(Guid.NewGuid(), "Gin", ["4609"]), 1, null));
        var repository = new PackedDrinksRepository(host);
        var service = new CommonMarkingService(new AlcoholMarkingPluginRepository(host), repository, host);

        // The wine has two barcodes, and the later of the two choices, 4607777777788, is the one
        // expected after filling.
        service.SetGtinForItem(orderId, wine.Id, "4607777777771");
        service.SetGtinForItem(orderId, wine.Id, "4607777777788");
        await service.EnsureGtinsAreFilled(orderId);

        // Cider's single barcode is filled with no choice; equality ignores item order, as
        // ModelRulesTests shows.
        Assert.Equal(
            new AlcoholMarkingPluginData([
                new AlcoholMarkingPluginDataItem(cider.Id) { Gtin = "04601234567890" },
                new AlcoholMarkingPluginDataItem(wine.Id) { Gtin = "04607777777788" },
            ]),
            repository.GetData(orderId));
    }
}
