/*
 * Picks one barcode for a product and, when one is chosen, adds an item with that GTIN to the
 * given plugin data; when none can be chosen, the data is left unchanged.
 */
using System;
using System.Collections.Generic;
using AlcoholMarking.Extensions;
using AlcoholMarking.Models;
using Resto.Front.Api.Data.Assortment;

namespace AlcoholMarking.Services.InternalCommonMarking;

internal static class InternalMarkingGtinResolver
{
    public static void AddResolvedGtin(
        IProduct product,
        IReadOnlyDictionary<Guid, string?> preferredGtins,
        AlcoholMarkingPluginData newData)
    {
        var gtin = Resolve(product, preferredGtins);
        if (gtin == null) return;

        newData.Items.Add(new AlcoholMarkingPluginDataItem(product.Id) { Gtin = gtin });
    }

    private static string? Resolve(IProduct product, IReadOnlyDictionary<Guid, string?> preferredGtins)
    {
        var distinctGtins = product.GetDistinctGtins();
        if (distinctGtins.Count == 1)
            return distinctGtins[0];
        if (distinctGtins.Count == 0)
            return null;

        // With two or more distinct GTINs, a missing or null preference for the product id yields
        // null, so the product gets no item.
        if (!preferredGtins.TryGetValue(product.Id, out var preferredGtin) || preferredGtin == null)
            return null;

        // A preferred GTIN that is not among the product's own GTINs is ignored.
        return distinctGtins.Contains(preferredGtin) ? preferredGtin : null;
    }
}
