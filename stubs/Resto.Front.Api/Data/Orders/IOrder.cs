/*
 * Stand-in for the terminal's plugin SDK, which no registry serves: an order and its items, with
 * plain records that implement them so that a host can make orders.
 */
using System;
using System.Collections.Generic;
using Resto.Front.Api.Data.Assortment;

namespace Resto.Front.Api.Data.Orders;

public interface IOrder
{
    Guid Id { get; }
    IReadOnlyList<IOrderItem> Items { get; }
}

public interface IOrderItem
{
    Guid Id { get; }
    bool Deleted { get; }
}

public interface IOrderProductItem : IOrderItem
{
    IProduct Product { get; }
    decimal Amount { get; }
    IProductSize? Size { get; }
}

public record Order(Guid Id, IReadOnlyList<IOrderItem> Items) : IOrder;

public record OrderProductItem(Guid Id, bool Deleted, IProduct Product, decimal Amount, IProductSize? Size)
    : IOrderProductItem;
