using System;
namespace velrora.pro.api
{
    public class BillingAccount
    {
        public int Id { get; set; }
        public AccountStatus Status { get; set; }
        public DateTime Created { get; set; }
        public Auth Auth { get; set; } = new();
    }
}
