/*
 * Per-order read and write access to packed-drinks marking data.
 */
using System;
using AlcoholMarking.Models;

namespace AlcoholMarking.Repositories.PackedDrinks;

internal interface IPackedDrinksRepository
{
    AlcoholMarkingPluginData GetData(Guid orderId);

    void SaveData(AlcoholMarkingPluginData data, Guid orderId);
}
