/*
 * The host stand-in with the other plugin's three external operations answering JSON.
 */
using System;
using System.Text.Json;
using AlcoholMarking.Models;
using Resto.Front.Api;
using Resto.Front.Api.Data.Orders;

namespace AlcoholMarking.Tests;

internal static class TestHost
{
    /// <summary>
    /// Each operation serializes its captured arguments on every call; a test changes an answer by
    /// registering the operation again under the same name.
    /// </summary>
    public static FrontHost Create(
        AlcoholMarkingPluginConfig config, MenuItemProductInfoEntityItem[] menuItems, TapKegEntityItem[] taps)
    {
        var host = new FrontHost();
        host.RegisterExternalOperation("GetMarkingUsageFlagsJson", () => JsonSerializer.Serialize(config));
        host.RegisterExternalOperation("GetAllMenuItemProductInfosJson", () => JsonSerializer.Serialize(menuItems));
        host.RegisterExternalOperation("GetAllTapKegsJson", () => JsonSerializer.Serialize(taps));
        return host;
    }

    /// <summary>
    /// Wraps the items in an order with a new id, adds it to the host and gives that id, which Bill
    /// and the repositories take.
    /// </summary>
    public static Guid AddOrder(this FrontHost host, params IOrderItem[] items)
    {
        var order = new Order(Guid.NewGuid(), items);
        host.AddOrder(order);
        return order.Id;
    }
}
