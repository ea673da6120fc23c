namespace velrora.pro.api.Billing;

/// <summary>
/// Строка детализации счета на оплату (Invoice Line Items).
/// </summary>
public class InvoiceLineItem
{
    public string ReferenceID { get; set; } // ID физического AppUsage или ServiceInstance по которым выставлен счет (медиатор join)
    public string Title { get; set; } = string.Empty; // Краткое название (номер заказа, название тарифа, например "Аренда IP-адресов", "Облачный сервер")
    public string Description { get; set; } = string.Empty; // Полное наименование (детализированное для заказа, например "KV-IP-STATIC-001 (1 адрес, с 01.05.2026 по 20.05.2026)", "Облачный сервер (2 vCPU / Advanced Ed / 100GB SSD)", параметры)
    public string Unit { get; set; } = string.Empty;
    
    public virtual decimal Quantity { get; set; } // Как правило всегда 1
    public virtual decimal UnitPrice { get; set; } // Цена за единицу
    public virtual decimal TotalCost { get; set; } // Quantity * UnitPrice
}
