/*
 * Base for repositories that keep one value of type T per order, under a key that each subclass
 * supplies through ExternalDataKey. Subclasses expose typed public wrappers around the protected
 * Get and Save, passing their own default value to Get.
 */
using System;
using System.Text.Json;
using JetBrains.Annotations;
using Resto.Front.Api;

namespace AlcoholMarking.Repositories;

/// <summary>
/// T is not constrained; both packed repositories use AlcoholMarkingPluginData, and the draught-beer
/// repository DraughtBeerExternalData. T is stored as JSON in the order's external data.
/// </summary>
public abstract class ExternalDataRepository<T>
{
    private readonly IOperationService _operationService;

    /// <summary>Ключ, по которому будем хранить инфу по блюдам с алкоголем в заказе.</summary>
    [UsedImplicitly]
    protected abstract string ExternalDataKey { get; }

    /// <summary>Инициализация репозитория.</summary>
    /// <param name="operationService">Сервис операций.</param>
    [UsedImplicitly]
    protected ExternalDataRepository(IOperationService operationService) => _operationService = operationService;

    /// <summary>Получить данные по блюдам.</summary>
    /// <param name="orderId">Идентификатор заказа.</param>
    /// <param name="defaultValue">Значение по умолчанию.</param>
    protected T Get(Guid orderId, T defaultValue) =>
        _operationService.GetOrderExternalData(orderId, ExternalDataKey) is { } json
            ? JsonSerializer.Deserialize<T>(json)!
            : defaultValue;

    /// <summary>Сохранить данные по блюдам.</summary>
    /// <param name="data">Сохраняемые данные.</param>
    /// <param name="orderId">Идентификатор заказа.</param>
    protected void Save(T data, Guid orderId) =>
        _operationService.SetOrderExternalData(orderId, ExternalDataKey, JsonSerializer.Serialize(data));
}
