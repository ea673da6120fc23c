using velrora.pro.api.Billing;
using velrora.pro.api.Entities;

namespace velrora.pro.api.Extensions
{
    public static class ServiceInstanceLogExtensions
    {
        public static string VPS_CREATED(this ServiceInstance service, string lang = "en")
            => lang switch
            {
                "uk" => $"Віртуальний сервер створено",
                "ru" => $"Виртуальный сервер создан",
                _ => $"Virtual server created",
            };
        public static string VPS_OSCHANGED(this ServiceInstance service, string lang = "en")
            => lang switch
            {
                "uk" => $"Переінстальована операційна система на {OS.ByShortName(service.Details.GetValue("OperationSystem")).FullName}",
                "ru" => $"Переинсталлирована операционная система на {OS.ByShortName(service.Details.GetValue("OperationSystem")).FullName}",
                _ => $"Operation system reinstalled {OS.ByShortName(service.Details.GetValue("OperationSystem")).FullName}",
            };
        public static string VPS_SSHKEYAPPLY(this ServiceInstance service, string lang = "en")
            => lang switch
            {
                "uk" => $"Додано SSH ключ",
                "ru" => $"Добавлен SSH ключ",
                _ => $"SSH key added",
            };
        public static string VPS_PASSWORDCHANGED(this ServiceInstance service, string lang = "en")
            => lang switch
            {
                "uk" => $"Сброшено пароль адміністратора",
                "ru" => $"Сброшен пароль администратора",
                _ => $"Resetting admin password",
            };
        public static string VPS_POWERON(this ServiceInstance service, string lang = "en")
            => lang switch
            {
                "uk" => $"Віртуальна машина запущена",
                "ru" => $"Виртуальная машина запущена",
                _ => $"Virtual server has been started",
            };
        public static string VPS_POWEROFF(this ServiceInstance service, string lang = "en")
            => lang switch
            {
                "uk" => $"Віртуальна машина зупинена",
                "ru" => $"Виртуальная машина остановлена",
                _ => $"Virtual server has been stopped",
            };
    }
}
