/*
 * Carries the form input for editing an existing mailbox. Names are required, and the mail and
 * Seafile sizes must be present and at least 1 with a chosen unit. Unlike the create form, the
 * password is optional and has no length rule.
 */
using System.ComponentModel.DataAnnotations;

namespace velrora.pro.api.Kolab
{
	public class EditMailboxModel
	{
		/// <summary>
		/// Name and Domain carry no validation attributes, so they pass through unchecked.
		/// </summary>
		public string Name { get; set; }

		public string Domain { get; set; }

		[Required(AllowEmptyStrings = false, ErrorMessage = "Обязательное поле")]
		[Display(Name = "Имя")]
		public string FirstName { get; set; }

		[Required(AllowEmptyStrings = false, ErrorMessage = "Обязательное поле")]
		[Display(Name = "Фамилия")]
		public string LastName { get; set; }

		/// <summary>
		/// Not required, so an empty value passes validation.
		/// </summary>
		[Display(Name = "Пароль")]
		[DataType(DataType.Password)]
		public string Password { get; set; }

		[Required(AllowEmptyStrings = false, ErrorMessage = "Обязательное поле")]
		[Display(Name = "Размер почтового ящика")]
		[Range(1, int.MaxValue, ErrorMessage = "Размер должен быть больше 0")]
		[DisplayFormat(DataFormatString = "{0:F2}", ApplyFormatInEditMode = true)]
		public decimal Size { get; set; }

		/// <summary>
		/// MinSize and MaxSize bound nothing by themselves, and no attribute checks Size against
		/// them.
		/// </summary>
		public long MinSize { get; set; }
		public long MaxSize { get; set; }

		[Required(AllowEmptyStrings = false, ErrorMessage = "Обязательное поле")]
		[Display(Name = "Размер хранилища Seafile")]
		[Range(1, int.MaxValue, ErrorMessage = "Размер должен быть больше 0")]
		[DisplayFormat(DataFormatString = "{0:F2}", ApplyFormatInEditMode = true)]
		public decimal SeafileSize { get; set; }

		/// <summary>
		/// Seafile bounds are likewise unenforced by attributes.
		/// </summary>
		public long SeafileMinSize { get; set; }
		public long SeafileMaxSize { get; set; }

		[Display(Name = "Ед.изм.")]
		public int MailUnit { get; set; }

		[Display(Name = "Ед.изм.")]
		public int SeafileUnit { get; set; }
	}
}
