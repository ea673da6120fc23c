/*
 * Carries a success flag and a text message, with no validation.
 */
namespace velrora.pro.api.Response
{
    public class SimpleResponse
    {
        public bool Success { get; set; }
        /// <summary>
        /// Stays null until assigned.
        /// </summary>
        public string Message { get; set; }
    }
}
