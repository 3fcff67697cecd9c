namespace VelsaRio.HY.HY_CAT
{
    /// <summary>
    /// Builds the CAT module, with or without an instrument handle.
    /// </summary>
    public class HY_CATModuleFactory : ModuleFactory
    {
        public override Module GetModule(int handle)
        {
            return new HY_CATModule(handle);
        }

        public override Module GetModule()
        {
            return new HY_CATModule();
        }
    }
}
