using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace velrora.pro.api.Attributes
{
    // Наследуем от универсального класса, указывая нужный тип (decimal?)
    public class EmptyStringToNullDecimalConverter : JsonConverter<decimal?>
    {
        public override decimal? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Если пришла строка
            if (reader.TokenType == JsonTokenType.String)
            {
                string text = reader.GetString();

                // Если строка пустая или состоит из пробелов -> возвращаем null
                if (string.IsNullOrWhiteSpace(text))
                {
                    return null;
                }

                // Если строка с числом -> пробуем спарсить
                if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal result))
                {
                    return result;
                }

                // Если в строке пришли буквы (например "abc"), кидаем ошибку парсинга
                throw new JsonException($"Невозможно преобразовать строку \"{text}\" в decimal?");
            }

            // Если пришло обычное число без кавычек (например 15.5)
            if (reader.TokenType == JsonTokenType.Number)
            {
                return reader.GetDecimal();
            }

            // Если пришел честный null от клиента
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            throw new JsonException($"Ожидался тип String, Number или Null, но получен {reader.TokenType}.");
        }

        public override void Write(Utf8JsonWriter writer, decimal? value, JsonSerializerOptions options)
        {
            if (value.HasValue)
            {
                writer.WriteNumberValue(value.Value);
            }
            else
            {
                writer.WriteNullValue();
            }
        }
    }
}
