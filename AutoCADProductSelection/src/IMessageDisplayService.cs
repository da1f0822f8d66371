/*
 * Declares how the program shows exceptions, errors, warnings and messages to the user, and a
 * question whose answer comes back as a bool.
 */
using System;

namespace AutoCADProductSelection
{
    public interface IMessageDisplayService
    {
        void DisplayException(Exception ex);
        void DisplayExceptionGently(Exception ex);
        void DisplayExceptionRoughly(Exception ex);
        void DisplayError(string msg);
        void DisplayWarning(string msg);
        void DisplayMessage(string msg);
        bool DisplayQuestion(string msg);
    }
}
