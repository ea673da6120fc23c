/*
 * Builds, once, a sorted list of the names of every public const string field declared in static
 * classes of this namespace, found by reflection over the executing assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace velrora.pro.api.K8s.Meta
{
    public static class MetaCollector
    {
        /// <summary>
        /// Lazy defaults to thread-safe creation, so the reflection scan runs at most once.
        /// </summary>
        private static readonly Lazy<List<string>> _cachedFieldNames = new Lazy<List<string>>(GetAllMetaFieldNames);

        public static IReadOnlyList<string> FieldNames => _cachedFieldNames.Value;

        private static List<string> GetAllMetaFieldNames()
        {
            return Assembly.GetExecutingAssembly().GetTypes()
                .Where(t => t.Namespace == "velrora.pro.api.K8s.Meta")
                .Where(t => t.IsClass && t.IsAbstract && t.IsSealed) // static
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
                .Where(f => f.IsLiteral && !f.IsInitOnly && f.FieldType == typeof(string))
                .Select(f => f.Name)
                .OrderBy(x => x)
                .ToList();
        }
    }
}
