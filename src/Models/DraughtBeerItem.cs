/*
 * One draught-beer pour of an order: the order item, its product, the keg's commodity mark, the
 * amount, the volume of one portion, the size, and the poured volume; the returned amount and volume
 * start at 0.
 */
using System;
using JetBrains.Annotations;

namespace AlcoholMarking.Models;

[Serializable]
[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
internal record DraughtBeerItem(
    Guid OrderItemId,
    Guid ProductId,
    string CommodityMark,
    decimal Amount,
    decimal Volume,
    Guid? SizeId,
    decimal OrderItemVolume,
    decimal ReturnedAmount,
    decimal ReturnedVolume);
