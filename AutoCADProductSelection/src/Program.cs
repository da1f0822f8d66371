/*
 * Starts the Windows Forms application on a single-threaded apartment thread and runs the product
 * form until that form closes.
 */
using System;
using System.Windows.Forms;
using AutoCADProductSelection.Properties;

namespace AutoCADProductSelection
{
    static class Program
    {
        /// <summary>
        /// Az alkalmazás főbelépési pontja.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ProductsForm());
        }
    }
}
