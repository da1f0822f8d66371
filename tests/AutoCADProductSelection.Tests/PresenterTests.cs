/*
 * Runs the presenter against a fake view, the machine registry store and a temporary folder, all
 * cleared around every test. Helpers write AutoCAD product keys with program folders, and an
 * install folder with its files. Load runs LazyLoad, and the TestView keeps what it is handed.
 * Saving goes through the same ProductsModified event the form raises, and the asserts then read
 * back registry keys and copied files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;

// All tests share the one registry store that MONO_REGISTRY_PATH names.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutoCADProductSelection.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the constructor and Dispose wipe the registry
    /// around every test.
    /// </summary>
    public class PresenterTests : IDisposable
    {
        private class TestView : IView
        {
            public List<string> Products;
            public List<bool> States;

            public event EventHandler<ProductsModifiedEventArgs> ProductsModified;

            public void SetProducts(IEnumerable<string> products) => Products = products?.ToList();
            public void SetProductsStates(IEnumerable<bool> states) => States = states?.ToList();
            /// <summary>
            /// Turns names into positions in the listed products: with ["AutoCAD 2014", "AutoCAD
            /// 2018"], "AutoCAD 2018" gives 1. A name that is not listed gives -1.
            /// </summary>
            public void Save(params string[] names) =>
                ProductsModified(this, new ProductsModifiedEventArgs(names.Select(name => Products.IndexOf(name))));
        }

        private const string AutoCAD = @"SOFTWARE\Autodesk\AutoCAD";
        private const string Install = @"SOFTWARE\ObleRix\AlviFen";
        private static readonly string[] BinFiles =
            { "ObleRix.AlviFen.Resources.x64.dll", "ObleRix.AlviFen.ResourcesMgd.x64.dll", "sntlconfig.xml", "SecureUpdate.dll" };

        /// <summary>
        /// Each instance gets its own random folder, so product and install folders never collide
        /// between tests.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly TestView _view = new TestView();

        public PresenterTests()
        {
            ClearRegistry();
        }

        public void Dispose()
        {
            ClearRegistry();
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
        }

        private static void ClearRegistry()
        {
            // Passing false turns a missing key into a no-op instead of an error, so clearing
            // works on an empty store.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Autodesk", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\ObleRix", false);
        }

        private string AddProduct(string path, string name, bool withAlviFen = false)
        {
            // The registry path becomes one flat folder name: R22.0\ACAD-1001:409 gives
            // R22.0_ACAD-1001_409.
            string location = Path.Combine(_folder, path.Replace(':', '_').Replace('\\', '_'));
            Directory.CreateDirectory(Path.Combine(location, "Support"));
            using (var key = Registry.LocalMachine.CreateSubKey(AutoCAD + @"\" + path))
            {
                if (name != null)
                {
                    key.SetValue("ProductName", name);
                }
                key.SetValue("AcadLocation", location);
                if (withAlviFen)
                {
                    // The saving test expects this subkey to be shown as ticked in the listing.
                    key.CreateSubKey(@"Applications\AlviFen").Close();
                }
            }
            return location;
        }

        private string AddInstall(params string[] files)
        {
            string folder = Path.Combine(_folder, "AlviFen");
            foreach (var file in files)
            {
                // Names may hold subfolders such as bin/2018, which must exist first. Each file
                // holds its own relative name, so the asserts can tell which source was copied.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, file)));
                File.WriteAllText(Path.Combine(folder, file), file);
            }
            using (var key = Registry.LocalMachine.CreateSubKey(Install))
            {
                key.SetValue("InstallFolder", folder);
            }
            return folder;
        }

        private TestView Load()
        {
            new Presenter(_view).LazyLoad();
            return _view;
        }

        private static RegistryKey OpenAlviFenKey(string path) =>
            Registry.LocalMachine.OpenSubKey(AutoCAD + @"\" + path + @"\Applications\AlviFen");

        [Fact]
        public void ListsSupportedProductsTickedWhereThePlugInIsRegistered()
        {
            AddProduct(@"R22.0\ACAD-1001:409", "AutoCAD 2018", withAlviFen: true);
            AddProduct(@"R19.1\ACAD-D001:409", "AutoCAD 2014");
            AddProduct(@"R23.0\ACAD-2001:409", "AutoCAD 2019");
            AddProduct(@"R22.0\LTC-1001:409", "AutoCAD LT 2018");
            AddProduct(@"R21.0\ACAD-0001:409", null);

            var view = Load();

            var listed = view.Products.Zip(view.States, (name, ticked) => name + "=" + ticked).OrderBy(x => x);
            // Only the named R19.1 and R22.0 ACAD keys are expected, so the R23.0 key, the LT key
            // and the unnamed key are dropped. Sorting makes the check ignore listing order.
            Assert.Equal(new[] { "AutoCAD 2014=False", "AutoCAD 2018=True" }, listed);
        }

        [Fact]
        public void SavingRegistersTickedProductsCopiesTheirFilesAndUnregistersTheRest()
        {
            string acad2018 = AddProduct(@"R22.0\ACAD-1001:409", "AutoCAD 2018");
            string acad2014 = AddProduct(@"R19.1\ACAD-D001:409", "AutoCAD 2014", withAlviFen: true);
            string install = AddInstall(new[] { @"bin/2018/VelviZa.dll", @"bin/2013/VelviZa.dll" }
                .Concat(BinFiles.Select(file => "bin/" + file)).ToArray());

            Load().Save("AutoCAD 2018");

            using (var key = OpenAlviFenKey(@"R22.0\ACAD-1001:409"))
            {
                Assert.Equal("AlviFen", key.GetValue("DESCRIPTION"));
                Assert.Equal(2, key.GetValue("LOADCTRLS"));
                Assert.Equal(Path.Combine(install, "AlviFen 2018.arx"), key.GetValue("LOADER"));
            }
            Assert.Null(OpenAlviFenKey(@"R19.1\ACAD-D001:409"));
            // The bin/2018 build goes to Support, and each shared bin file goes to the program
            // folder itself.
            Assert.Equal("bin/2018/VelviZa.dll", File.ReadAllText(Path.Combine(acad2018, "Support", "VelviZa.dll")));
            foreach (var file in BinFiles)
            {
                Assert.Equal("bin/" + file, File.ReadAllText(Path.Combine(acad2018, file)));
            }
            // Only the empty Support folder may remain for the unticked product.
            Assert.Empty(Directory.GetFiles(acad2014, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void WithoutSupportedAutoCADTheViewGetsNullAndSavingChangesNothing()
        {
            var view = Load();
            Assert.Null(view.Products);
            Assert.Null(view.States);
            // With nothing listed, saving no names must not even create the AutoCAD key.
            view.Save();
            Assert.Null(Registry.LocalMachine.OpenSubKey(AutoCAD));

            // R23.0 alone is still not a supported product, so the view again gets null.
            AddProduct(@"R23.0\ACAD-2001:409", "AutoCAD 2019");
            Assert.Null(Load().Products);
        }

        [Fact]
        public void SavingThrowsWhenAFileIsMissingFromTheInstallFolder()
        {
            AddProduct(@"R22.0\ACAD-1001:409", "AutoCAD 2018");
            // Three of the four shared bin files are missing, so copying for the ticked product
            // fails and the exception reaches the caller of Save.
            AddInstall(@"bin/2018/VelviZa.dll", "bin/ObleRix.AlviFen.Resources.x64.dll");

            var view = Load();

            Assert.Throws<FileNotFoundException>(() => view.Save("AutoCAD 2018"));
        }
    }
}
