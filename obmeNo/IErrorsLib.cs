/*
 * Declares members for error state, error logging and program exit: app name, code, message, log
 * file, flags, reset, the error-setting overloads and quit.
 */
using System;

namespace obmeNo
{
    interface IErrorsLib
    {
        string AppName { get; set; }
        int ErrorCode { get; set; }
        string ErrorLogFile { get; set; }
        string ErrorMessage { get; }
        int Exitcode { set; }
        bool HasError { get; }
        void Initialize();
        bool LogErrors { get; set; }
        void QuitProgram();
        void QuitProgram(Int32 ExitCode);
        void ResetErrors();
        void SetErrors(Exception sEX, bool ThrowErrors);
        void SetErrors(String Message);
        void SetErrors(Exception sEX);
        string SourceMethodName { get; set; }
        bool ThrowExceptions { get; set; }
    }
}
