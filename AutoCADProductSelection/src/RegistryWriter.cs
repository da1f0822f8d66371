/*
 * Writes the plug-in's load entry into each product's registry key under HKEY_LOCAL_MACHINE.
 * Products marked as installed get an Applications\AlviFen subkey holding a description, load
 * flags and the path to the matching .arx file. All other products have that subkey deleted, so
 * every product in the list is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.IO;

namespace AutoCADProductSelection
{
    public class RegistryWriter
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
            if (product.IsInstalled)
            {
                AddAlviFenKey(product.RegistryPath);
                return;
            }
            RemoveAlviFenKey(product.RegistryPath);
        }

        private void AddAlviFenKey(string productRegistryPath)
        {
            // The key is opened for writing. CreateSubKey opens the subkey if it already exists,
            // so its values are overwritten on each save.
            using (var key = Registry.LocalMachine.OpenSubKey(productRegistryPath, true))
            using (var alvifenKey = key.CreateSubKey(@"Applications\AlviFen"))
            {
                alvifenKey.SetValue("DESCRIPTION", "AlviFen", RegistryValueKind.String);
                alvifenKey.SetValue("LOADCTRLS", 2, RegistryValueKind.DWord);
                // The loader path joins the install folder with the .arx name for the version;
                // e.g. a path containing R21.0 gives <install>\AlviFen 2017.arx.
                alvifenKey.SetValue("LOADER", Path.Combine(GetInstallFolder(), GetVersionFolder(productRegistryPath)) ?? "", RegistryValueKind.String);
            }
        }

        private string GetInstallFolder()
        {
            using (var software = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ObleRix\AlviFen", false))
            {
                return software.GetValue("InstallFolder").ToString();
            }
        }

        private string GetVersionFolder(string productRegistryPath)
        {
            foreach(string key in UpgradeConfig.ArxMapping.Keys)
            {
                if (productRegistryPath.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return UpgradeConfig.ArxMapping[key];
                }
            }
            return null;
        }

        private void RemoveAlviFenKey(string productRegistryPath)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(productRegistryPath, true))
            {
                // Passing false turns deleting an absent subkey into a no-op.
                key.DeleteSubKey(@"Applications\AlviFen", false);
            }
        }


    }
}
