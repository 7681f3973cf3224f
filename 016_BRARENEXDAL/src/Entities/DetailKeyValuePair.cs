/*
 * A plain pair of public string fields, Key and Value, with no behavior.
 */
namespace BRARENEX.DAL.Entities
{
    public class DetailKeyValuePair
    {
        public string Key;
        public string Value;
    }
}
