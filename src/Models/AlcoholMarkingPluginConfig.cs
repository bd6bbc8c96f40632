/*
 * Holds the three feature flags for draught beer, common marking and packed beer; Default turns
 * them all off and is used when the external call returns null.
 */
using System;
using JetBrains.Annotations;

namespace AlcoholMarking.Models;

[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
[Serializable]
internal record AlcoholMarkingPluginConfig(
    bool IsUseDraughtBeer, bool IsUseCommonMark, bool IsUsePackedBeer)
{
    public static AlcoholMarkingPluginConfig Default { get; } = new(false, false, false);
}
