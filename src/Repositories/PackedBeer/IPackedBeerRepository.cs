/*
 * Per-order read and write access to packed-beer marking data.
 */
using System;
using AlcoholMarking.Models;

namespace AlcoholMarking.Repositories.PackedBeer;

internal interface IPackedBeerRepository
{
    AlcoholMarkingPluginData GetData(Guid orderId);

    void SaveData(AlcoholMarkingPluginData data, Guid orderId);
}
