/*
 * Deploys plug-in files into each CAD product marked as installed: ModifyProducts walks the
 * products, and for each one CopyFiles builds source paths under the install folder read from the
 * registry and target paths under the product's AcadLocation value, then copies with overwrite.
 * Products not marked as installed are skipped, and nothing is removed from them. Each path helper
 * reopens the registry on every call, so the install folder is read once per copied file.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AutoCADProductSelection
{
    public class FileCopier
    {

        public void ModifyProducts(IEnumerable<Product> products)
        {
            foreach(var product in products)
            {
                ModifyProduct(product);
            }
        }

        private void ModifyProduct(Product product)
        {
            // Products not marked as installed fall through with no action, so files copied to
            // them earlier stay in place.
            if (product.IsInstalled)
            {
                CopyFiles(product);
                return;
            }
            
        }


        private void CopyFiles(Product product)
        {
            // Copies run in this order with overwrite on; an exception from any one stops the rest
            // and leaves the earlier copies in place.
            File.Copy(GetRibbonFolder(product, "VelviZa.dll"), GetSupportFolder(product, "VelviZa.dll"),true);
            File.Copy(GetBinFolder(product, "ObleRix.AlviFen.Resources.x64.dll"), GetAcadFolder(product, "ObleRix.AlviFen.Resources.x64.dll"), true);
            File.Copy(GetBinFolder(product, "ObleRix.AlviFen.ResourcesMgd.x64.dll"), GetAcadFolder(product, "ObleRix.AlviFen.ResourcesMgd.x64.dll"), true);
            File.Copy(GetBinFolder(product, "sntlconfig.xml"), GetAcadFolder(product, "sntlconfig.xml"), true);
            File.Copy(GetBinFolder(product, "SecureUpdate.dll"), GetAcadFolder(product, "SecureUpdate.dll"), true);
        }

        private string GetRibbonFolder(Product product, string fileName)
        {
            string install = GetInstallFolder();
            foreach(string key in UpgradeConfig.FolderMapping.Keys)
            {
                // A version key is matched as a substring of the product path, e.g. a path
                // containing R20.1 maps to bin\2015, giving <install>\bin\2015\VelviZa.dll; when
                // no key matches, the method returns null.
                if (product.RegistryPath.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return Path.Combine(install, UpgradeConfig.FolderMapping[key], fileName);
                }
            }
            return null;
        }

        private string GetBinFolder(Product product, string fileName)
        {
            string install = GetInstallFolder();
            foreach (string key in UpgradeConfig.FolderMapping.Keys)
            {
                // The mapping only checks that the version is known; every match yields the same
                // <install>\bin path.
                if (product.RegistryPath.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return Path.Combine(install, "bin", fileName);
                }
            }
            return null;
        }

        private string GetInstallFolder()
        {
            using (var software = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ObleRix\AlviFen", false))
            {
                return software.GetValue("InstallFolder").ToString();
            }
        }

        /// <summary>
        /// The precondition is that the product key exists and holds an AcadLocation value; the
        /// result is that value's Support subfolder.
        /// </summary>
        private string GetSupportFolder(Product product, string fileName)
        {
            using (var productKey = Registry.LocalMachine.OpenSubKey(product.RegistryPath, false))
            {
                return Path.Combine(productKey.GetValue("AcadLocation").ToString(), "Support", fileName);
            }
        }

        private string GetAcadFolder(Product product, string fileName)
        {
            using (var productKey = Registry.LocalMachine.OpenSubKey(product.RegistryPath, false))
            {
                return Path.Combine(productKey.GetValue("AcadLocation").ToString(), fileName);
            }
        }

    }
}
