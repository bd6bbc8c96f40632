/*
 * Reads the plugin feature flags and the menu-item product map through external operations on the
 * operation service. Each call passes an operation name and a method name to
 * TryExecuteExternalOperation. A null result becomes AlcoholMarkingPluginConfig.Default or an
 * empty array, so callers never receive null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using AlcoholMarking.Extensions;
using AlcoholMarking.Models;
using Resto.Front.Api;

namespace AlcoholMarking.Repositories.AlcoholMarkingPlugin;

[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
internal class AlcoholMarkingPluginRepository : IAlcoholMarkingPluginRepository
{
    private readonly IOperationService _operationService;

    public AlcoholMarkingPluginRepository(IOperationService operationService) => _operationService = operationService;

    public AlcoholMarkingPluginConfig GetAlcoholMarkingPluginConfig()
    {
        // With the default config every feature flag is false, so DraughtBeerService skips its
        // work.
        return _operationService
            .TryExecuteExternalOperation<AlcoholMarkingPluginConfig?>("GetMarkingUsageFlagsJson", "GetConfig")
            ?? AlcoholMarkingPluginConfig.Default;
    }

    public IReadOnlyList<MenuItemProductInfoEntityItem> GetAllMenuItemProductInfos()
    {
        // An empty list makes DraughtBeerService find no beer items in any order.
        return _operationService
            .TryExecuteExternalOperation<IReadOnlyList<MenuItemProductInfoEntityItem>?>(
                "GetAllMenuItemProductInfosJson", "GetAllMenuItemProductInfos")
            ?? Array.Empty<MenuItemProductInfoEntityItem>();
    }
}
