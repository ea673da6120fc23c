using System;
using System.Collections.Generic;

namespace velrora.pro.api
{
    public enum InvoiceStatus
    {
        NEW, //  (Требует загрузки в 1С / есть ошибка при обработки), 
        WAITING_FOR_PAYMENT, // Ожидает оплату (Отправлен в 1С и получен номер счета),
        PAID, // Оплачен (Спецификация создана),
        CANCELLED, // Отменен (Сброс отмены на NEW)
        OVERDUE, // Просрочен
    }
}

namespace velrora.pro.api.Billing
{
    public class Invoice
    {
        public virtual string ID { get; set; } // UUID
        public int Number { get; set; }
        public string InvoiceNumber { get; set; } = string.Empty; // Например: "INV-7001-01"
        public InvoiceStatus Status { get; set; } = InvoiceStatus.NEW;

        public virtual string UserAccountID { get; set; } = string.Empty;
        public string Currency { get; set; } = "USD";
        public virtual decimal TotalAmount { get; set; } // Итоговая сумма к оплате

        public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
        public DateTime DueDate { get; set; } // Срок оплаты
        public DateTime? PaidAt { get; set; }
        public virtual string? PaymentTransactionID { get; set; }

        // === ДАННЫЕ ДЛЯ 1С ===
        public Contragent PayerConragent { get; set; } // Указываем реквизиты на выставление счета. для корпоративных клиентов 1С установит заказчиком договора базового пользователя 
        public SystemContragent Target { get; set; } // Указываем реквизиты на исполнение услуг.
        public virtual string? InvoiceFile { get; set; } // Промежуточная ссылка на файл URL из 1С (заполняется после загрузки счета в 1С, чтобы обработать ответ PaymentController::AddRefPayment_draft)

        // Массив строк счета (Услуги и Сброс)
        public List<InvoiceLineItem> Items { get; set; } = new();
        public List<string> LinkedServiceInstanceIDs { get; set; } = new();
        public string Method { get; set; } = string.Empty;
        public string ServiceResponse { get; set; } = string.Empty;
    }
}
