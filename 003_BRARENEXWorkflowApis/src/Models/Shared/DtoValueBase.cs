namespace BRARENEX.Workflow.Apis.Models.Shared
{
    /// <summary>
    /// A request that carries one value.
    /// </summary>
    public class DtoValueBase<T>
    {
        public T Value { get; set; }
    }
}
