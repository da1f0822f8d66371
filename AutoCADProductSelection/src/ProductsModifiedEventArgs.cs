/*
 * Carries the indices of the products selected in the view; the sequence is stored as given, not
 * copied.
 */
using System;
using System.Collections.Generic;

namespace AutoCADProductSelection
{
    public class ProductsModifiedEventArgs : EventArgs
    {
        private IEnumerable<int> _selectedIndices;

        public IEnumerable<int> SelectedIndices => _selectedIndices;


        public ProductsModifiedEventArgs(IEnumerable<int> selectedIndices)
        {
            _selectedIndices = selectedIndices;
        }
    }
}
