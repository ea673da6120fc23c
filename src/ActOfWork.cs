using System;
using System.Collections.Generic;

namespace velrora.pro.api
{
    public enum ActStatus
    {
        DRAFT, // Черновик, данные еще меняются системой
        ISSUED, // Сформирован и выставлен клиенту
        SIGNED, // Закрыт документооборотом
        CANCELLED // Отменен, отрицательная корректировка выставляется в следующем акте
    }
}

namespace velrora.pro.api.Billing
{
    public class ActOfWork
    {
        public virtual string ID { get; set; } // UUID
        public string ActNumber { get; set; } = string.Empty; // Например: "ACT-5001-01"
        public int Number { get; set; } // Номер акта (1, 2, 3...) в рамках одного аккаунта. Нужно в случае если акт не закрыт и выставлен новый

        public virtual string UserAccountID { get; set; } = string.Empty;

        // === ПЕРИОД АКТА ===
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }

        public ActStatus Status { get; set; } = ActStatus.DRAFT;

        // === ФИНАНСОВЫЕ АГРЕГАТЫ АКТА ===
        public virtual decimal TotalAmount { get; set; } // Сумма акта (отрицательная, так как это задолженность)

        public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
        public DateTime? SignedAt { get; set; }

        public virtual List<string> LinkedInvoiceIDs { get; set; } = new();
        public List<InvoiceLineItem> Items { get; set; } = new();
    }
}
