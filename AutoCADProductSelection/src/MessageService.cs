/*
 * Shows errors, warnings, messages and yes/no questions as Windows Forms message boxes. The
 * members are explicit interface implementations, so they can only be called through an
 * IMessageDisplayService reference.
 */
using System;
using System.Windows.Forms;

namespace AutoCADProductSelection
{
    public class MessageService : IMessageDisplayService
    {


        void IMessageDisplayService.DisplayException(Exception ex)
        {
            MessageBox.Show(ex.Message, "Váratlan hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        void IMessageDisplayService.DisplayExceptionGently(Exception ex)
        {
            // The .tmp suffix from GetTempFileName is replaced with .log to form the report path,
            // e.g. ...\tmpA1.tmp becomes ...\tmpA1.log.
            string helpFile = System.IO.Path.GetTempFileName().Replace(".tmp", ".log");
            string section1 = @"A hiba elhárítása érdekében vegye fel a kapcsolatot a ObleRix Kft.-vel és küldje el ennek a fájlnak a tartalmát!" + "\n\n\n";
            string helpText = section1 + ex.ToString();
            // Splitting on newline and writing with WriteAllLines stores the lines with the
            // platform line ending.
            System.IO.File.WriteAllLines(helpFile, helpText.Split('\n'));
            // Passing the log path as the help file adds a Help button, and that button opens the
            // written report.
            MessageBox.Show("Hoppá! Valami hiba történt a művelet során.\nTovábbi információért kattintson a Súgó gombra!", "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0, helpFile);
        }

        void IMessageDisplayService.DisplayExceptionRoughly(Exception ex)
        {
            MessageBox.Show(ex.ToString(), "Váratlan hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        void IMessageDisplayService.DisplayError(string msg)
        {
            MessageBox.Show(msg, "Hiba", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        void IMessageDisplayService.DisplayWarning(string msg)
        {
            MessageBox.Show(msg, "Figyelmeztetés", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        void IMessageDisplayService.DisplayMessage(string msg)
        {
            MessageBox.Show(msg, "Üzenet", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        bool IMessageDisplayService.DisplayQuestion(string msg)
        {
            // Any answer but Yes returns false.
            return MessageBox.Show(msg, "Megerősítés", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }

}
