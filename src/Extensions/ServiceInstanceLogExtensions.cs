/*
 * Turns billing events on customer services into short human-readable log messages, with one
 * static method per event, each returning a string in Ukrainian, Russian or English. Every method
 * passes its lang argument through LanguageExtensions.NormalizeLang and switches on the result:
 * "uk" and "ru" get their own text, and any other normalized value, including the "en" default,
 * falls to the English arm. Most methods are extension methods on ServiceInstance that either
 * ignore the instance or read a few values from its Details or ExecDetails. The domain and
 * transfer methods take plain strings instead. Numbers and dates are formatted with the invariant
 * culture, so the text does not depend on the server culture, and no state is kept between calls,
 * so the methods can be called in any order.
 */
using velrora.pro.api.Billing;
using velrora.pro.api.Extensions;
using System;
using System.Globalization;

namespace velrora.pro.api.Extensions
{
	/// <summary>
	/// Declares no fields, so every member only builds and returns a string. A new event message
	/// follows the same shape: normalize lang, switch on it, and always end with a default English
	/// arm.
	/// </summary>
	public static class ServiceInstanceLogExtensions
	{
		/// <summary>
		/// Chooses one of two switch expressions by enabled, so NormalizeLang runs only in the
		/// branch taken. The service argument is not read. For example, enabled true with lang "ru"
		/// returns the Russian "enabled" sentence.
		/// </summary>
		public static string SERVICE_AUTOPROLONG_CHANGED(this ServiceInstance service, bool enabled, string lang = "en")
		{
			return (enabled ? LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Увімкнено автоматичне продовження послуги",
				"ru" => "Включено автоматическое продление услуги",
				_ => "Service auto-renewal enabled",
			} : LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Вимкнено автоматичне продовження послуги",
				"ru" => "Отключено автоматическое продление услуги",
				_ => "Service auto-renewal disabled",
			});
		}

		/// <summary>
		/// Builds the payment line for a virtual server. The amount carries a dollar sign in every
		/// language, and the service instance is not read.
		/// </summary>
		public static string VPS_PAYMENT_RECEIVED(this ServiceInstance service, decimal amount, string lang = "en")
		{
			// The fixed "0.00" pattern with the invariant culture always gives two decimals, a
			// point separator and no thousands grouping. In the interpolated text below, the "$"
			// before {amountText} is a literal character, so 12.5 becomes "$12.50" and 1234.567
			// becomes "$1234.57".
			string amountText = amount.ToString("0.00", CultureInfo.InvariantCulture);
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Прийнято оплату за послугу: ${amountText}",
				"ru" => $"Принята оплата по услуге: ${amountText}",
				_ => $"Service payment received: ${amountText}",
			};
		}

		/// <summary>
		/// Returns the renewal line with the new expiry when activeTo has a value, or a shorter
		/// sentence without a date when it is null.
		/// </summary>
		public static string VPS_RENEWED(this ServiceInstance service, DateTime? activeTo, string lang = "en")
		{
			// The ?. operator leaves expiry null for a null activeTo, and that null selects the
			// dateless text below. The value is printed as given, with a UTC label and no
			// time-zone conversion, so the caller must pass a UTC time. The minute-precision
			// pattern drops seconds.
			string expiry = activeTo?.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => expiry != null ? $"Послугу продовжено до {expiry} UTC" : "Послугу продовжено",
				"ru" => expiry != null ? $"Услуга продлена до {expiry} UTC" : "Услуга продлена",
				_ => expiry != null ? $"Service renewed until {expiry} UTC" : "Service renewed",
			};
		}

		/// <summary>
		/// Describes a postpaid activation together with its hourly rate.
		/// </summary>
		public static string VPS_POSTPAID_ACTIVATED(this ServiceInstance service, decimal hourlyRate, string lang = "en")
		{
			// Four fixed decimals keep small hourly prices visible. For example, 0.0125 stays
			// "$0.0125/hr" in English, and 0.5 becomes "$0.5000/hr".
			string rateText = hourlyRate.ToString("0.0000", CultureInfo.InvariantCulture);
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Послугу Postpaid запущено (ставка ${rateText}/год, списання за фактичним використанням)",
				"ru" => $"Услуга Postpaid запущена (ставка ${rateText}/ч, списание по фактическому использованию)",
				_ => $"Postpaid service activated (rate ${rateText}/hr, billed by actual usage)",
			};
		}

		/// <summary>
		/// Reports a postpaid suspension and shows the balance it was given, with two decimals. A
		/// negative balance keeps its sign, so -3.2 appears as "($-3.20)".
		/// </summary>
		public static string VPS_POSTPAID_SUSPENDED_LOW_BALANCE(this ServiceInstance service, decimal balance, string lang = "en")
		{
			string balanceText = balance.ToString("0.00", CultureInfo.InvariantCulture);
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Віртуальний сервер Postpaid призупинено через недостатній баланс (${balanceText})",
				"ru" => $"Виртуальный сервер Postpaid приостановлен из-за недостаточного баланса (${balanceText})",
				_ => $"Postpaid virtual server suspended due to insufficient balance (${balanceText})",
			};
		}

		/// <summary>
		/// Appends the server's IPv4 address from ExecDetails when one is stored, so the same
		/// message works with or without an assigned address.
		/// </summary>
		public static string VPS_CREATED(this ServiceInstance service, string lang = "en")
		{
			// A null ExecDetails and a null GetValue result both collapse to an empty string. The
			// service itself is dereferenced directly, so it must not be null here.
			string ipAddress = service.ExecDetails?.GetValue("IPv4_Address") ?? string.Empty;
			// An empty address adds no suffix. Otherwise the text ends with " (IP: " plus the
			// address and ")". The address is not trimmed, so a whitespace-only value still
			// produces a suffix.
			string ipSuffix = !string.IsNullOrEmpty(ipAddress) ? $" (IP: {ipAddress})" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Віртуальний сервер створено та запущено в роботу{ipSuffix}",
				"ru" => $"Виртуальный сервер создан и запущен в работу{ipSuffix}",
				_ => $"Virtual server created and started{ipSuffix}",
			};
		}

		/// <summary>
		/// Fixed text that carries no detail about the failure. The service argument is not read.
		/// </summary>
		public static string VPS_CREATE_FAILED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Помилка створення віртуального сервера",
				"ru" => "Ошибка создания виртуального сервера",
				_ => "Failed to create virtual server",
			};
		}

		/// <summary>
		/// Same fixed-text pattern as the other lifecycle messages: three literal strings and no
		/// use of the service argument.
		/// </summary>
		public static string VPS_SUSPENDED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Віртуальний сервер призупинено",
				"ru" => "Виртуальный сервер приостановлен",
				_ => "Virtual server suspended",
			};
		}

		/// <summary>
		/// Fixed resume text, the counterpart of VPS_SUSPENDED. The service is not read.
		/// </summary>
		public static string VPS_RESUMED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Роботу віртуального сервера відновлено",
				"ru" => "Работа виртуального сервера возобновлена",
				_ => "Virtual server resumed",
			};
		}

		/// <summary>
		/// Fixed deletion text with no identifying data from the service.
		/// </summary>
		public static string VPS_DELETED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Віртуальний сервер видалено",
				"ru" => "Виртуальный сервер удалён",
				_ => "Virtual server deleted",
			};
		}

		/// <summary>
		/// Builds the reinstall message from the value stored in Details under "OperationSystem".
		/// That value is handed to OS.ByShortName, and the FullName of the returned object is
		/// placed in the text. Both service and Details are read without null checks, so both must
		/// be set.
		/// </summary>
		public static string VPS_OSCHANGED(this ServiceInstance service, string lang = "en")
		{
			var os = OS.ByShortName(service.Details.GetValue("OperationSystem")).FullName;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Переінстальована операційна система на {os}",
				"ru" => $"Переинсталлирована операционная система на {os}",
				_ => $"Operation system reinstalled {os}",
			};
		}

		/// <summary>
		/// Fixed text. The key itself is not named, and the service is not read.
		/// </summary>
		public static string VPS_SSHKEYAPPLY(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Додано SSH ключ",
				"ru" => "Добавлен SSH ключ",
				_ => "SSH key added",
			};
		}

		/// <summary>
		/// Fixed text about the administrator password reset. No password or user data is included.
		/// </summary>
		public static string VPS_PASSWORDCHANGED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Скинуто пароль адміністратора",
				"ru" => "Сброшен пароль администратора",
				_ => "Resetting admin password",
			};
		}

		/// <summary>
		/// Power-on event with fixed text in each language.
		/// </summary>
		public static string VPS_POWERON(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Віртуальна машина запущена",
				"ru" => "Виртуальная машина запущена",
				_ => "Virtual server has been started",
			};
		}

		/// <summary>
		/// Power-off event with fixed text in each language.
		/// </summary>
		public static string VPS_POWEROFF(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Віртуальна машина зупинена",
				"ru" => "Виртуальная машина остановлена",
				_ => "Virtual server has been stopped",
			};
		}

		/// <summary>
		/// Reboot event with fixed text in each language.
		/// </summary>
		public static string VPS_REBOOT(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Віртуальну машину перезавантажено",
				"ru" => "Виртуальная машина перезагружена",
				_ => "Virtual server has been rebooted",
			};
		}

		/// <summary>
		/// Both tariff names are inserted as given, without trimming. A null name interpolates as
		/// an empty string, which leaves a gap after "from" or "to".
		/// </summary>
		public static string VPS_TARIFFCHANGED(this ServiceInstance service, string previousTariff, string nextTariff, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Змінено тарифний план з {previousTariff} на {nextTariff}",
				"ru" => $"Изменён тарифный план с {previousTariff} на {nextTariff}",
				_ => $"Tariff plan changed from {previousTariff} to {nextTariff}",
			};
		}

		/// <summary>
		/// The caller builds detailsSummary, and this method inserts it verbatim after the colon
		/// without adding any formatting.
		/// </summary>
		public static string VPS_ADDONSCHANGED(this ServiceInstance service, string detailsSummary, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Оновлено параметри сервера: {detailsSummary}",
				"ru" => $"Обновлены параметры сервера: {detailsSummary}",
				_ => $"Server addons updated: {detailsSummary}",
			};
		}

		/// <summary>
		/// Reports a machine that the external virtualization platform no longer has, as the text
		/// itself says. No service data is read.
		/// </summary>
		public static string VPS_DELETED_EXTERNAL(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Віртуальну машину видалено або не знайдено в OpenNebula",
				"ru" => "Виртуальная машина удалена или не найдена в OpenNebula",
				_ => "Virtual machine deleted or not found in OpenNebula",
			};
		}

		/// <summary>
		/// Chooses between a "changed" sentence that shows the old and new PTR values joined by an
		/// arrow, and a "set" sentence that shows only the new value.
		/// </summary>
		public static string VPS_RDNSCHANGED(this ServiceInstance service, string ipAddress, string previousPtr, string nextPtr, string lang = "en")
		{
			// A null, empty or whitespace-only previousPtr counts as having no earlier record. The
			// first assignment therefore reads "PTR record set for ..." instead of showing an
			// empty value before the arrow. nextPtr and ipAddress are inserted without checks.
			bool hadPrevious = !string.IsNullOrWhiteSpace(previousPtr);
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => hadPrevious
					? $"Змінено PTR-запис для {ipAddress}: {previousPtr} → {nextPtr}"
					: $"Встановлено PTR-запис для {ipAddress}: {nextPtr}",
				"ru" => hadPrevious
					? $"Изменена PTR-запись для {ipAddress}: {previousPtr} → {nextPtr}"
					: $"Установлена PTR-запись для {ipAddress}: {nextPtr}",
				_ => hadPrevious
					? $"PTR record changed for {ipAddress}: {previousPtr} → {nextPtr}"
					: $"PTR record set for {ipAddress}: {nextPtr}",
			};
		}

		/// <summary>
		/// Finds the mail domain of a service by trying Details keys in a fixed order: EmailDomain,
		/// then DomainName, then lowercase domainname. It returns the first value that is non-empty
		/// after trimming. The null-conditional chain lets a null service, null Details or missing
		/// key fall through to the next key, and an empty string is returned when all three miss.
		/// For example, an EmailDomain holding only spaces trims to length 0, fails the Length &gt;
		/// 0 pattern, and the DomainName value is used instead.
		/// </summary>
		public static string GetEmailDomain(this ServiceInstance service) =>
			service?.Details?.GetValue("EmailDomain", true)?.Trim() is { Length: > 0 } domain ? domain
			: service?.Details?.GetValue("DomainName", true)?.Trim() is { Length: > 0 } domain2 ? domain2
			: service?.Details?.GetValue("domainname", true)?.Trim() is { Length: > 0 } domain3 ? domain3
			: string.Empty;

		/// <summary>
		/// Returns one of two texts. Confirmed true means the mail domain is live. False means the
		/// service is active but domain ownership still has to be proven. Both forms add the domain
		/// from GetEmailDomain in parentheses when one is found.
		/// </summary>
		public static string EMAIL_CREATED(this ServiceInstance service, bool confirmed, string lang = "en")
		{
			string domain = service.GetEmailDomain();
			// GetEmailDomain already trims and never returns null, so this check only has to drop
			// the empty case.
			string suffix = !string.IsNullOrEmpty(domain) ? $" ({domain})" : string.Empty;
			return confirmed
				? LanguageExtensions.NormalizeLang(lang) switch
				{
					"uk" => $"Поштовий домен створено та активовано{suffix}",
					"ru" => $"Почтовый домен создан и активирован{suffix}",
					_ => $"Mail domain created and activated{suffix}",
				}
				: LanguageExtensions.NormalizeLang(lang) switch
				{
					"uk" => $"Послугу активовано{suffix}. Очікується підтвердження володіння доменом",
					"ru" => $"Услуга активирована{suffix}. Ожидается подтверждение владения доменом",
					_ => $"Service activated{suffix}. Domain ownership verification required",
				};
		}

		/// <summary>
		/// Pairs with the unconfirmed form of EMAIL_CREATED: it reports that the ownership check
		/// passed and builds the domain suffix the same way.
		/// </summary>
		public static string EMAIL_DOMAIN_CONFIRMED(this ServiceInstance service, string lang = "en")
		{
			string domain = service.GetEmailDomain();
			string suffix = !string.IsNullOrEmpty(domain) ? $" ({domain})" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Володіння доменом підтверджено, поштовий домен активовано{suffix}",
				"ru" => $"Владение доменом подтверждено, почтовый домен активирован{suffix}",
				_ => $"Domain ownership verified, mail domain activated{suffix}",
			};
		}

		/// <summary>
		/// Fixed suspension text for a mail domain. The domain name is not included.
		/// </summary>
		public static string EMAIL_SUSPENDED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Поштовий домен призупинено",
				"ru" => "Почтовый домен приостановлен",
				_ => "Mail domain suspended",
			};
		}

		/// <summary>
		/// Fixed resume text, the counterpart of EMAIL_SUSPENDED.
		/// </summary>
		public static string EMAIL_RESUMED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Роботу поштового домену відновлено",
				"ru" => "Работа почтового домена возобновлена",
				_ => "Mail domain resumed",
			};
		}

		/// <summary>
		/// Fixed deletion text. GetEmailDomain is not consulted here.
		/// </summary>
		public static string EMAIL_DELETED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Поштовий домен видалено",
				"ru" => "Почтовый домен удалён",
				_ => "Mail domain deleted",
			};
		}

		/// <summary>
		/// The caller's summary is inserted verbatim after the colon, as in the VPS and storage
		/// variants.
		/// </summary>
		public static string EMAIL_ADDONSCHANGED(this ServiceInstance service, string detailsSummary, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Оновлено параметри поштового домену: {detailsSummary}",
				"ru" => $"Обновлены параметры почтового домена: {detailsSummary}",
				_ => $"Mail domain addons updated: {detailsSummary}",
			};
		}

		/// <summary>
		/// The mailbox address is inserted as given, with no validation or trimming.
		/// </summary>
		public static string EMAIL_MAILBOX_CREATED(this ServiceInstance service, string email, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Створено поштову скриньку {email}",
				"ru" => $"Создан почтовый ящик {email}",
				_ => $"Mailbox {email} created",
			};
		}

		/// <summary>
		/// Same placement of email as in EMAIL_MAILBOX_CREATED. Only the verb changes.
		/// </summary>
		public static string EMAIL_MAILBOX_UPDATED(this ServiceInstance service, string email, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Оновлено параметри поштової скриньки {email}",
				"ru" => $"Обновлены параметры почтового ящика {email}",
				_ => $"Mailbox {email} updated",
			};
		}

		/// <summary>
		/// A null email interpolates as empty, which leaves a double space in the English text.
		/// </summary>
		public static string EMAIL_MAILBOX_DELETED(this ServiceInstance service, string email, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Видалено поштову скриньку {email}",
				"ru" => $"Удалён почтовый ящик {email}",
				_ => $"Mailbox {email} deleted",
			};
		}

		/// <summary>
		/// Reports new FTP/SMB storage and shows its login in parentheses when ExecDetails holds
		/// one.
		/// </summary>
		public static string STOR_CREATED(this ServiceInstance service, string lang = "en")
		{
			// The whole chain is null-conditional, unlike VPS_CREATED. A null service, null
			// ExecDetails or missing login all give a message without a suffix.
			string storLogin = service?.ExecDetails?.GetValue("login", true);
			// An empty login adds no suffix. The login is not trimmed.
			string suffix = !string.IsNullOrEmpty(storLogin) ? $" ({storLogin})" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"FTP/SMB сховище створено та активовано{suffix}",
				"ru" => $"FTP/SMB хранилище создано и активировано{suffix}",
				_ => $"FTP/SMB storage created and activated{suffix}",
			};
		}

		/// <summary>
		/// Fixed text that carries no detail about the failure.
		/// </summary>
		public static string STOR_CREATE_FAILED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Помилка створення FTP/SMB сховища",
				"ru" => "Ошибка создания FTP/SMB хранилища",
				_ => "Failed to create FTP/SMB storage",
			};
		}

		/// <summary>
		/// Fixed suspension text for the storage service.
		/// </summary>
		public static string STOR_SUSPENDED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "FTP/SMB сховище призупинено",
				"ru" => "FTP/SMB хранилище приостановлено",
				_ => "FTP/SMB storage suspended",
			};
		}

		/// <summary>
		/// Fixed resume text, the counterpart of STOR_SUSPENDED.
		/// </summary>
		public static string STOR_RESUMED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Роботу FTP/SMB сховища відновлено",
				"ru" => "Работа FTP/SMB хранилища возобновлена",
				_ => "FTP/SMB storage resumed",
			};
		}

		/// <summary>
		/// Fixed deletion text. The login is not shown here, unlike in STOR_CREATED.
		/// </summary>
		public static string STOR_DELETED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "FTP/SMB сховище видалено",
				"ru" => "FTP/SMB хранилище удалено",
				_ => "FTP/SMB storage deleted",
			};
		}

		/// <summary>
		/// The caller's summary is inserted verbatim after the colon.
		/// </summary>
		public static string STOR_ADDONSCHANGED(this ServiceInstance service, string detailsSummary, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Оновлено параметри FTP/SMB сховища: {detailsSummary}",
				"ru" => $"Обновлены параметры FTP/SMB хранилища: {detailsSummary}",
				_ => $"FTP/SMB storage addons updated: {detailsSummary}",
			};
		}

		/// <summary>
		/// Fixed text. The new password is never part of the message.
		/// </summary>
		public static string STOR_PASSWORD_CHANGED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Змінено пароль доступу до FTP/SMB сховища",
				"ru" => "Изменён пароль доступа к FTP/SMB хранилищу",
				_ => "FTP/SMB storage password changed",
			};
		}

		/// <summary>
		/// Describes a newly created IT service: its title, whether it is one-time or monthly, and
		/// the price text from spec.FormatFixedPrice. Every language ends by saying that full
		/// prepayment is expected. spec must not be null, because its members are read directly.
		/// </summary>
		public static string ITSERVICE_CREATED(this ServiceInstance service, ItServiceSpec spec, string lang = "en")
		{
			// The kind word comes from its own language switch over the same lang value, so it
			// matches the language of the sentence it is placed in. For lang "uk" and a one-time
			// spec, the Ukrainian sentence carries the Ukrainian word for one-time.
			string kind = spec.IsOneTime
				? LanguageExtensions.NormalizeLang(lang) switch { "uk" => "разова", "ru" => "разовая", _ => "one-time" }
				: LanguageExtensions.NormalizeLang(lang) switch { "uk" => "щомісячна", "ru" => "ежемесячная", _ => "monthly" };
			// Price formatting is left to spec.FormatFixedPrice. This method only places the
			// result in parentheses after the kind word.
			string priceText = spec.FormatFixedPrice();
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Створено IT-послугу «{spec.Title}» ({kind}, {priceText}). Очікується 100% передоплата",
				"ru" => $"Создана IT-услуга «{spec.Title}» ({kind}, {priceText}). Ожидается 100% предоплата",
				_ => $"IT service «{spec.Title}» created ({kind}, {priceText}). 100% prepayment required",
			};
		}

		/// <summary>
		/// Like ITSERVICE_CREATED, but without the kind word or the prepayment note. The title and
		/// price text come from spec in the same way.
		/// </summary>
		public static string ITSERVICE_UPDATED(this ServiceInstance service, ItServiceSpec spec, string lang = "en")
		{
			string priceText = spec.FormatFixedPrice();
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Оновлено параметри IT-послуги «{spec.Title}» ({priceText})",
				"ru" => $"Обновлены параметры IT-услуги «{spec.Title}» ({priceText})",
				_ => $"IT service «{spec.Title}» updated ({priceText})",
			};
		}

		/// <summary>
		/// Reports an IT service prepayment in dollars. For UAH-priced specs it also shows the spec
		/// price in UAH and the rate passed as nbuRate.
		/// </summary>
		public static string ITSERVICE_PAYMENT_RECEIVED(
			this ServiceInstance service,
			decimal usdAmount,
			ItServiceSpec spec,
			decimal? nbuRate,
			string lang = "en")
		{
			string amountText = usdAmount.ToString("0.00", CultureInfo.InvariantCulture);
			// The UAH part appears only when all three conditions hold: spec.IsUah is true,
			// nbuRate has a value, and that value is positive. A null or zero rate drops the part
			// without notice. The UAH figure is spec.Price and is not derived from usdAmount. The
			// rate uses "0.####", which keeps up to four decimals and drops trailing zeros, so
			// 41.25 prints as 41.25 and 41.0 as 41. For example, usdAmount 25, Price 1000 and rate
			// 40 give "$25.00 (1000.00 UAH, NBU 40)".
			string uahSuffix = spec.IsUah && nbuRate.HasValue && nbuRate.Value > 0
				? $" ({spec.Price.ToString("0.00", CultureInfo.InvariantCulture)} UAH, NBU {nbuRate.Value.ToString("0.####", CultureInfo.InvariantCulture)})"
				: string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Отримано передоплату за IT-послугу: ${amountText}{uahSuffix}",
				"ru" => $"Получена предоплата по IT-услуге: ${amountText}{uahSuffix}",
				_ => $"IT service prepayment received: ${amountText}{uahSuffix}",
			};
		}

		/// <summary>
		/// One-time specs get a fixed "paid and work started" sentence and ignore activeTo.
		/// Recurring specs report activation with an optional expiry, using the same null rule as
		/// VPS_RENEWED.
		/// </summary>
		public static string ITSERVICE_ACTIVATED(this ServiceInstance service, ItServiceSpec spec, DateTime? activeTo, string lang = "en")
		{
			// Returns early, so the expiry formatting below runs only for recurring services.
			if (spec.IsOneTime)
			{
				return LanguageExtensions.NormalizeLang(lang) switch
				{
					"uk" => "Разову IT-послугу оплачено та взято в роботу",
					"ru" => "Разовая IT-услуга оплачена и взята в работу",
					_ => "One-time IT service paid and work started",
				};
			}

			// A null activeTo leaves expiry null and selects the text without "until". A present
			// value is printed to the minute and labelled UTC without conversion.
			string expiry = activeTo?.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => expiry != null ? $"IT-послугу активовано до {expiry} UTC" : "IT-послугу активовано",
				"ru" => expiry != null ? $"IT-услуга активирована до {expiry} UTC" : "IT-услуга активирована",
				_ => expiry != null ? $"IT service activated until {expiry} UTC" : "IT service activated",
			};
		}

		/// <summary>
		/// Same expiry rule as VPS_RENEWED: a null activeTo drops the "until" clause, and a present
		/// one is printed to the minute with a UTC label.
		/// </summary>
		public static string ITSERVICE_RENEWED(this ServiceInstance service, DateTime? activeTo, string lang = "en")
		{
			string expiry = activeTo?.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => expiry != null ? $"IT-послугу продовжено до {expiry} UTC" : "IT-послугу продовжено",
				"ru" => expiry != null ? $"IT-услуга продлена до {expiry} UTC" : "IT-услуга продлена",
				_ => expiry != null ? $"IT service renewed until {expiry} UTC" : "IT service renewed",
			};
		}

		/// <summary>
		/// The text always gives non-payment as the reason, because the method has no parameter for
		/// any other cause.
		/// </summary>
		public static string ITSERVICE_SUSPENDED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "IT-послугу призупинено через відсутність оплати",
				"ru" => "IT-услуга приостановлена из-за отсутствия оплаты",
				_ => "IT service suspended due to non-payment",
			};
		}

		/// <summary>
		/// Reports a resumed IT service. The "until" clause appears only when activeTo has a value,
		/// with the same minute-precision UTC label as the other expiry messages.
		/// </summary>
		public static string ITSERVICE_RESUMED(this ServiceInstance service, DateTime? activeTo, string lang = "en")
		{
			string expiry = activeTo?.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => expiry != null ? $"Надання IT-послуги відновлено до {expiry} UTC" : "Надання IT-послуги відновлено",
				"ru" => expiry != null ? $"Предоставление IT-услуги возобновлено до {expiry} UTC" : "Предоставление IT-услуги возобновлено",
				_ => expiry != null ? $"IT service resumed until {expiry} UTC" : "IT service resumed",
			};
		}

		/// <summary>
		/// Closes a one-time IT service. Notes that are not blank are trimmed and appended after a
		/// colon, so notes "  done " give "One-time IT service completed: done".
		/// </summary>
		public static string ITSERVICE_COMPLETED(this ServiceInstance service, string notes, string lang = "en")
		{
			string notesSuffix = !string.IsNullOrWhiteSpace(notes) ? $": {notes.Trim()}" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Роботи за разовою IT-послугою виконано" + notesSuffix,
				"ru" => "Работы по разовой IT-услуге выполнены" + notesSuffix,
				_ => "One-time IT service completed" + notesSuffix,
			};
		}

		/// <summary>
		/// Records an administrator's request to end the service, which still needs client
		/// confirmation. A non-blank reason is trimmed and appended in parentheses after the whole
		/// sentence.
		/// </summary>
		public static string ITSERVICE_CANCEL_REQUESTED(this ServiceInstance service, string reason, string lang = "en")
		{
			string reasonSuffix = !string.IsNullOrWhiteSpace(reason) ? $" ({reason.Trim()})" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Адміністратор ініціював відмову від послуги. Очікується підтвердження клієнта" + reasonSuffix,
				"ru" => "Администратор инициировал отказ от услуги. Ожидается подтверждение клиента" + reasonSuffix,
				_ => "Administrator initiated service termination. Awaiting client confirmation" + reasonSuffix,
			};
		}

		/// <summary>
		/// Counterpart of ITSERVICE_CANCEL_REQUESTED for a request that was taken back. It takes no
		/// reason.
		/// </summary>
		public static string ITSERVICE_CANCEL_WITHDRAWN(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Запит адміністратора на відмову від послуги відкликано",
				"ru" => "Запрос администратора на отказ от услуги отозван",
				_ => "Administrator termination request withdrawn",
			};
		}

		/// <summary>
		/// Chooses the wording by who started the termination. True reports the client confirming
		/// an administrator's request. False reports the client refusing the service directly. Both
		/// end with the same closing sentence and the same optional reason suffix.
		/// </summary>
		public static string ITSERVICE_CANCELLED_CONFIRMED(this ServiceInstance service, bool initiatedByAdmin, string reason, string lang = "en")
		{
			// The reason suffix is computed before the branch so both wordings share it. A null or
			// blank reason adds nothing.
			string reasonSuffix = !string.IsNullOrWhiteSpace(reason) ? $" ({reason.Trim()})" : string.Empty;
			if (initiatedByAdmin)
			{
				return LanguageExtensions.NormalizeLang(lang) switch
				{
					"uk" => "Клієнт підтвердив припинення послуги («Послуга більше не надається»). Послугу закрито" + reasonSuffix,
					"ru" => "Клиент подтвердил прекращение услуги («Услуга больше не предоставляется»). Услуга закрыта" + reasonSuffix,
					_ => "Client confirmed service termination (\"Service is no longer provided\"). Service closed" + reasonSuffix,
				};
			}

			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Клієнт відмовився від послуги з підтвердженням («Послуга більше не надається»). Послугу закрито" + reasonSuffix,
				"ru" => "Клиент отказался от услуги с подтверждением («Услуга больше не предоставляется»). Услуга закрыта" + reasonSuffix,
				_ => "Client refused the service with confirmation (\"Service is no longer provided\"). Service closed" + reasonSuffix,
			};
		}

		/// <summary>
		/// Unlike the confirmed cancellation, the reason follows a colon instead of parentheses.
		/// For example, reason "duplicate" gives "Service force-closed by administrator:
		/// duplicate".
		/// </summary>
		public static string ITSERVICE_FORCE_CANCELLED(this ServiceInstance service, string reason, string lang = "en")
		{
			string reasonSuffix = !string.IsNullOrWhiteSpace(reason) ? $": {reason.Trim()}" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Послугу примусово закрито адміністратором" + reasonSuffix,
				"ru" => "Услуга принудительно закрыта администратором" + reasonSuffix,
				_ => "Service force-closed by administrator" + reasonSuffix,
			};
		}

		/// <summary>
		/// Describes an IT service entered by hand with a past start date, listing the title, start
		/// date, status and price. status is interpolated through its own string conversion, which
		/// does not change with lang.
		/// </summary>
		public static string ITSERVICE_BACKDATED_CREATED(
			this ServiceInstance service,
			ItServiceSpec spec,
			OrderState status,
			DateTime createdAt,
			string lang = "en")
		{
			// Only the day is shown. The time part of createdAt is dropped by the yyyy-MM-dd
			// pattern.
			string dateText = createdAt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
			string priceText = spec.FormatFixedPrice();
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"IT-послугу «{spec.Title}» перенесено вручну (дата початку {dateText}, статус {status}, {priceText})",
				"ru" => $"IT-услуга «{spec.Title}» перенесена вручную (дата начала {dateText}, статус {status}, {priceText})",
				_ => $"IT service «{spec.Title}» migrated manually (start date {dateText}, status {status}, {priceText})",
			};
		}

		/// <summary>
		/// Records an invoice added after the fact. invoiceNumber is inserted as given, and the
		/// amount gets a dollar sign and two decimals, so 99.9 becomes "$99.90".
		/// </summary>
		public static string ITSERVICE_HISTORICAL_INVOICE_ADDED(this ServiceInstance service, string invoiceNumber, decimal usdAmount, string lang = "en")
		{
			string amountText = usdAmount.ToString("0.00", CultureInfo.InvariantCulture);
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Додано історичний рахунок {invoiceNumber} (${amountText})",
				"ru" => $"Добавлен исторический счёт {invoiceNumber} (${amountText})",
				_ => $"Historical invoice {invoiceNumber} added (${amountText})",
			};
		}

		/// <summary>
		/// Records a past expense with its day and dollar amount. The yyyy-MM-dd pattern drops the
		/// time part of date.
		/// </summary>
		public static string ITSERVICE_HISTORICAL_EXPENSE_ADDED(this ServiceInstance service, decimal usdAmount, DateTime date, string lang = "en")
		{
			string amountText = usdAmount.ToString("0.00", CultureInfo.InvariantCulture);
			string dateText = date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Додано історичну витрату від {dateText} (${amountText})",
				"ru" => $"Добавлен исторический расход от {dateText} (${amountText})",
				_ => $"Historical expense added for {dateText} (${amountText})",
			};
		}

		/// <summary>
		/// Records an act of completed work by its number. actNumber is inserted without checks or
		/// trimming.
		/// </summary>
		public static string ITSERVICE_HISTORICAL_ACT_ADDED(this ServiceInstance service, string actNumber, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Додано акт виконаних робіт {actNumber}",
				"ru" => $"Добавлен акт выполненных работ {actNumber}",
				_ => $"Act of work {actNumber} added",
			};
		}

		/// <summary>
		/// A non-blank username is trimmed and shown in parentheses. A null or whitespace username
		/// gives the bare sentence.
		/// </summary>
		public static string HOSTING_CREATED(this ServiceInstance service, string username, string lang = "en")
		{
			string usernameSuffix = !string.IsNullOrWhiteSpace(username) ? $" ({username.Trim()})" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Обліковий запис хостингу створено{usernameSuffix}",
				"ru" => $"Учётная запись хостинга создана{usernameSuffix}",
				_ => $"Hosting account created{usernameSuffix}",
			};
		}

		/// <summary>
		/// Fixed suspension text for the hosting account.
		/// </summary>
		public static string HOSTING_SUSPENDED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Обліковий запис хостингу призупинено",
				"ru" => "Учётная запись хостинга приостановлена",
				_ => "Hosting account suspended",
			};
		}

		/// <summary>
		/// Fixed resume text, the counterpart of HOSTING_SUSPENDED.
		/// </summary>
		public static string HOSTING_RESUMED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Роботу облікового запису хостингу відновлено",
				"ru" => "Работа учётной записи хостинга возобновлена",
				_ => "Hosting account resumed",
			};
		}

		/// <summary>
		/// Fixed deletion text. The username is not repeated here.
		/// </summary>
		public static string HOSTING_DELETED(this ServiceInstance service, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Обліковий запис хостингу видалено",
				"ru" => "Учётная запись хостинга удалена",
				_ => "Hosting account deleted",
			};
		}

		/// <summary>
		/// Shows only the current plan, trimmed, and drops the parentheses when the plan is blank.
		/// </summary>
		public static string HOSTING_PLAN_UPDATED(this ServiceInstance service, string tariffPlan, string lang = "en")
		{
			string planSuffix = !string.IsNullOrWhiteSpace(tariffPlan) ? $" ({tariffPlan.Trim()})" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Оновлено параметри хостингу{planSuffix}",
				"ru" => $"Обновлены параметры хостинга{planSuffix}",
				_ => $"Hosting plan updated{planSuffix}",
			};
		}

		/// <summary>
		/// Both names are inserted as given. By contrast, HOSTING_PLAN_UPDATED trims its single
		/// plan and can omit it.
		/// </summary>
		public static string HOSTING_TARIFF_CHANGED(this ServiceInstance service, string previousTariff, string nextTariff, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Змінено тарифний план хостингу з {previousTariff} на {nextTariff}",
				"ru" => $"Изменён тарифный план хостинга с {previousTariff} на {nextTariff}",
				_ => $"Hosting tariff changed from {previousTariff} to {nextTariff}",
			};
		}

		/// <summary>
		/// method names the failed operation and is wrapped in single quotes. A non-blank error is
		/// trimmed and follows a colon. For example, method "suspend" with an empty error gives
		/// "Hosting operation 'suspend' failed".
		/// </summary>
		public static string HOSTING_OPERATION_FAILED(this ServiceInstance service, string method, string error, string lang = "en")
		{
			string errorSuffix = !string.IsNullOrWhiteSpace(error) ? $": {error.Trim()}" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Помилка операції хостингу '{method}'{errorSuffix}",
				"ru" => $"Ошибка операции хостинга '{method}'{errorSuffix}",
				_ => $"Hosting operation '{method}' failed{errorSuffix}",
			};
		}

		/// <summary>
		/// username is inserted without a blank check, so a null leaves the English sentence ending
		/// in "for ". The password itself is never included.
		/// </summary>
		public static string HOSTING_PASSWORD_UPDATED(this ServiceInstance service, string username, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Оновлено пароль панелі керування для {username}",
				"ru" => $"Обновлён пароль панели управления для {username}",
				_ => $"Control panel password updated for {username}",
			};
		}

		/// <summary>
		/// When phpCliVersion is not blank, the trimmed version is appended in parentheses after
		/// "PHP-CLI". For example, version text v gives "SSH access enabled for u (PHP-CLI v)".
		/// </summary>
		public static string HOSTING_SSH_ENABLED(this ServiceInstance service, string username, string phpCliVersion, string lang = "en")
		{
			string phpSuffix = !string.IsNullOrWhiteSpace(phpCliVersion) ? $" (PHP-CLI {phpCliVersion.Trim()})" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Увімкнено SSH-доступ для {username}{phpSuffix}",
				"ru" => $"Включён SSH-доступ для {username}{phpSuffix}",
				_ => $"SSH access enabled for {username}{phpSuffix}",
			};
		}

		/// <summary>
		/// Counterpart of HOSTING_SSH_ENABLED. It carries no version part.
		/// </summary>
		public static string HOSTING_SSH_DISABLED(this ServiceInstance service, string username, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Вимкнено SSH-доступ для {username}",
				"ru" => $"Отключён SSH-доступ для {username}",
				_ => $"SSH access disabled for {username}",
			};
		}

		/// <summary>
		/// Both values are inserted as given. Unlike HOSTING_SSH_ENABLED, there is no blank check
		/// on the version.
		/// </summary>
		public static string HOSTING_PHPCLI_UPDATED(this ServiceInstance service, string username, string phpCliVersion, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Змінено версію PHP-CLI для {username} на {phpCliVersion}",
				"ru" => $"Изменена версия PHP-CLI для {username} на {phpCliVersion}",
				_ => $"PHP-CLI version changed for {username} to {phpCliVersion}",
			};
		}

		/// <summary>
		/// The key name is quoted with «» in Ukrainian and Russian and with escaped double quotes
		/// in English.
		/// </summary>
		public static string HOSTING_SSH_KEY_ATTACHED(this ServiceInstance service, string username, string keyName, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Підключено SSH-ключ «{keyName}» до облікового запису {username}",
				"ru" => $"Подключён SSH-ключ «{keyName}» к учётной записи {username}",
				_ => $"SSH key \"{keyName}\" attached to {username}",
			};
		}

		/// <summary>
		/// Same quoting rules as HOSTING_SSH_KEY_ATTACHED. Only the verb and preposition change.
		/// </summary>
		public static string HOSTING_SSH_KEY_DETACHED(this ServiceInstance service, string username, string keyName, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Відключено SSH-ключ «{keyName}» від облікового запису {username}",
				"ru" => $"Отключён SSH-ключ «{keyName}» от учётной записи {username}",
				_ => $"SSH key \"{keyName}\" detached from {username}",
			};
		}

		/// <summary>
		/// From here on the methods are plain static helpers rather than extension methods. They
		/// take the domain name directly and are called on the class, for example
		/// ServiceInstanceLogExtensions.DOMAIN_TECH_CREATED(name, lang).
		/// </summary>
		public static string DOMAIN_TECH_CREATED(string domainName, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Створено технічний домен {domainName}",
				"ru" => $"Создан технический домен {domainName}",
				_ => $"Technical domain {domainName} created",
			};
		}

		/// <summary>
		/// Covers a zone whose delegation is already confirmed. DOMAIN_ZONE_CREATED_PENDING_NS
		/// covers the waiting case.
		/// </summary>
		public static string DOMAIN_ZONE_CREATED_DELEGATED(string domainName, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"DNS-зону {domainName} створено, делегування підтверджено",
				"ru" => $"DNS-зона {domainName} создана, делегирование подтверждено",
				_ => $"DNS zone {domainName} created, delegation verified",
			};
		}

		/// <summary>
		/// A null deadline prints as "-", which gives "... waiting for NS delegation until - UTC".
		/// A present deadline is printed to the minute and labelled UTC without conversion.
		/// </summary>
		public static string DOMAIN_ZONE_CREATED_PENDING_NS(string domainName, DateTime? deadlineUtc, string lang = "en")
		{
			string deadline = deadlineUtc?.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) ?? "-";
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"DNS-зону {domainName} створено, очікується NS-делегування до {deadline} UTC",
				"ru" => $"DNS-зона {domainName} создана, ожидается NS-делегирование до {deadline} UTC",
				_ => $"DNS zone {domainName} created, waiting for NS delegation until {deadline} UTC",
			};
		}

		/// <summary>
		/// Only the date of the expiry is shown. A null expiresAt becomes "-", so the sentence
		/// still reads "registered until -".
		/// </summary>
		public static string DOMAIN_REGISTERED(string domainName, DateTime? expiresAt, string lang = "en")
		{
			string expiry = expiresAt?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? "-";
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Домен {domainName} зареєстровано до {expiry}",
				"ru" => $"Домен {domainName} зарегистрирован до {expiry}",
				_ => $"Domain {domainName} registered until {expiry}",
			};
		}

		/// <summary>
		/// details is free text from the caller. When it is not blank, it is trimmed and appended
		/// after a colon.
		/// </summary>
		public static string DOMAIN_REGISTRATION_PENDING(string domainName, string details, string lang = "en")
		{
			string detailsSuffix = !string.IsNullOrWhiteSpace(details) ? $": {details.Trim()}" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Заявку на реєстрацію домену {domainName} прийнято, очікується обробка{detailsSuffix}",
				"ru" => $"Заявка на регистрацию домена {domainName} принята, ожидается обработка{detailsSuffix}",
				_ => $"Domain {domainName} registration accepted, pending{detailsSuffix}",
			};
		}

		/// <summary>
		/// Same suffix rule as DOMAIN_REGISTRATION_PENDING: non-blank details are trimmed and
		/// follow a colon.
		/// </summary>
		public static string DOMAIN_TRANSFER_REQUESTED(string domainName, string details, string lang = "en")
		{
			string detailsSuffix = !string.IsNullOrWhiteSpace(details) ? $": {details.Trim()}" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Запитано трансфер домену {domainName}{detailsSuffix}",
				"ru" => $"Запрошен трансфер домена {domainName}{detailsSuffix}",
				_ => $"Transfer of {domainName} requested{detailsSuffix}",
			};
		}

		/// <summary>
		/// Same null-to-"-" expiry rule as DOMAIN_REGISTERED. The English text places the date
		/// after "expires".
		/// </summary>
		public static string DOMAIN_TRANSFER_COMPLETED(string domainName, DateTime? expiresAt, string lang = "en")
		{
			string expiry = expiresAt?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? "-";
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Трансфер домену {domainName} завершено, дійсний до {expiry}",
				"ru" => $"Трансфер домена {domainName} завершён, действителен до {expiry}",
				_ => $"Transfer of {domainName} completed, expires {expiry}",
			};
		}

		/// <summary>
		/// Date-only expiry, and a null value prints "-".
		/// </summary>
		public static string DOMAIN_RENEWED(string domainName, DateTime? expiresAt, string lang = "en")
		{
			string expiry = expiresAt?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? "-";
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Домен {domainName} продовжено до {expiry}",
				"ru" => $"Домен {domainName} продлён до {expiry}",
				_ => $"Domain {domainName} renewed until {expiry}",
			};
		}

		/// <summary>
		/// removalDate is a non-nullable DateTime, so unlike the expiry methods there is no "-"
		/// fallback. Only the day is printed.
		/// </summary>
		public static string DOMAIN_SUSPENDED(string domainName, DateTime removalDate, string lang = "en")
		{
			string removal = removalDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Домен {domainName} призупинено, видалення заплановано на {removal}",
				"ru" => $"Домен {domainName} приостановлен, удаление запланировано на {removal}",
				_ => $"Domain {domainName} suspended, removal on {removal}",
			};
		}

		/// <summary>
		/// Fixed resume text that includes the domain name.
		/// </summary>
		public static string DOMAIN_RESUMED(string domainName, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Роботу домену {domainName} відновлено",
				"ru" => $"Работа домена {domainName} возобновлена",
				_ => $"Domain {domainName} resumed",
			};
		}

		/// <summary>
		/// Fixed deletion text that includes the domain name.
		/// </summary>
		public static string DOMAIN_DELETED(string domainName, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Домен {domainName} видалено",
				"ru" => $"Домен {domainName} удалён",
				_ => $"Domain {domainName} deleted",
			};
		}

		/// <summary>
		/// nameservers arrives as one preformatted string. The caller decides the separators and
		/// the order.
		/// </summary>
		public static string DOMAIN_NAMESERVERS_UPDATED(string domainName, string nameservers, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"NS-сервери для {domainName} змінено на {nameservers}",
				"ru" => $"NS-серверы для {domainName} изменены на {nameservers}",
				_ => $"Nameservers of {domainName} set to {nameservers}",
			};
		}

		/// <summary>
		/// Builds the privacy word and the sentence in two separate switches on the same lang, so
		/// the word is in the same language as its sentence. Ukrainian and Russian each use their
		/// own word.
		/// </summary>
		public static string DOMAIN_CONTACTS_UPDATED(string domainName, bool privacyEnabled, string lang = "en")
		{
			string privacyText = LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => privacyEnabled ? "увімкнено" : "вимкнено",
				"ru" => privacyEnabled ? "включена" : "отключена",
				_ => privacyEnabled ? "enabled" : "disabled",
			};

			// The "WHOIS privacy" label stays in English in all three texts. Only the state word
			// is translated.
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Контакти домену {domainName} оновлено у реєстратора (WHOIS privacy: {privacyText})",
				"ru" => $"Контакты домена {domainName} обновлены у регистратора (WHOIS privacy: {privacyText})",
				_ => $"Contacts of {domainName} updated at registrar (WHOIS privacy: {privacyText})",
			};
		}

		/// <summary>
		/// Built with concatenation instead of interpolation. A null domainName concatenates as
		/// empty.
		/// </summary>
		public static string DOMAIN_TRANSFER_MANUAL_CONTACT_REQUIRED(string domainName, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Перенесення послуги: потрібне ручне оновлення контактів реєстратора для " + domainName,
				"ru" => "Перенос услуги: требуется ручное обновление контактов регистратора для " + domainName,
				_ => "Service transfer: manual registrar contact update required for " + domainName,
			};
		}

		/// <summary>
		/// A non-blank note is trimmed and appended in parentheses. The English text puts the note
		/// directly after the domain name.
		/// </summary>
		public static string DOMAIN_TRANSFER_CONTACTS_SYNCED(string domainName, string note, string lang = "en")
		{
			string noteSuffix = !string.IsNullOrWhiteSpace(note) ? $" ({note.Trim()})" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Перенесення послуги: контакти домену " + domainName + " синхронізовано у реєстратора" + noteSuffix,
				"ru" => "Перенос услуги: контакты домена " + domainName + " синхронизированы у регистратора" + noteSuffix,
				_ => "Service transfer: domain contacts synced at registrar for " + domainName + noteSuffix,
			};
		}

		/// <summary>
		/// A non-blank reason is trimmed and follows a colon at the end of the sentence.
		/// </summary>
		public static string DOMAIN_TRANSFER_CONTACTS_SYNC_MANUAL(string domainName, string reason, string lang = "en")
		{
			string reasonSuffix = !string.IsNullOrWhiteSpace(reason) ? $": {reason.Trim()}" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Перенесення послуги: синхронізація контактів реєстратора для " + domainName + " потребує ручної дії" + reasonSuffix,
				"ru" => "Перенос услуги: синхронизация контактов регистратора для " + domainName + " требует ручного действия" + reasonSuffix,
				_ => "Service transfer: registrar contact sync requires manual action for " + domainName + reasonSuffix,
			};
		}

		/// <summary>
		/// Same reason-suffix rule as DOMAIN_TRANSFER_CONTACTS_SYNC_MANUAL.
		/// </summary>
		public static string DOMAIN_TRANSFER_CONTACTS_SYNC_ERROR(string domainName, string reason, string lang = "en")
		{
			string reasonSuffix = !string.IsNullOrWhiteSpace(reason) ? $": {reason.Trim()}" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Перенесення послуги: помилка синхронізації контактів реєстратора для " + domainName + reasonSuffix,
				"ru" => "Перенос услуги: ошибка синхронизации контактов регистратора для " + domainName + reasonSuffix,
				_ => "Service transfer: registrar contact sync error for " + domainName + reasonSuffix,
			};
		}

		/// <summary>
		/// Normalizes lang once and reuses the result for both the admin suffix and the sentence,
		/// so the two always share a language. A null expiresAt prints "-".
		/// </summary>
		public static string DOMAIN_ADMIN_MAPPED(string domainName, string registrar, DateTime? expiresAt, string adminEmail, string lang = "en")
		{
			string expiry = expiresAt?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? "-";
			string normalized = LanguageExtensions.NormalizeLang(lang);
			// A blank adminEmail gives no suffix, so the sentence ends right after the expiry.
			// Otherwise the trimmed address follows a translated label in parentheses.
			string adminSuffix = !string.IsNullOrWhiteSpace(adminEmail) ? normalized switch
			{
				"uk" => " (адміністратор: " + adminEmail.Trim() + ")",
				"ru" => " (администратор: " + adminEmail.Trim() + ")",
				_ => " (by admin: " + adminEmail.Trim() + ")",
			} : string.Empty;
			return normalized switch
			{
				"uk" => $"Домен {domainName} адміністративно прив'язано від реєстратора {registrar}, дійсний до {expiry}{adminSuffix}",
				"ru" => $"Домен {domainName} административно привязан от регистратора {registrar}, действителен до {expiry}{adminSuffix}",
				_ => $"Domain {domainName} administratively mapped from registrar {registrar}, expires {expiry}{adminSuffix}",
			};
		}

		/// <summary>
		/// Fixed text around the domain name. It states both the verified delegation and the
		/// activation.
		/// </summary>
		public static string DOMAIN_NS_VERIFIED(string domainName, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "NS-делегування домену " + domainName + " підтверджено, послугу активовано",
				"ru" => "NS-делегирование домена " + domainName + " подтверждено, услуга активирована",
				_ => "NS delegation of " + domainName + " verified, service activated",
			};
		}

		/// <summary>
		/// Reports, as its text says, that the NS wait ran out: the zone was unloaded but the
		/// hosting link was kept.
		/// </summary>
		public static string DOMAIN_NS_DEADLINE_EXPIRED_HOSTING_KEPT(string domainName, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Термін очікування NS-делегування для " + domainName + " минув; DNS-зону вивантажено (використовуються зовнішні NS), прив'язку до хостингу збережено",
				"ru" => "Срок ожидания NS-делегирования для " + domainName + " истёк; DNS-зона выгружена (используются внешние NS), привязка к хостингу сохранена",
				_ => "NS delegation deadline expired for " + domainName + "; DNS zone unloaded (external NS in use), hosting link preserved",
			};
		}

		/// <summary>
		/// nameservers follows a colon and is not checked. A null or empty value leaves the text
		/// ending in ": ".
		/// </summary>
		public static string DOMAIN_NS_LOST(string domainName, string nameservers, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Втрачено NS-делегування домену " + domainName + ": " + nameservers,
				"ru" => "Утеряно NS-делегирование домена " + domainName + ": " + nameservers,
				_ => "NS delegation of " + domainName + " lost: " + nameservers,
			};
		}

		/// <summary>
		/// hostingServiceNumber is printed after "#" with the default integer format. For example,
		/// panel type P and number 17 give "Subdomain s attached from P #17".
		/// </summary>
		public static string DOMAIN_SUBDOMAIN_ATTACHED(string subdomain, string panelType, int hostingServiceNumber, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Піддомен {subdomain} підключено з хостингу {panelType} #{hostingServiceNumber}",
				"ru" => $"Поддомен {subdomain} подключён из хостинга {panelType} #{hostingServiceNumber}",
				_ => $"Subdomain {subdomain} attached from {panelType} #{hostingServiceNumber}",
			};
		}

		/// <summary>
		/// Names the hosting by panel type, number and panel username, then the domain it was
		/// attached to.
		/// </summary>
		public static string DOMAIN_HOSTING_ATTACHED(string domainName, string panelType, int hostingServiceNumber, string panelUsername, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Хостинг {panelType} #{hostingServiceNumber} ({panelUsername}) прив'язано до домену {domainName}",
				"ru" => $"Хостинг {panelType} #{hostingServiceNumber} ({panelUsername}) привязан к домену {domainName}",
				_ => $"Hosting {panelType} #{hostingServiceNumber} ({panelUsername}) attached to domain {domainName}",
			};
		}

		/// <summary>
		/// Uses the same hosting identification as DOMAIN_HOSTING_ATTACHED, but with the domain as
		/// the subject.
		/// </summary>
		public static string DOMAIN_AUTO_ADDED_FROM_HOSTING(string domainName, string panelType, int hostingServiceNumber, string panelUsername, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Домен {domainName} автоматично додано з хостингу {panelType} #{hostingServiceNumber} ({panelUsername})",
				"ru" => $"Домен {domainName} автоматически добавлен из хостинга {panelType} #{hostingServiceNumber} ({panelUsername})",
				_ => $"Domain {domainName} automatically added from {panelType} #{hostingServiceNumber} ({panelUsername})",
			};
		}

		/// <summary>
		/// States that the DNS zone stays after the hosting link is removed.
		/// </summary>
		public static string DOMAIN_HOSTING_DETACHED_ZONE_RETAINED(string domainName, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Хостинг відв'язано від домену {domainName}; DNS-зону збережено",
				"ru" => $"Хостинг отвязан от домена {domainName}; DNS-зона сохранена",
				_ => $"Hosting detached from {domainName}; DNS zone retained",
			};
		}

		/// <summary>
		/// Fixed text around the domain name. It names the provider's own nameservers.
		/// </summary>
		public static string DOMAIN_ZONE_REACTIVATED(string domainName, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"DNS-зону {domainName} повторно активовано на NS-серверах VelroRa",
				"ru" => $"DNS-зона {domainName} повторно активирована на NS-серверах VelroRa",
				_ => $"DNS zone {domainName} reactivated on VelroRa nameservers",
			};
		}

		/// <summary>
		/// Counterpart of DOMAIN_ZONE_REACTIVATED, for external-nameserver mode.
		/// </summary>
		public static string DOMAIN_ZONE_DISABLED_EXTERNAL(string domainName, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"DNS-зону VelroRa для {domainName} вимкнено (режим зовнішніх NS)",
				"ru" => $"DNS-зона VelroRa для {domainName} отключена (режим внешних NS)",
				_ => $"VelroRa DNS zone disabled for {domainName} (external NS mode)",
			};
		}

		/// <summary>
		/// The domain itself is not part of the text. Only the source hosting is named.
		/// </summary>
		public static string DOMAIN_MIGRATED_FROM_HOSTING(string panelType, int hostingServiceNumber, string panelUsername, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Перенесено з хостингу {panelType} #{hostingServiceNumber} ({panelUsername})",
				"ru" => $"Перенесено с хостинга {panelType} #{hostingServiceNumber} ({panelUsername})",
				_ => $"Migrated from {panelType} #{hostingServiceNumber} ({panelUsername})",
			};
		}

		/// <summary>
		/// In Ukrainian and Russian, userId sits in parentheses after the domain. English puts it
		/// at the end after "by user", built by concatenation inside an interpolated string that
		/// has no holes.
		/// </summary>
		public static string DOMAIN_AUTH_CODE_REQUESTED(string domainName, string userId, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Запитано код трансферу (Auth-Code) для домену {domainName} (користувач {userId})",
				"ru" => $"Запрошен код трансфера (Auth-Code) для домена {domainName} (пользователь {userId})",
				_ => $"Transfer auth code of " + domainName + " was requested by user " + userId,
			};
		}

		public static string DOMAIN_DNS_RECORD_ADDED(string recordName, string recordType, string lang = "en")
		{
			// A blank recordName is shown as "@", the usual shorthand for the zone apex. Other
			// names are kept untrimmed, so an empty name with type A gives "DNS record added: @
			// A".
			string name = string.IsNullOrWhiteSpace(recordName) ? "@" : recordName;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Додано DNS-запис: " + name + " " + recordType,
				"ru" => "Добавлена DNS-запись: " + name + " " + recordType,
				_ => "DNS record added: " + name + " " + recordType,
			};
		}

		public static string DOMAIN_DNS_RECORD_CHANGED(string recordName, string recordType, string lang = "en")
		{
			// Same "@" substitution for a blank name as DOMAIN_DNS_RECORD_ADDED.
			string name = string.IsNullOrWhiteSpace(recordName) ? "@" : recordName;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Змінено DNS-запис: " + name + " " + recordType,
				"ru" => "Изменена DNS-запись: " + name + " " + recordType,
				_ => "DNS record changed: " + name + " " + recordType,
			};
		}

		public static string DOMAIN_DNS_RECORD_DELETED(string recordName, string recordType, string lang = "en")
		{
			// Same "@" substitution for a blank name. recordType is inserted as given.
			string name = string.IsNullOrWhiteSpace(recordName) ? "@" : recordName;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Видалено DNS-запис: " + name + " " + recordType,
				"ru" => "Удалена DNS-запись: " + name + " " + recordType,
				_ => "DNS record deleted: " + name + " " + recordType,
			};
		}

		/// <summary>
		/// Normalizes lang once so the reference suffix and the sentence match. English shows the
		/// direction with "-&gt;", while Ukrainian and Russian use the "→" character.
		/// </summary>
		public static string SERVICE_TRANSFER_INITIATED(string adminEmail, string fromEmail, string toEmail, string ticketRef, string lang = "en")
		{
			string normalized = LanguageExtensions.NormalizeLang(lang);
			// A blank ticketRef adds nothing. Otherwise the trimmed reference goes in parentheses
			// after a translated label.
			string ticketSuffix = string.IsNullOrWhiteSpace(ticketRef) ? string.Empty : normalized switch
			{
				"uk" => " (звернення: " + ticketRef.Trim() + ")",
				"ru" => " (обращение: " + ticketRef.Trim() + ")",
				_ => " (ticket: " + ticketRef.Trim() + ")",
			};
			return normalized switch
			{
				"uk" => $"Ініційовано перенесення послуги адміністратором {adminEmail}: {fromEmail} → {toEmail}{ticketSuffix}",
				"ru" => $"Инициирован перенос услуги администратором {adminEmail}: {fromEmail} → {toEmail}{ticketSuffix}",
				_ => $"Service transfer initiated by {adminEmail}: {fromEmail} -> {toEmail}{ticketSuffix}",
			};
		}

		/// <summary>
		/// Names the administrator and the address the confirmation was resent to, which is
		/// fromEmail. There is no target owner in this text.
		/// </summary>
		public static string SERVICE_TRANSFER_RESENT(string adminEmail, string fromEmail, string lang = "en")
		{
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Лист підтвердження перенесення послуги повторно надіслано адміністратором " + adminEmail + " на " + fromEmail,
				"ru" => "Письмо подтверждения переноса услуги повторно отправлено администратором " + adminEmail + " на " + fromEmail,
				_ => "Service transfer confirmation email resent by " + adminEmail + " to " + fromEmail,
			};
		}

		/// <summary>
		/// A non-blank reason is trimmed and follows a colon after the administrator's address.
		/// </summary>
		public static string SERVICE_TRANSFER_CANCELLED(string adminEmail, string reason, string lang = "en")
		{
			string reasonSuffix = !string.IsNullOrWhiteSpace(reason) ? $": {reason.Trim()}" : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => "Перенесення послуги скасовано адміністратором " + adminEmail + reasonSuffix,
				"ru" => "Перенос услуги отменён администратором " + adminEmail + reasonSuffix,
				_ => "Service transfer cancelled by " + adminEmail + reasonSuffix,
			};
		}

		/// <summary>
		/// States a completed ownership change with both owners, the initiating administrator, and
		/// the IP from which the email code was confirmed.
		/// </summary>
		public static string SERVICE_TRANSFER_COMPLETED(string fromEmail, string toEmail, string adminEmail, string clientIp, string lang = "en")
		{
			// ipText holds the trimmed clientIp. When clientIp is blank, it holds the literal
			// "unknown", which is not translated.
			string ipText = string.IsNullOrWhiteSpace(clientIp) ? "unknown" : clientIp.Trim();
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Право власності на послугу передано від {fromEmail} до {toEmail} (ініціював {adminEmail}, підтверджено кодом з e-mail, IP {ipText})",
				"ru" => $"Право собственности на услугу передано от {fromEmail} к {toEmail} (инициировал {adminEmail}, подтверждено кодом из e-mail, IP {ipText})",
				_ => $"Service ownership transferred from {fromEmail} to {toEmail} (initiated by {adminEmail}, confirmed via email code from IP {ipText})",
			};
		}

		/// <summary>
		/// Links a service to its legacy record by label, number and optional details. For example,
		/// label " VPS " trims to "VPS ", and with number 42 and blank details the result is
		/// "Migrated from legacy VPS ServiceOrder #42". A blank label gives "Migrated from legacy
		/// ServiceOrder #42".
		/// </summary>
		public static string SERVICE_MIGRATED_FROM_LEGACY(string serviceTypeLabel, int legacyNumber, string details, string lang = "en")
		{
			string detailsSuffix = !string.IsNullOrWhiteSpace(details) ? $" ({details.Trim()})" : string.Empty;
			// The trailing space is part of kind. A present label therefore sits one space before
			// "#" or "ServiceOrder", and an absent label leaves no double space.
			string kind = !string.IsNullOrWhiteSpace(serviceTypeLabel) ? serviceTypeLabel.Trim() + " " : string.Empty;
			return LanguageExtensions.NormalizeLang(lang) switch
			{
				"uk" => $"Перенесено зі старої послуги {kind}#{legacyNumber}{detailsSuffix}",
				"ru" => $"Перенесено из старой услуги {kind}#{legacyNumber}{detailsSuffix}",
				_ => $"Migrated from legacy {kind}ServiceOrder #{legacyNumber}{detailsSuffix}",
			};
		}
	}
}
