namespace System.Collections.Generic
{
    /// <summary>
    /// The dictionary lookup newer frameworks have (CollectionExtensions.GetValueOrDefault): the key's value, else
    /// the type's default.
    /// </summary>
    public static class DictionaryExtensions
    {
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.TryGetValue(key, out var value) ? value : default(TValue);
        }
    }
}
