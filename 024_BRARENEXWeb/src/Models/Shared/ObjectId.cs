namespace BRARENEX.Web.Models.Shared
{
    /// <summary>
    /// The id of a resource value as the quota pages write it: its text ("resourceId,valueId", or a
    /// plain number). Empty is no id; MinValue is the lowest id, 0.
    /// </summary>
    public class ObjectId
    {
        public static readonly ObjectId Empty = new ObjectId(string.Empty);
        public static readonly ObjectId MinValue = new ObjectId("0");

        private readonly string _value;

        public ObjectId(string value)
        {
            _value = value ?? string.Empty;
        }

        /// <summary>
        /// The id written as text.
        /// </summary>
        public static ObjectId Parse(string value)
        {
            return new ObjectId(value);
        }

        /// <summary>
        /// The id of a number (a provider's or a resource's id).
        /// </summary>
        public static ObjectId GetObjectId(int id)
        {
            return new ObjectId(id.ToString());
        }

        public override string ToString()
        {
            return _value;
        }
    }
}
