/*
 * Builds detached copies of counterparty data, so a snapshot can be stored or edited without
 * touching the source objects. CloneContragent copies the scalar fields and calls a private clone
 * method for each nested object. ToSupplierSnapshot wraps that copy for a SystemContragent. Every
 * method returns a fresh default object for a null source and turns null strings into empty ones,
 * except a few optional fields that are copied as they are.
 */
namespace velrora.pro.api.Billing;

public static class ContragentSnapshotHelper
{
    public static Contragent CloneContragent(Contragent? source)
    {
        // A null source gives an empty Contragent rather than null, so callers can always read its
        // nested objects.
        if (source == null) return new Contragent();

        // DocumentLanguage is the only field with a non-empty fallback: a null value becomes "uk".
        // Description is copied as is and may stay null.
        return new Contragent
        {
            Name = source.Name ?? string.Empty,
            ContactPerson = source.ContactPerson ?? string.Empty,
            Description = source.Description,
            Email = source.Email ?? string.Empty,
            Phone = source.Phone ?? string.Empty,
            DocumentLanguage = source.DocumentLanguage ?? "uk",
            PhysicalAddress = CloneAddress(source.PhysicalAddress),
            ActualAddress = CloneAddress(source.ActualAddress),
            BankInfo = CloneBankInfo(source.BankInfo),
            AgreementInfo = CloneAgreementInfo(source.AgreementInfo)
        };
    }

    public static SystemContragent ToSupplierSnapshot(SystemContragent? source)
    {
        if (source == null) return new SystemContragent();

        // Only ID, Info, Currency, Enabled and Default are set here. Any other SystemContragent
        // members keep the defaults of a new instance.
        return new SystemContragent
        {
            ID = source.ID ?? string.Empty,
            Info = CloneContragent(source.Info),
            Currency = source.Currency ?? string.Empty,
            Enabled = source.Enabled,
            Default = source.Default
        };
    }

    private static Address CloneAddress(Address? source)
    {
        if (source == null) return new Address();

        return new Address
        {
            Country = source.Country ?? string.Empty,
            Index = source.Index ?? string.Empty,
            City = source.City ?? string.Empty,
            AddressLine = source.AddressLine ?? string.Empty
        };
    }

    private static BankInfo CloneBankInfo(BankInfo? source)
    {
        if (source == null) return new BankInfo();

        return new BankInfo
        {
            EDRPOU = source.EDRPOU ?? string.Empty,
            BankName = source.BankName ?? string.Empty,
            IBAN = source.IBAN ?? string.Empty
        };
    }

    private static AgreementInfo CloneAgreementInfo(AgreementInfo? source)
    {
        if (source == null) return new AgreementInfo();

        // FIODative and PositionDative are copied without a fallback, so they may stay null while
        // the other agreement fields become empty strings.
        return new AgreementInfo
        {
            FIO = source.FIO ?? string.Empty,
            Position = source.Position ?? string.Empty,
            FIOGenitive = source.FIOGenitive ?? string.Empty,
            PositionGenitive = source.PositionGenitive ?? string.Empty,
            FIODative = source.FIODative,
            PositionDative = source.PositionDative,
            ActsBasis = source.ActsBasis ?? string.Empty
        };
    }
}
