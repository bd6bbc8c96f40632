/*
 * Carries the marking items stored for one order as a set, with equality defined by the set's
 * contents.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;

namespace AlcoholMarking.Models;

[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
internal record AlcoholMarkingPluginData(HashSet<AlcoholMarkingPluginDataItem> Items)
{
    public static AlcoholMarkingPluginData Empty => new(new HashSet<AlcoholMarkingPluginDataItem>());

    /// <summary>
    /// Used by with-expressions; it copies each item, so the new set holds no instances from the
    /// original.
    /// </summary>
    protected AlcoholMarkingPluginData(AlcoholMarkingPluginData anotherData)
    {
        Items = new HashSet<AlcoholMarkingPluginDataItem>(anotherData.Items.Select(x => x with {}));
    }

    /// <summary>
    /// Sets are equal when they hold the same items in any order; a null other counts as an empty
    /// set, so an empty instance equals null.
    /// </summary>
    public virtual bool Equals(AlcoholMarkingPluginData? other) =>
        Items.SetEquals(other?.Items ?? new HashSet<AlcoholMarkingPluginDataItem>());

    public override int GetHashCode() =>
        Items.Aggregate(0, (hash, item) => hash ^ item.GetHashCode());
}
