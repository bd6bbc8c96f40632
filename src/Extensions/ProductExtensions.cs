/*
 * Gives a product's distinct, non-empty barcodes as GTINs, with the leading zero that
 * AlcoholMarkingPluginDataItem gives a GTIN, so that a stored GTIN is found among them.
 */
using System.Collections.Generic;
using System.Linq;
using Resto.Front.Api.Data.Assortment;

namespace AlcoholMarking.Extensions;

internal static class ProductExtensions
{
    public static List<string> GetDistinctGtins(this IProduct product) =>
        product.Barcodes
            .Where(x => !string.IsNullOrEmpty(x))
            .Select(x => x.StartsWith("0") ? x : "0" + x)
            .Distinct()
            .ToList();
}
