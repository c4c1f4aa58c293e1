// Stand-in for the maker's NORSAREX.Dialogs assembly: plain WinForms dialogs.
using System.Windows.Forms;
using NORSAREX.Enums;
using NORSAREX.Utilities.Reporting;

namespace NORSAREX.Dialogs
{
  /// <summary>
  /// Asks for the report's file name
  /// </summary>
  public static class ReportingOptionDialog
  {
    public static DialogResult ShowDialog(out ReportingOption option)
    {
      using (var form = new Form { Text = "Report", Width = 420, Height = 130, FormBorderStyle = FormBorderStyle.FixedDialog })
      {
        var fileNameBox = new TextBox { Left = 10, Top = 10, Width = 380, Text = "Parameters.docx" };
        var okButton = new Button { Text = "OK", Left = 230, Top = 45, DialogResult = DialogResult.OK };
        var cancelButton = new Button { Text = "Cancel", Left = 315, Top = 45, DialogResult = DialogResult.Cancel };
        form.Controls.AddRange(new Control[] { fileNameBox, okButton, cancelButton });
        form.AcceptButton = okButton;
        form.CancelButton = cancelButton;
        var result = form.ShowDialog();
        option = result == DialogResult.OK ? new ReportingOption { OutputType = OutputType.Word, FileName = fileNameBox.Text } : null;
        return result;
      }
    }
  }

  /// <summary>
  /// Message box
  /// </summary>
  public static class LcMessageBox
  {
    public static void Show(string text)
    {
      MessageBox.Show(text);
    }
  }
}
