/*
 * The feature flags and menu-item infos read from the other plugin, and their defaults.
 */
using System;
using System.Text.Json;
using AlcoholMarking.Models;
using AlcoholMarking.Repositories.AlcoholMarkingPlugin;
using Resto.Front.Api;
using Xunit;

namespace AlcoholMarking.Tests;

public class AlcoholMarkingPluginRepositoryTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts with a host that has no
    /// external operations registered.
    /// </summary>
    private readonly FrontHost _host = new();

    [Fact]
    public void ReadsConfigAndGivesDefaultWhenOperationIsMissingThrowsOrAnswersNothing()
    {
        var repository = new AlcoholMarkingPluginRepository(_host);
        // With no "GetMarkingUsageFlagsJson" registered, FrontHost throws
        // InvalidOperationException, yet the repository gives the very Default instance, since
        // Assert.Same checks reference, not value.
        Assert.Same(AlcoholMarkingPluginConfig.Default, repository.GetAlcoholMarkingPluginConfig());
        _host.RegisterExternalOperation("GetMarkingUsageFlagsJson", () => throw new InvalidOperationException());
        Assert.Same(AlcoholMarkingPluginConfig.Default, repository.GetAlcoholMarkingPluginConfig());
        // A null answer is a different path from the throwing operation above, and it must also
        // end in Default.
        _host.RegisterExternalOperation("GetMarkingUsageFlagsJson", () => null);
        Assert.Same(AlcoholMarkingPluginConfig.Default, repository.GetAlcoholMarkingPluginConfig());

        _host.RegisterExternalOperation("GetMarkingUsageFlagsJson",
            () => """{"IsUseDraughtBeer":true,"IsUseCommonMark":false,"IsUsePackedBeer":true}""");
        // Equality holds only if IsUseCommonMark, the one false flag, lands in the record's second
        // argument.
        Assert.Equal(new AlcoholMarkingPluginConfig(true, false, true), repository.GetAlcoholMarkingPluginConfig());
    }

    [Fact]
    public void ReadsMenuItemProductInfosAndGivesEmptyWhenOperationIsMissing()
    {
        var repository = new AlcoholMarkingPluginRepository(_host);
        // A missing operation gives an empty list, not null.
        Assert.Empty(repository.GetAllMenuItemProductInfos());

        MenuItemProductInfoEntityItem[] infos = [new(Guid.NewGuid(), Guid.NewGuid(), AlcoholProductType.Beer, true, 0.5m)];
        _host.RegisterExternalOperation("GetAllMenuItemProductInfosJson", () => JsonSerializer.Serialize(infos));
        // Record equality compares each field, so this checks that the enum survives the JSON
        // round trip as a number.
        Assert.Equal(infos, repository.GetAllMenuItemProductInfos());
    }
}
