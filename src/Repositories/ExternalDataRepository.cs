/*
 * Base for repositories that keep one value of type T per order, under a key that each subclass
 * supplies through ExternalDataKey. Subclasses expose typed public wrappers around the protected
 * Get and Save, passing their own default value to Get.
 */
using System;
using JetBrains.Annotations;
using Resto.Front.Api;

namespace AlcoholMarking.Repositories;

/// <summary>
/// T is not constrained; both packed repositories use AlcoholMarkingPluginData.
/// </summary>
public abstract class ExternalDataRepository<T>
{
    /// <summary>Ключ, по которому будем хранить инфу по блюдам с алкоголем в заказе.</summary>
    [UsedImplicitly]
    protected abstract string ExternalDataKey { get; }

    /// <summary>Инициализация репозитория.</summary>
    /// <param name="operationService">Сервис операций.</param>
    // ReSharper disable once NotNullMemberIsNotInitialized
    [UsedImplicitly]
    protected ExternalDataRepository(IOperationService operationService)
    {
    }

    /// <summary>Получить данные по блюдам.</summary>
    /// <param name="orderId">Идентификатор заказа.</param>
    /// <param name="defaultValue">Значение по умолчанию.</param>
    protected T Get(Guid orderId, T defaultValue) => defaultValue;

    /// <summary>Сохранить данные по блюдам.</summary>
    /// <param name="data">Сохраняемые данные.</param>
    /// <param name="orderId">Идентификатор заказа.</param>
    protected void Save(T data, Guid orderId)
    {
    }
}
