/*
 * Reads the plugin feature flags and the menu-item product map from the other plugin.
 */
using System.Collections.Generic;
using AlcoholMarking.Models;

namespace AlcoholMarking.Repositories.AlcoholMarkingPlugin;

internal interface IAlcoholMarkingPluginRepository
{
    AlcoholMarkingPluginConfig GetAlcoholMarkingPluginConfig();

    IReadOnlyList<MenuItemProductInfoEntityItem> GetAllMenuItemProductInfos();
}
