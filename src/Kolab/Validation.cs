/*
 * Pairs a validation method name with its value, with no logic.
 */
namespace velrora.pro.api.Kolab
{
	public class Validation
	{
		public string Method { get; set; }
		public string Value { get; set; }
	}
}
