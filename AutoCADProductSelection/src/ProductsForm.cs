/*
 * Windows Forms dialog that serves as the view: on Load it builds a Presenter over itself and
 * calls LazyLoad, which fills the checked list through SetProducts and SetProductsStates. Save
 * raises ProductsModified with the ticked row indices and then confirms. Exceptions from either
 * step are shown through the message service instead of leaving the event handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AutoCADProductSelection
{
    public partial class ProductsForm : Form, IView
    {
        private IMessageDisplayService _messageService = new MessageService();

        public event EventHandler<ProductsModifiedEventArgs> ProductsModified;

        public ProductsForm()
        {
            InitializeComponent();
            this.Text = UpgradeConfig.ApplicationName;
        }

        public void SetProducts(IEnumerable<string> products)
        {
            // The presenter hands null when no supported AutoCAD product is found.
            if (products == null)
            {
                _messageService.DisplayWarning("Nem található támogatott AutoCAD termék a számítógépen.");
                return;
            }
            // Items keep the given order, and SetProductsStates relies on that order to pair each
            // state with its item.
            productsCheckedListBox.Items.AddRange(products.ToArray<object>());
        }

        public void SetProductsStates(IEnumerable<bool> states)
        {
            if (states == null)
            {
                return;
            }
            int index = 0;
            foreach (var state in states)
            {
                // States are paired with items by position, so a state past the last item makes
                // SetItemChecked throw ArgumentOutOfRangeException.
                productsCheckedListBox.SetItemChecked(index++, state);
            }
        }

        private void ProductsForm_Load(object sender, EventArgs e)
        {
            try
            {
                new Presenter(this).LazyLoad();
            }
            catch (Exception ex)
            {
                _messageService.DisplayExceptionGently(ex);
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Ticked rows go out as positions: ticks on rows 0 and 2 send [0, 2]. The success
                // message is shown only if no handler throws.
                ProductsModified?.Invoke(this, new ProductsModifiedEventArgs(productsCheckedListBox.CheckedIndices.Cast<int>().ToList()));
                _messageService.DisplayMessage("A módosítások mentése sikeresen megtörtént.");
            }
            catch (Exception ex)
            {
                _messageService.DisplayExceptionGently(ex);
            }
        }
    }
}
