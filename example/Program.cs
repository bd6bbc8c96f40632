/*
 * Plays the terminal's part: the in-memory host, the other plugin's external operations answering
 * JSON, and orders. It loads the plugin, bills an order and prints what the plugin stored for it,
 * then bills an order whose beer has no tap and prints the message that the terminal shows.
 */
using System;
using System.Text.Json;
using AlcoholMarking;
using Resto.Front.Api;
using Resto.Front.Api.Data.Assortment;
using Resto.Front.Api.Data.Orders;

var host = new FrontHost();
var beer = new Product(Guid.NewGuid(), "Lager 0.333", []);
var rawBeerId = Guid.NewGuid();
host.RegisterExternalOperation("GetMarkingUsageFlagsJson",
    () => """{"IsUseDraughtBeer":true,"IsUseCommonMark":true,"IsUsePackedBeer":true}""");
// AlcoholProductType 2 is Beer.
host.RegisterExternalOperation("GetAllMenuItemProductInfosJson", () => JsonSerializer.Serialize(new[]
    { new { MenuItemId = beer.Id, RawProductId = rawBeerId, AlcoholProductType = 2, IsUse = true, Volume = 0.333m } }));
host.RegisterExternalOperation("GetAllTapKegsJson", () => JsonSerializer.Serialize(new[]
    { new { ProductId = rawBeerId, CommodityMark = "0104601234567890215keg01" } }));

_ = new AlcoholMarkingPlugin(host, host);

var order = new Order(Guid.NewGuid(), [
    new OrderProductItem(Guid.NewGuid(), false, beer, 1.5m, new ProductSize(Guid.NewGuid())),
    new OrderProductItem(Guid.NewGuid(), false, new Product(Guid.NewGuid(), "Cider", ["4601234567890"]), 1, null),
    new OrderProductItem(Guid.NewGuid(), false,
        new Product(Guid.NewGuid(), "Wine", ["4607777777771", "4607777777788"]), 1, null),
]);
host.AddOrder(order);
Console.WriteLine($"Bill: {host.Bill(order.Id) ?? "done"}");
Console.WriteLine($"Draught beer: {host.GetOrderExternalData(order.Id, "DraughtBeerAlcoholMarkingPlugin")}");
Console.WriteLine($"GTINs: {host.GetOrderExternalData(order.Id, "CommonMarkAlcoholMarkingPlugin")}");

// The keg is taken off its tap, so the next beer has no tap.
host.RegisterExternalOperation("GetAllTapKegsJson", () => "[]");
var orderWithoutTap = new Order(Guid.NewGuid(), [new OrderProductItem(Guid.NewGuid(), false, beer, 1, null)]);
host.AddOrder(orderWithoutTap);
Console.WriteLine($"Bill: {host.Bill(orderWithoutTap.Id) ?? "done"}");
