/*
 * One marked product keyed by product id; a GTIN set through init gets a leading zero if missing,
 * e.g. "4601234" becomes "04601234".
 */
using System;
using JetBrains.Annotations;

namespace AlcoholMarking.Models;

[UsedImplicitly]
internal record AlcoholMarkingPluginDataItem(Guid ProductId)
{
    public string Gtin
    {
        get => _gtin;
        [UsedImplicitly]
        init => _gtin = value.StartsWith("0") ? value : "0" + value;
    }

    private readonly string _gtin = string.Empty;
}
