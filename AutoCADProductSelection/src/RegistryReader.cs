/*
 * Builds the product list from the AutoCAD registry tree. Version keys whose names appear in
 * UpgradeConfig.ArxMapping are opened, and their subkeys are filtered to product keys. Each
 * product key becomes a Product holding its path, its ProductName and whether an
 * Applications\AlviFen subkey exists. The base key lives in a field shared with the helpers, so
 * the helpers can only run while GetProducts holds that key open. Keys are disposed once they have
 * been read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace AutoCADProductSelection
{
    public class RegistryReader
    {
        private RegistryKey _baseKey;

        public IList<Product> GetProducts()
        {

            var products = new List<Product>();
            // The key is stored in a field so the helper methods can reach it. It is disposed at
            // the end of this block and must not be used after it.
            using (_baseKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Autodesk\AutoCAD"))
            {
                // A missing AutoCAD key and a search with no matches both yield null rather than
                // an empty list, so callers must handle null.
                if (_baseKey == null)
                {
                    return null;
                }

                var productKeys = GetProductKeys();
                if(productKeys.Count() == 0)
                {
                    return null;
                }

                foreach(var productKey in productKeys)
                {
                    // Name holds the full path, e.g.
                    // HKEY_LOCAL_MACHINE\SOFTWARE\Autodesk\AutoCAD\R22.0\ACAD-1:2; stripping the
                    // root leaves a path that Registry.LocalMachine.OpenSubKey accepts later.
                    string keyName = productKey.Name.Replace(@"HKEY_LOCAL_MACHINE\", "");
                    string productName = productKey.GetValue("ProductName").ToString();
                    // The subkey is opened only to test whether it exists, and it is closed at
                    // once.
                    var alvifenKey = productKey.OpenSubKey(@"Applications\AlviFen");
                    bool foundAlviFenKey = alvifenKey != null;
                    alvifenKey?.Dispose();
                    Product product = new Product(keyName, productName, foundAlviFenKey);
                    products.Add(product);
                    productKey.Dispose();
                }


            }

            

            return products;
        }

        private IEnumerable<RegistryKey> GetProductKeys()
        {
            List<RegistryKey> products = new List<RegistryKey>();
            foreach(var versionKey in GetSupportedAutoCADVersionKeys())
            {
                var productKeys = GetSupportedAutoCADProductKeys(versionKey);
                products.AddRange(productKeys);
                // Closing a version key leaves the product keys already opened from it usable;
                // GetProducts closes those later.
                versionKey.Dispose();
            }

            return products;
        }

        private IEnumerable<RegistryKey> GetSupportedAutoCADVersionKeys()
        {
            List<RegistryKey> refKeys = new List<RegistryKey>();
            var subkeyNames = _baseKey.GetSubKeyNames();
            foreach(var keyName in subkeyNames)
            {
               // Only exact names from ArxMapping pass, ignoring case; e.g. R22.0 is kept and
               // R23.0 is skipped.
               if(IsSupportedAutoCADVersionKeyName(keyName))
                {
                    // GetProductKeys disposes the version keys opened here once it has read them.
                    var refKey = _baseKey.OpenSubKey(keyName);
                    refKeys.Add(refKey);
                }
            }

            return refKeys;
        }

        private bool IsSupportedAutoCADVersionKeyName(string keyName)
        {
            if (UpgradeConfig.ArxMapping.ContainsKey(keyName))
            {
                return true;
            }
            return false;
        }

        private IEnumerable<RegistryKey> GetSupportedAutoCADProductKeys(RegistryKey versionKey)
        {
            List<RegistryKey> supported = new List<RegistryKey>();
            var subkeyNames = versionKey.GetSubKeyNames();
            foreach (var keyName in subkeyNames)
            {
                var key = versionKey.OpenSubKey(keyName);
                if (IsSupportedAutoCADProductKey(key))
                {
                    supported.Add(key);
                }
                else
                {
                    // Rejected keys are closed here, while accepted ones pass to the caller, which
                    // then owns them.
                    key.Dispose();
                }
            }

            return supported;
        }

        /// <summary>
        /// When the last part of the key name starts with ACAD and contains : 
        /// we assume that this is an AutoCAD product key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool IsSupportedAutoCADProductKey(RegistryKey key)
        {
            // For ...\R22.0\ACAD-1:2 the text after the last backslash is ACAD-1:2, which passes;
            // a last part such as Applications fails the ACAD test. ProductName must be present
            // because GetProducts reads it.
            int lastIndex = key.Name.LastIndexOf('\\')+1;
            string lastPart = key.Name.Substring(lastIndex, key.Name.Length - lastIndex);
            if (lastPart.StartsWith("ACAD", StringComparison.OrdinalIgnoreCase) && lastPart.Contains(":") && key.GetValueNames().Contains("ProductName"))
            {
                return true;
            }
            return false;
        }
    }

}
