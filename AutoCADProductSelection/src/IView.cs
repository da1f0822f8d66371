/*
 * The presenter fills product names and tick states through a view, and the view reports edits by
 * raising ProductsModified.
 */
using System;
using System.Collections.Generic;

namespace AutoCADProductSelection
{
    public interface IView
    {
        event EventHandler<ProductsModifiedEventArgs> ProductsModified;

        void SetProducts(IEnumerable<string> products);
        void SetProductsStates(IEnumerable<bool> states);
    }
}
