/*
 * The plugin's start: the terminal creates it with its operation service and notifications. It
 * creates the repositories and services, and before an order is billed it records the order's
 * draught beer and fills its GTINs; a cancel from the draught-beer step reaches the terminal.
 */
using AlcoholMarking.Repositories.AlcoholMarkingPlugin;
using AlcoholMarking.Repositories.DraughtBeer;
using AlcoholMarking.Repositories.PackedDrinks;
using AlcoholMarking.Services.CommonMarking;
using AlcoholMarking.Services.DraughtBeer;
using JetBrains.Annotations;
using Resto.Front.Api;

namespace AlcoholMarking;

[UsedImplicitly]
public class AlcoholMarkingPlugin
{
    public AlcoholMarkingPlugin(IOperationService operationService, INotificationService notificationService)
    {
        var pluginRepository = new AlcoholMarkingPluginRepository(operationService);
        var draughtBeerService = new DraughtBeerService(pluginRepository, new DraughtBeerRepository(operationService));
        var commonMarkingService = new CommonMarkingService(
            pluginRepository, new PackedDrinksRepository(operationService), operationService);
        notificationService.BeforeOrderBill += (orderId, localOperationService) =>
        {
            draughtBeerService.FillDraughtBeerData(orderId, localOperationService);
            commonMarkingService.EnsureGtinsAreFilled(orderId).GetAwaiter().GetResult();
        };
    }
}
