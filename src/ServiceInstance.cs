using velrora.pro.api.Core.Base;
using velrora.pro.api.Extensions;
using System;
using System.Collections.Generic;
using static System.Net.Mime.MediaTypeNames;

namespace velrora.pro.api
{
    public enum VpsSecurityMode
    {
        NONE,
        PASSWORD,
        SSHKEY
    }
}

namespace velrora.pro.api.Billing
{
    public class ServiceInstance
    {
        public OrderState Status { get; set; }
        public ServiceType Type { get; set; }
        public virtual string ID { get; set; } = string.Empty;
        public virtual string UserAccountID { get; set; } = string.Empty;

        public string Location { get; set; } = string.Empty; // Идентификатор облачной площадки (корпоративный, портальный ключ)
        public string CurrentTariffPlan { get; set; } = string.Empty; // Идентификатор тарифного плана (портальный, корпоративный ключ)
        public int Number { get; set; }
        public virtual string TariffPlanId { get; set; } = string.Empty; 

        public virtual TariffPlan TariffData { get; set; }
        public List<OrderDetail> Details { get; set; } = new();
        public List<OrderDetail> ExecDetails { get; set; } = new();

        public OrderEstimateResponse Calc(int period)
        {
           if (TariffData != null)
            {
                return (new OrderEstimateRequest(TariffPlanId, period, Details)).Calc(TariffData);
            }
           return new OrderEstimateResponse();
        }

        public CheckoutMode Checkout { get; set; }

        public DateTime CreatedAt { get; set; }
        public DateTime? ActiveTo { get; set; }
        public DateTime? RemovalDate { get; set; }
        public DateTime? DeletedAt { get; set; }
    }
}
