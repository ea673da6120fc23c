namespace velrora.pro.api
{
    public enum PricingModel
    {
        Fixed, // Фиксированная цена независимо от объема (Flat Fee)
        TieredVolume, // Блочная модель: применяется одна цена за весь объем (Block)
        TieredGraduated // Ступенчатая модель: оценка идет по частям (где 100 ядер : 0-2 бесплатно, 3-4 по 500 р., 5-64 по 400 р., 65+ по 600 р.)
    }
    public enum ResourceType
    {
        APPLICATION,
        FILES,
        DATABASE,
    }

    public enum BillingType
    {
        Prepaid, // Предоплата (списание в начале периода)
        Postpaid // Постоплата 
    }

    public enum BillingTimeUnit
    {
        Hour = 1,
        Day = 24,
        Month = 720,
        Year = 8760,
    }
}
