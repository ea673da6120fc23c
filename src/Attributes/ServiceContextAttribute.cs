using System;

namespace velrora.pro.api.Attributes
{
    // Применяем на уровне Класса или Метода
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class ServiceContextAttribute : Attribute
    {
        // Позволяет задать имя ключа в маршруте, если он не "id"
        public string RouteKey { get; }

        public ServiceContextAttribute(string routeKey = "id")
        {
            RouteKey = routeKey;
        }
    }
}
