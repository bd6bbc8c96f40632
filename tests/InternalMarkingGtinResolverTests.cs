/*
 * The branches of InternalMarkingGtinResolver over a product's barcodes and a preferred GTIN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlcoholMarking.Models;
using AlcoholMarking.Services.InternalCommonMarking;
using Resto.Front.Api.Data.Assortment;
using Xunit;

namespace AlcoholMarking.Tests;

public class InternalMarkingGtinResolverTests
{
    /// <summary>
    /// The rows: "4601", "04601" and "" give one GTIN, "04601"; with no barcodes the preference is
    /// ignored; with two GTINs only a preferred GTIN among them is added.
    /// </summary>
    [Theory]
    [InlineData(new[] { "4601", "04601", "" }, null, "04601")]
    [InlineData(new string[0], "04601", null)]
    [InlineData(new[] { "4601", "4602" }, null, null)]
    [InlineData(new[] { "4601", "4602" }, "04602", "04602")]
    [InlineData(new[] { "4601", "4602" }, "04603", null)]
    public void AddsTheResolvedGtinOnly(string[] barcodes, string? preferredGtin, string? expectedGtin)
    {
        var product = new Product(Guid.NewGuid(), "Wine", barcodes);
        var data = AlcoholMarkingPluginData.Empty;

        InternalMarkingGtinResolver.AddResolvedGtin(
            product, new Dictionary<Guid, string?> { [product.Id] = preferredGtin }, data);

        // SingleOrDefault gives null when nothing was added, which matches the null rows.
        Assert.Equal(expectedGtin, data.Items.SingleOrDefault(x => x.ProductId == product.Id)?.Gtin);
    }
}
