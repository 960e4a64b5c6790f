// Stand-in for the SunnyUI control library, which no registry here serves: plain Windows Forms
// controls under SunnyUI's names, with only the members that the program calls.
using System.Windows.Forms;

namespace Sunny.UI;

public class UITabControl : TabControl { }

public class UITextBox : TextBox { }

public class UILabel : Label { }

public class UISymbolButton : Button { }

public class UICheckBox : CheckBox { }

public class UIComboBox : ComboBox { }

/// <summary>
/// One shared instance of T for the whole program.
/// </summary>
public class BaseConfig<T> where T : new()
{
	public static T Current { get; } = new T();
}

/// <summary>
/// An edit dialog: the derived form wires btnOK.Click to its own handler, which ends the dialog by
/// setting DialogResult; Cancel ends it with DialogResult.Cancel.
/// </summary>
public class UIEditForm : Form
{
	protected UISymbolButton btnOK;

	protected UISymbolButton btnCancel;

	public UIEditForm()
	{
		btnOK = new UISymbolButton { Name = "btnOK", Text = "OK" };
		btnCancel = new UISymbolButton { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };
		var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
		buttons.Controls.Add(btnCancel);
		buttons.Controls.Add(btnOK);
		Controls.Add(buttons);
		AcceptButton = btnOK;
		CancelButton = btnCancel;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		StartPosition = FormStartPosition.CenterScreen;
		MaximizeBox = false;
		MinimizeBox = false;
	}
}
