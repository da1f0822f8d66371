/*
 * Connects the view to the product list. LazyLoad reads the products from the registry and shows
 * their names and states. Each later ProductsModified event rewrites the installed flags from the
 * selection and saves them.
 */
using System.Linq;

namespace AutoCADProductSelection
{
    public class Presenter
    {
        private ProductRepository _repository;
        private IView _view;
        public Presenter(IView view)
        {
            _view = view;
        }

        public void LazyLoad()
        {
            _repository = new ProductRepository();
            _view.SetProducts(_repository.Products?.Select(x=>x.Name));
            _view.SetProductsStates(_repository.Products?.Select(x => x.IsInstalled));
            _view.ProductsModified += IView_ProductsModified;
        }

        private void IView_ProductsModified(object sender, ProductsModifiedEventArgs e)
        {
            if (_repository.Products == null)
            {
                return;
            }
            foreach(var product in _repository.Products)
            {
                product.IsInstalled = false;
            }
            // Indices follow the order passed to SetProducts. All flags are cleared first, so
            // products left unselected are uninstalled on save. An index past the end makes
            // ElementAt throw.
            foreach(var index in e.SelectedIndices)
            {
                _repository.Products.ElementAt(index).IsInstalled = true;
            }
            _repository.SaveChanges();
        }
    }
}
