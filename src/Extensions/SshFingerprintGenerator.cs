using System;
using System.Security.Cryptography;

namespace velrora.pro.api.Extensions
{
    public static class SshFingerprintGenerator
    {
        /// <summary>
        /// Генерирует SHA256 фингерпринт для публичного SSH-ключа.
        /// </summary>
        /// <param name="publicKey">Публичный ключ в формате 'ssh-rsa AAAA...'</param>
        /// <returns>Строка фингерпринта SHA256:Base64</returns>
        public static string GetSha256Fingerprint(this string publicKey)
        {
            var keyBytes = ExtractKeyBytes(publicKey);

            using var sha256 = SHA256.Create();
            var hash = sha256.ComputeHash(keyBytes);

            // OpenSSH отображает SHA256 хеш в Base64 без символов "=" на конце
            string fingerprint = Convert.ToBase64String(hash).TrimEnd('=');
            return $"SHA256:{fingerprint}";
        }

        /// <summary>
        /// Генерирует MD5 фингерпринт (классический формат).
        /// </summary>
        /// <param name="publicKey">Публичный ключ</param>
        /// <returns>Строка фингерпринта MD5:XX:XX:XX...</returns>
        public static string GetMd5Fingerprint(this string publicKey)
        {
            var keyBytes = ExtractKeyBytes(publicKey);

            using var md5 = MD5.Create();
            var hash = md5.ComputeHash(keyBytes);

            // OpenSSH отображает MD5 хеш в шестнадцатеричном формате через двоеточие
            string hex = BitConverter.ToString(hash)
                .Replace("-", ":")
                .ToLower();

            return $"MD5:{hex}";
        }

        private static byte[] ExtractKeyBytes(string publicKey)
        {
            // Разбиваем строку ключа: Тип Ключ [Комментарий]
            var parts = publicKey.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

            if (parts.Length < 2)
            {
                throw new ArgumentException("Неверный формат публичного ключа SSH.");
            }

            // Берем вторую часть и декодируем её из Base64 в массив байт
            return Convert.FromBase64String(parts[1]);
        }
    }
}
