using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace velrora.pro.api.Meta
{
    public static class MetaCollector
    {
        private static readonly Lazy<Dictionary<string, List<string>>> _cachedFields = new(() => GetAllMetaFieldNames());
        private const string BaseNamespace = "velrora.pro.api.Meta";
        private const string SharedNamespace = "Shared";

        public static IReadOnlyList<string> GetFieldNames(string targetNamespace)
        {
            var dictionary = _cachedFields.Value;
            return dictionary.TryGetValue(targetNamespace, out var fields) ? fields : (dictionary.TryGetValue(SharedNamespace, out var shared) ? shared : Array.Empty<string>());
        }

        private static Dictionary<string, List<string>> GetAllMetaFieldNames()
        {
            // 1. Собираем все найденные классы и их поля в плоский список
            var rawData = Assembly.GetExecutingAssembly().GetTypes()
                .Where(t => t.Namespace != null &&
                           t.Namespace.StartsWith($"{BaseNamespace}."))
                .Where(t => t.IsClass &&
                           t.IsAbstract &&
                           t.IsSealed) // static = abstract + sealed в C#
                .SelectMany(t =>
                {
                    // Извлекаем имя суб-неймспейса (например, "Domain" из "...Meta.Domain")
                    string subNamespace = t.Namespace!.Substring(BaseNamespace.Length + 1).Split('.')[0];

                    return t.GetFields(BindingFlags.Public | BindingFlags.Static)
                        .Where(f => f.IsLiteral && !f.IsInitOnly && f.FieldType == typeof(string))
                        .Select(f => new
                        {
                            Category = subNamespace,
                            FieldName = f.Name
                        });
                })
                .GroupBy(x => x.Category)
                .ToDictionary(
                    g => g.Key,
                    g => g.Select(x => x.FieldName).ToList(),
                    StringComparer.OrdinalIgnoreCase // Можно вынести в аргументы при необходимости
                );

            // 2. Получаем или создаем список Shared
            if (!rawData.TryGetValue(SharedNamespace, out var sharedFields))
            {
                sharedFields = new List<string>();
            }

            // 3. Объединяем (Union) и сортируем поля каждой категории, добавляя Shared
            var allKeys = rawData.Keys.ToList();

            foreach (var key in allKeys)
            {
                if (string.Equals(key, SharedNamespace, StringComparison.OrdinalIgnoreCase))
                {
                    // Если это сам Shared, оставляем как есть
                    rawData[key] = sharedFields.OrderBy(x => x).ToList();
                }
                else
                {
                    // А для любой другой категории (Domain, NodePort и т.д.) 
                    // объединяем их поля + поля из Shared и сортируем
                    rawData[key] = rawData[key]
                        .Concat(sharedFields)
                        .Distinct() // Убираем возможные дубликаты за вычетом Union
                        .OrderBy(x => x)
                        .ToList();
                }
            }

            return rawData;
        }
    }
}
