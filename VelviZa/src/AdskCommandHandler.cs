/*
 * Lets an AutoCAD ribbon button run a command: WPF calls Execute with the clicked RibbonButton,
 * and its CommandParameter text is queued on the active drawing's command line.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Windows;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace VelviZa
{
    class AdskCommandHandler : System.Windows.Input.ICommand
    {
        /// <summary>
        /// The command is always enabled, so nothing ever needs to raise CanExecuteChanged.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }
#pragma warning disable 0067
        public event EventHandler CanExecuteChanged;
#pragma warning restore 0067
        public void Execute(object parameter)
        {
            // A non-RibbonButton parameter makes this cast throw, while null passes it and is
            // caught below.
            Autodesk.Windows.RibbonButton button = (Autodesk.Windows.RibbonButton)parameter;
            if (button != null)
            {
                // The trailing space in "HFT " acts as Enter, so the queued text runs the command
                // rather than just typing it.
                if (button.CommandParameter.ToString().Equals("HFT "))
                {
                    // Queued text runs once AutoCAD is idle. The arguments activate the document,
                    // don't wrap up inactive ones, and echo the command.
                    AcAp.DocumentManager.MdiActiveDocument.SendStringToExecute(button.CommandParameter.ToString(), true, false, true);
                }
                else if (button.CommandParameter.ToString().Equals("HFTS "))
                {
                    AcAp.DocumentManager.MdiActiveDocument.SendStringToExecute(button.CommandParameter.ToString(), true, false, true);
                }
                else if (button.CommandParameter.ToString().Equals("HFTF "))
                {
                    AcAp.DocumentManager.MdiActiveDocument.SendStringToExecute(button.CommandParameter.ToString(), true, false, true);
                }
                else
                {
                    AcAp.DocumentManager.MdiActiveDocument.SendStringToExecute(button.CommandParameter.ToString(), true, false, true);
                }
            }
        }
    }
}
