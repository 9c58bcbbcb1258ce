/*
 * Declares the option sets for a message box: which buttons appear, which button is the default,
 * and which icon is shown.
 */
namespace FarsiMessageBox {
    public enum FMessageBoxButtons {
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel
    }

    public enum FMessageBoxDefaultButtons {
        Button1,
        Button2,
        Button3
    }

    public enum FMessageBoxIcons {
        Information,
        Error,
        Warning,
        Question
    }
}
