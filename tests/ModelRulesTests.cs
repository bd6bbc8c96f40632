/*
 * The model rules that the jobs rest on: a GTIN's leading zero and the marking data's set equality.
 */
using System;
using AlcoholMarking.Models;
using Xunit;

namespace AlcoholMarking.Tests;

public class ModelRulesTests
{
    [Fact]
    public void GtinGetsItsLeadingZeroOnce()
    {
        // The setter adds "0" only when it is missing, so "4601" and "04601" both read "04601".
        Assert.Equal("04601", new AlcoholMarkingPluginDataItem(Guid.NewGuid()) { Gtin = "4601" }.Gtin);
        Assert.Equal("04601", new AlcoholMarkingPluginDataItem(Guid.NewGuid()) { Gtin = "04601" }.Gtin);
    }

    [Fact]
    public void DataEqualityIgnoresOrderAndCountsNullAsEmpty()
    {
        var first = new AlcoholMarkingPluginDataItem(Guid.NewGuid()) { Gtin = "01" };
        var second = new AlcoholMarkingPluginDataItem(Guid.NewGuid()) { Gtin = "02" };
        var data = new AlcoholMarkingPluginData([first, second]);

        // Equality ignores item order but not item count.
        Assert.True(data.Equals(new AlcoholMarkingPluginData([second, first])));
        Assert.False(data.Equals(new AlcoholMarkingPluginData([first])));
        Assert.False(data.Equals(null));
        // Null is unequal to data with items but equal to Empty, so null counts as empty.
        Assert.True(AlcoholMarkingPluginData.Empty.Equals(null));
    }
}
