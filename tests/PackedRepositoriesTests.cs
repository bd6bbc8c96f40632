/*
 * The packed-beer and packed-drinks data of one order, kept apart under their own keys.
 */
using System;
using AlcoholMarking.Models;
using AlcoholMarking.Repositories.PackedBeer;
using AlcoholMarking.Repositories.PackedDrinks;
using Resto.Front.Api;
using Xunit;

namespace AlcoholMarking.Tests;

public class PackedRepositoriesTests
{
    [Fact]
    public void KeepsPackedBeerAndPackedDrinksDataOfAnOrderApart()
    {
        // A bare host with no external operations is enough here, since the test only saves and
        // reads one order's data.
        var host = new FrontHost();
        var packedBeerRepository = new PackedBeerRepository(host);
        var packedDrinksRepository = new PackedDrinksRepository(host);
        var orderId = Guid.NewGuid();
        var beerData = new AlcoholMarkingPluginData([new AlcoholMarkingPluginDataItem(Guid.NewGuid()) { Gtin = "01" }]);

        packedBeerRepository.SaveData(beerData, orderId);

        Assert.Equal(beerData, packedBeerRepository.GetData(orderId));
        // The drinks key gives empty data rather than null, and the beer save did not land under
        // it.
        Assert.Empty(packedDrinksRepository.GetData(orderId).Items);
    }
}
