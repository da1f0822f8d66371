/*
 * Loads the product list from the registry once on construction; SaveChanges then writes the
 * registry entries and copies files for that same list.
 */
using System.Collections.Generic;

namespace AutoCADProductSelection
{
    public class ProductRepository
    {
        private RegistryReader _reader;
        private RegistryWriter _writer;
        private FileCopier _copier;
        private IList<Product> _products;

        public ProductRepository()
        {
            _reader = new RegistryReader();
            _writer = new RegistryWriter();
            _copier = new FileCopier();
            _products = _reader.GetProducts();
        }


        public IList<Product> Products { get => _products; set => _products = value; }



        public void SaveChanges()
        {
            // Registry writes run before file copies, so if a registry write throws, no files are
            // copied.
            _writer.ModifyProducts(_products);
            _copier.ModifyProducts(_products);
        }
    }
}
