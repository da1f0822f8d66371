namespace AutoCADProductSelection
{
    /// <summary>
    /// Holds one AutoCAD product key. IsInstalled means the plug-in's Applications\AlviFen key is
    /// present, and it is not a statement that the CAD product itself is installed.
    /// </summary>
    public class Product
    {
        public string RegistryPath { get; }
        public string Name { get; }
        public bool IsInstalled { get; set; }

        public Product(string registryPath, string name, bool isInstalled)
        {
            // The path has no HKEY_LOCAL_MACHINE\ prefix and is reopened relative to LocalMachine.
            this.RegistryPath = registryPath;
            this.Name = name;
            this.IsInstalled = isInstalled;
        }
    }
}
