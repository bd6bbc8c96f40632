/*
 * A keg tap as the other plugin answers it: the raw product poured from it and its keg's commodity
 * mark.
 */
using System;
using JetBrains.Annotations;

namespace AlcoholMarking.Models;

[Serializable]
[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
internal record TapKegEntityItem(Guid ProductId, string CommodityMark);
