/*
 * Defines two dialog modes whose numbering starts at one.
 */
namespace NativeDialogModes
{
  public enum eModes
  {
    WEBVIEW_DIALOG_MODE = 1,
    /// <summary>
    /// Takes the value 2 implicitly, one past the mode above.
    /// </summary>
    FAST_APP_SWITCH_SHARE_DIALOG
  }
}
