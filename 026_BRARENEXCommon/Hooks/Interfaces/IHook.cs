namespace BRARENEX.Common.Hooks.Interfaces
{
    /// <summary>
    /// Marks a hook: a class that adds its own steps to a job of the product.
    /// </summary>
    public interface IHook
    {
    }
}
