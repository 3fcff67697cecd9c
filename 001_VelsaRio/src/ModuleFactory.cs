namespace VelsaRio
{
    /// <summary>
    /// Builds a module, either for a connected instrument (handle) or for a file view.
    /// </summary>
    public abstract class ModuleFactory
    {
        public abstract Module GetModule(int handle);
        public abstract Module GetModule();
    }
}
