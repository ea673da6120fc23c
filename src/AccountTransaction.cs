using System;
using System.Collections.Generic;

namespace velrora.pro.api
{
    public enum TransactionType
    {
        Payment, // Пополнение баланса счета
        Charge, // Списание за услуги
        Refund, // Возврат средств
        Adjustment // Ручная корректировка
    }
}

namespace velrora.pro.api.Billing
{
    /// <summary>
    /// Запись в Леджере баланса (Триггерит пересчет BalanceState).
    /// </summary>
    public class AccountTransaction
    {
        public virtual string ID { get; set; } // UUID
        public virtual string UserAccountID { get; set; } = string.Empty;
        public decimal Amount { get; set; } // Сумма: + для пополнений, – для списаний
        public decimal BalanceAfter { get; set; } // Баланс клиента ПОСЛЕ выполнения этой операции
        public TransactionType Type { get; set; }
        public DateTime Timestamp { get; set; }

        public virtual string ReferenceID { get; set; } = string.Empty; // Ссылка на Invoice ID, ActOfWork ID или 1С Payment ID

        public decimal UnallocatedAmount { get; set; } // Остаток невыбранного платежа (Сумма платежа - List<AllocationDetail>)
        public List<AllocationRecord> Allocations { get; set; } = new(); // Сумма сформировавших как распределение UnallocatedAmount.
    }

    public class AllocationRecord
    {
        public string RelatedTransactionID { get; set; } // -> AccountTransaction.ID (Ссылка на транзакцию пополнения, погасившую это долги, # в столбце Основание)
        public decimal Amount { get; set; } // Сумма распределения (+ или -)
    }
}
