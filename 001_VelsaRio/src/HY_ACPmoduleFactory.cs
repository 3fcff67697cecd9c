namespace VelsaRio
{
    /// <summary>
    /// Creates adjacent channel power modules (also used for the spectrum analyser mode), with or
    /// without a handle.
    /// </summary>
    public class HY_ACPmoduleFactory : ModuleFactory
    {
        public override Module GetModule(int handle)
        {
            return new HY_ACPmodule(handle);
        }

        public override Module GetModule()
        {
            return new HY_ACPmodule();
        }
    }
}
