namespace velrora.pro.api.Billing;

/// <summary>Истории оплата услуги</summary>
public class Sale
{
    /// <summary>Тарифный план(копия)</summary>
    public Tariff Tariff { get; set; } = new Tariff();

    /// <summary>Период оплаты в месяцах</summary>
    public int Period { get; set; }

    /// <summary>Платеж</summary>
    public Payment Payment { get; set; } = new Payment();
    
    /// <summary>Стоимость</summary>
    public decimal Cost { get; set; }
}
