/*
 * Stand-in for the terminal's plugin SDK, which no registry serves: a product with its barcodes and
 * a product size, with plain records that implement them.
 */
using System;
using System.Collections.Generic;

namespace Resto.Front.Api.Data.Assortment;

public interface IProduct
{
    Guid Id { get; }
    string Name { get; }
    IReadOnlyList<string> Barcodes { get; }
}

public interface IProductSize
{
    Guid Id { get; }
}

public record Product(Guid Id, string Name, IReadOnlyList<string> Barcodes) : IProduct;

public record ProductSize(Guid Id) : IProductSize;
