using System;

namespace velrora.pro.api.Billing;

public class IdentityHistory
{
    public virtual string ID { get; set; } = string.Empty;

    public string Code { get; set; } = string.Empty; // Ключ в Member (например "org_name" или " ident_number"), указывает на запись в Member, которая изменилась. LegalEntity или PhysicalEntity у пользователся
    public string PrevIdentity { get; set; } = string.Empty;  // Предудущее значение для  юридического или физического лица  
    public string NewIdentity { get; set; } = string.Empty;  // Новое значение для юридического или физического лица

    public string? UserIdentityID { get; set; } // -> System.User у кого изменилась

    public DateTime RequestDate { get; set; }
    public DateTime? ChangeDate { get; set; } // Дата изменений, устанавливается после того как объект изменит наш Identity

    public string? DocumentFile { get; set; } // Файл - подтверждения изменений
}
