using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Billing;

public class UserAccount
{
    public virtual string ID { get; set; } = string.Empty;
    [Required(ErrorMessage = "Required field")]
    public string UserIdentity { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Phone { get; set; } = string.Empty;
    [Required]
    public DateTime Created { get; set; }
    [Required]
    public string PrefLang { get; set; } = "en";
    public int Role { get; set; } = 1;
    [Required]
    public bool Locked { get; set; }
    [Required]
    public decimal Balance { get; set; } = 0;
    public int ServiceNofiticationChannels { get; set; }
    public int FinanceNotificationChannels { get; set; }
    public virtual string TelegramMode { get; set; } = string.Empty;
    public bool AdvancedClient { get; set; }
    public long TelegramId { get; set; }
    public TGMODE TgMode { get; set; }
}
