/*
 * A list of name/value OrderDetail pairs with fluent helpers. Single entries are looked up
 * case-insensitively by name. Collections come in two forms: repeated entries that share one name,
 * or entries named collection:key. The Add and Update methods return the same instance so calls
 * can be chained.
 */
using velrora.pro.api.Billing;
using System;
using System.Collections.Generic;
using System.Linq;


namespace velrora.pro.api.K8s
{
    public class ApplicationRequest
    {
        public List<OrderDetail> Items { get; set; } = new List<OrderDetail>();

        public ApplicationRequest AddSingle(string key, string value)
        {
            // AddSingle does not check for an existing name, so duplicates can build up;
            // UpdateOrAddSingle, Get and RemoveSingle then act only on the first of them.
            Items.Add(new OrderDetail() { Name = key, Value = value });
            return this;
        }

        public ApplicationRequest UpdateOrAddSingle(string key, string value)
        {
            // Names are compared after ToLower on both sides, so Port and PORT match.
            var item = Items.FirstOrDefault(x => x.Name.ToLower() == key.ToLower());
            if (item != null)
                item.Value = value;
            else
                Items.Add(new OrderDetail() { Name = key, Value = value });
            return this;
        }

        public ApplicationRequest RemoveSingle(string key)
        {
            var item = Items.FirstOrDefault(x => x.Name.ToLower() == key.ToLower());
            // Only the first matching entry is removed; later duplicates stay.
            if (item != null)
                Items.Remove(item);
            return this;
        }

        public string Get(string key)
        {
            var p = Items.FirstOrDefault(x => x.Name.ToLower() == key.ToLower());
            if (p != null)
                return p.Value;

            // A missing key gives an empty string, not null, so it looks the same as a key stored
            // with an empty value.
            return string.Empty;
        }

        public IEnumerable<string> GetCollection(string collection)
        {
            // Returns every value whose name equals collection, in list order; two entries named
            // ip give both values. The query is lazy and sees later changes to Items.
            return Items.Where(x => x.Name.ToLower() == collection.ToLower()).Select(s => s.Value);
        }

        // collection:key, value - метод выбирает только объекты коллекции collection и возвращает их с Name = key/value
        public IEnumerable<OrderDetail> GetCollectionArgs(string collection)
        {
            // The prefix test ignores case but the cut is by length, so for collection env an
            // entry ENV:PORT yields Name PORT; a plain env entry without the colon is not matched.
            return Items.Where(x => x.Name.ToLower().StartsWith(collection.ToLower() + ":")).Select(s => new OrderDetail()
            {
                Name = s.Name.Substring(collection.Length + 1),
                Value = s.Value
            });
        }

        // добавляет в коллекцию collection объекта с ключем {collection}:{key} и значением value
        public ApplicationRequest AddToCollection(string collection, string key, string value)
        {
            // No duplicate check is made, and the name keeps the casing passed in.
            Items.Add(new OrderDetail() { Name = $"{collection}:{key}", Value = value });
            return this;
        }
    }

}
