/*
 * Calls another plugin's external operation by name and reads its JSON answer; a missing operation,
 * an error or an empty answer gives default, and the error is traced with the caller's method name.
 */
using System;
using System.Diagnostics;
using System.Text.Json;
using Resto.Front.Api;

namespace AlcoholMarking.Extensions;

internal static class OperationServiceExtensions
{
    public static T? TryExecuteExternalOperation<T>(
        this IOperationService operationService, string operationName, string methodName)
    {
        try
        {
            var json = operationService.ExecuteExternalOperation(operationName);
            return string.IsNullOrEmpty(json) ? default : JsonSerializer.Deserialize<T>(json);
        }
        catch (Exception e)
        {
            Trace.TraceError($"{methodName}: {e}");
            return default;
        }
    }
}
