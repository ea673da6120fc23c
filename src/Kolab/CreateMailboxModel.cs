/*
 * Carries the form input for creating a mailbox. It holds the address part, person names, a
 * password, and mail and Seafile storage sizes, each with a unit selector. Data annotation
 * attributes validate the input and give Russian display names and error messages.
 */
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Kolab
{
	public class CreateMailboxModel
	{
		/// <summary>
		/// Carries no attributes, so model validation never checks it.
		/// </summary>
		public bool AllowCreate { get; set; }

		[Display(Name = "Домен")]
		public string Domain { get; set; }

		/// <summary>
		/// The address part must be one or more letters, digits, dots, underscores or hyphens, so
		/// "a.b-c_1" passes while "a b" or "a@b" fails.
		/// </summary>
		[Required(AllowEmptyStrings = false, ErrorMessage = "Обязательное поле")]
		[Display(Name = "Адрес")]
		[RegularExpression("^[0-9a-zA-Z._-]+$", ErrorMessage = "Присутсвуют недопустимые символы")]
		public string Name { get; set; }

		[Required(AllowEmptyStrings = false, ErrorMessage = "Обязательное поле")]
		[Display(Name = "Имя")]
		public string Firstname { get; set; }

		[Required(AllowEmptyStrings = false, ErrorMessage = "Обязательное поле")]
		[Display(Name = "Фамилия")]
		public string Lastname { get; set; }

		[Required(AllowEmptyStrings = false, ErrorMessage = "Обязательное поле")]
		[Display(Name = "Пароль")]
		[DataType(DataType.Password)]
		[StringLength(64, ErrorMessage = "Пароль не менее 8 и не более 64 символов", MinimumLength = 8)]
		public string Password { get; set; }

		/// <summary>
		/// Required never fails on a non-nullable decimal, so only the Range check rejects zero or
		/// a negative size.
		/// </summary>
		[Required(AllowEmptyStrings = false, ErrorMessage = "Обязательное поле")]
		[Display(Name = "Размер почтового ящика")]
		[Range(1, int.MaxValue, ErrorMessage = "Размер должен быть больше 0")]
		[DisplayFormat(DataFormatString = "{0:F2}", ApplyFormatInEditMode = true)]
		public decimal Size { get; set; }

		/// <summary>
		/// No attribute compares Size against this limit.
		/// </summary>
		public long MaxSize { get; set; }

		[Required(AllowEmptyStrings = false, ErrorMessage = "Обязательное поле")]
		[Display(Name = "Размер хранилища Seafile")]
		[Range(1, int.MaxValue, ErrorMessage = "Размер должен быть больше 0")]
		[DisplayFormat(DataFormatString = "{0:F2}", ApplyFormatInEditMode = true)]
		public decimal SeafileSize { get; set; }

		public long SeafileMaxSize { get; set; }


		/// <summary>
		/// Plain int with no range check, so any unit value passes validation.
		/// </summary>
		[Display(Name = "Ед.изм.")]
		public int MailUnit { get; set; }

		[Display(Name = "Ед.изм.")]
		public int SeafileUnit { get; set; }
	}
}
