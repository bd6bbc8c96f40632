/*
 * Links a menu item to its raw product, with its kind of alcohol, whether marking is used for it and
 * the volume of one portion, as the other plugin answers it.
 */
using System;
using JetBrains.Annotations;

namespace AlcoholMarking.Models;

[Serializable]
[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
internal record MenuItemProductInfoEntityItem(
    Guid MenuItemId, Guid RawProductId, AlcoholProductType AlcoholProductType, bool IsUse, decimal Volume);
