namespace VelsaRio
{
    /// <summary>
    /// Path of the folder a FileOperation window shows on the instrument's disk: "" lists the storage
    /// locations, "location/folder/..." a folder.
    /// </summary>
    public class AddressBar
    {
        private string path = "";

        public string GetPath()
        {
            return path;
        }

        public void SetPath(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Goes into the folder or storage location name of the current path.
        /// </summary>
        public void Enter(string name)
        {
            path = path == "" ? name : path + "/" + name;
        }

        /// <summary>
        /// Goes to the folder above; from a storage location to the list of locations.
        /// </summary>
        public void Up()
        {
            path = path.Contains("/") ? path.Substring(0, path.LastIndexOf('/')) : "";
        }
    }
}
