/*
 * Tests the settings dialog against an AppSession. Each test builds a session from AppSettings and
 * opens FrmPrimelocationComSetting, either without blocking through Show or modally with a
 * WinForms Timer that works on the running dialog. It then finds controls by name and checks both
 * the shown text and what lands in session.Cfg. Parallel runs are off, so Application.OpenForms,
 * Console.Out, the shared CT captions and App.TranslateForms are never used by two tests at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;
using Sunny.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests;

public class SettingsDialogTests
{
	/// <summary>
	/// Show is non-modal, so the dialog's Load handler runs and fills the controls while the test
	/// keeps control of the thread and can type into fields straight away.
	/// </summary>
	private static FrmPrimelocationComSetting Show(AppSession session)
	{
		var form = new FrmPrimelocationComSetting(session);
		form.Show();
		return form;
	}

	/// <summary>
	/// Controls.Find with true searches nested tab pages too, and Single throws on zero or several
	/// matches, so a renamed control fails the test instead of passing silently.
	/// </summary>
	private static T Find<T>(Form form, string name) where T : Control
	{
		return (T)form.Controls.Find(name, true).Single();
	}

	[Fact]
	public void StartShowsTheDialogWithCaptions()
	{
		// The entry point blocks in ShowDialog, so the timer tick running on that dialog's message
		// loop reads the captions and then closes the form, which lets Invoke return.
		CT ct = BaseConfig<CT>.Current;
		string[] captions = null;
		var timer = new Timer { Interval = 200 };
		timer.Tick += (s, e) =>
		{
			timer.Stop();
			var form = Application.OpenForms.OfType<FrmPrimelocationComSetting>().Single();
			// The form title is expected to be the Options caption, tab 1 the Filters caption, and
			// IntervalDetailMax the default 5, with the form registered in App.TranslateForms.
			captions = new[] { form.Text, Find<TabControl>(form, "Tabs").TabPages[1].Text, Find<Label>(form, "LblPassword").Text,
				Find<CheckBox>(form, "IsSaveOnlyHasPhone").Text, Find<Label>(form, "LblSecond3").Text, Find<Button>(form, "BtnReset").Text,
				Find<TextBox>(form, "IntervalDetailMax").Text, App.TranslateForms.Contains(form).ToString() };
			form.Close();
		};
		timer.Start();
		typeof(AppSession).Assembly.EntryPoint.Invoke(null, null);
		Assert.Equal(new[] { ct.Options, ct.Filters, ct.Password, ct.IsSaveOnlyHasPhone, ct.Seconds, ct.ResetDefault, "5", "True" }, captions);
	}

	[Fact]
	public void LoadShowsTheSettings()
	{
		// The password is stored already encrypted with the empty key, which is RsaHelper's
		// default container, so Load must decrypt it to show "secret".
		var cfg = new AppSettings { Username = "ann", Password = "secret".EncryptRSA(""), FilterPhoneInitial = "7", IsSaveOnlyHasPhone = true,
			IntervalListMin = 2, IntervalListMax = 3, IntervalNextPageMin = 4, IntervalNextPageMax = 6, IntervalDetailMin = 7, IntervalDetailMax = 8, FilterUrls = "a || b" };
		using var form = Show(new AppSession("c", "n", cfg));
		Assert.Equal("ann", Find<TextBox>(form, "Username").Text);
		Assert.Equal("secret", Find<TextBox>(form, "Password").Text);
		// Index 0 is the only item InitializeComponent adds, the default AppSettings PhoneFormat.
		Assert.Equal(0, Find<ComboBox>(form, "PhoneFormat").SelectedIndex);
		Assert.Equal("7", Find<TextBox>(form, "FilterPhoneInitial").Text);
		Assert.True(Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
		Assert.Equal(new[] { "2", "3", "4", "6", "7", "8" }, new[] { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" }.Select(n => Find<TextBox>(form, n).Text));
		Assert.Equal("a || b", Find<TextBox>(form, "FilterUrls").Text);
	}

	[Fact]
	public void TypedInitialsAreStoredAndPreviewed()
	{
		var session = new AppSession("c", "n", new AppSettings());
		using var form = Show(session);
		// Typing in both fields must update Cfg and the preview label without OK; the expected
		// preview is fixed by this format and these initials, and ends with the PhoneInitial
		// caption.
		Find<ComboBox>(form, "PhoneFormat").Text = "phone LIKE '{FilterInitial}+44}'";
		Find<TextBox>(form, "FilterPhoneInitial").Text = "7,1۰";
		Assert.Equal("7,1", session.Cfg.FilterPhoneInitial);
		Assert.Equal("+447%+441%" + "苐苞" + BaseConfig<CT>.Current.PhoneInitial, Find<Label>(form, "FilterPhoneInitialInfo").Text);
	}

	[Fact]
	public void OkSavesEveryField()
	{
		var session = new AppSession("c", "n", new AppSettings());
		using var form = Show(session);
		// Taken before OK so the save can be shown to move LastUpdate forward.
		DateTime before = session.LastUpdate;
		Find<TextBox>(form, "Username").Text = "bob";
		Find<TextBox>(form, "Password").Text = "pw";
		Find<TextBox>(form, "FilterPhoneInitial").Text = "9";
		Find<TextBox>(form, "IntervalListMin").Text = "۰";
		Find<TextBox>(form, "IntervalDetailMax").Text = "12";
		Find<TextBox>(form, "FilterUrls").Text = "x.com || y.com ||";
		// Fields left untouched keep the defaults of 5 and 1, and the trailing " ||" in FilterUrls
		// is expected to be trimmed on save.
		Find<Button>(form, "btnOK").PerformClick();
		Assert.Equal(DialogResult.OK, form.DialogResult);
		AppSettings cfg = session.Cfg;
		Assert.Equal("bob", cfg.Username);
		// The stored password must differ from the typed one yet decrypt back to it with the empty
		// key.
		Assert.NotEqual("pw", cfg.Password);
		Assert.Equal("pw", cfg.Password.DecryptRSA(""));
		Assert.Equal("9", cfg.FilterPhoneInitial);
		Assert.Equal(new[] { 0, 5, 1, 5, 1, 12 }, new[] { cfg.IntervalListMin, cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
		Assert.Equal("x.com || y.com", cfg.FilterUrls);
		Assert.True(session.LastUpdate > before);
		Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
	}

	[Fact]
	public void OkStopsAtAFieldThatIsNoNumber()
	{
		var session = new AppSession("c", "n", new AppSettings());
		using var form = new FrmPrimelocationComSetting(session);
		var output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		string shown = null;
		DialogResult? resultAfterOk = null;
		bool clicked = false;
		var timer = new Timer { Interval = 200 };
		timer.Tick += (s, e) =>
		{
			// Any open form other than the dialog is taken to be the error message box.
			Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
			if (box != null)
			{
				shown = box.Text;
				box.Close();
			}
			else if (!clicked)
			{
				clicked = true;
				Find<TextBox>(form, "Username").Text = "bob";
				Find<TextBox>(form, "IntervalListMax").Text = "9";
				Find<TextBox>(form, "IntervalNextPageMin").Text = "";
				Find<TextBox>(form, "IntervalDetailMax").Text = "12";
				Find<TextBox>(form, "FilterUrls").Text = "z.com";
				// BeginInvoke queues the click, so the message box opens from the dialog's own
				// loop and not inside this tick; the next tick finds and closes it, and the tick
				// after records DialogResult.
				form.BeginInvoke(new Action(Find<Button>(form, "btnOK").PerformClick));
			}
			else
			{
				timer.Stop();
				resultAfterOk = form.DialogResult;
				form.Close();
			}
		};
		timer.Start();
		try
		{
			form.ShowDialog();
		}
		finally
		{
			// Restored in finally so a failing ShowDialog does not leave later tests writing into
			// this writer.
			Console.SetOut(console);
			timer.Stop();
		}
		// The empty IntervalNextPageMin is expected to stop the save: fields before it are stored,
		// IntervalDetailMax and FilterUrls keep defaults, and DialogResult stays None so the
		// dialog stays open.
		Assert.Contains("btnOK, page = 3, error = ", output.ToString());
		Assert.Equal(form.Text, shown);
		Assert.Equal(DialogResult.None, resultAfterOk);
		Assert.Equal("bob", session.Cfg.Username);
		Assert.Equal(9, session.Cfg.IntervalListMax);
		Assert.Equal(5, session.Cfg.IntervalDetailMax);
		Assert.Equal(new AppSettings().FilterUrls, session.Cfg.FilterUrls);
	}

	[Fact]
	public void ResetShowsTheDefaults()
	{
		var cfg = new AppSettings { Username = "ann", Password = "secret".EncryptRSA(""), FilterPhoneInitial = "7", IsSaveOnlyHasPhone = true, IntervalListMin = 2, FilterUrls = "a" };
		using var form = Show(new AppSession("c", "n", cfg));
		Find<TextBox>(form, "IntervalDetailMax").Text = "40";
		// Reset is expected to rewrite every control from a fresh AppSettings, including the
		// edited 40, which falls back to 5.
		Find<Button>(form, "BtnReset").PerformClick();
		var defaults = new AppSettings();
		Assert.Equal("", Find<TextBox>(form, "Username").Text);
		Assert.Equal("", Find<TextBox>(form, "Password").Text);
		Assert.Equal(defaults.PhoneFormat, Find<ComboBox>(form, "PhoneFormat").Text);
		Assert.Equal(defaults.FilterPhoneInitial, Find<TextBox>(form, "FilterPhoneInitial").Text);
		Assert.False(Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
		Assert.Equal("1", Find<TextBox>(form, "IntervalListMin").Text);
		Assert.Equal("5", Find<TextBox>(form, "IntervalDetailMax").Text);
		Assert.Equal(defaults.FilterUrls, Find<TextBox>(form, "FilterUrls").Text);
	}

	[Fact]
	public void SaveOnlyWithPhoneIsStoredAtOnce()
	{
		var session = new AppSession("c", "n", new AppSettings());
		using var form = Show(session);
		// CheckedChanged writes to Cfg at once, with no OK needed.
		Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
		Assert.True(session.Cfg.IsSaveOnlyHasPhone);
	}

	[Fact]
	public void SetDataTakesTheListsAndStampsUtc()
	{
		var session = new AppSession("c", "n", new AppSettings());
		DateTime before = session.LastUpdate;
		var results = new List<Lead> { new Lead() };
		var logs = new List<Log>();
		// Assert.Same checks that the lists are kept as given, not copied; >= allows for a clock
		// that has not ticked.
		session.SetData(results, logs);
		Assert.Same(results, session.Results);
		Assert.Same(logs, session.Logs);
		Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
		Assert.True(session.LastUpdate >= before);
	}

	[Fact]
	public void UserResponseKeepsTheUserFields()
	{
		// DataContractJsonSerializer maps the JSON keys onto the members data.id, data.name and
		// data.has_phone.
		var json = new MemoryStream(Encoding.UTF8.GetBytes("{\"data\":{\"id\":7,\"name\":\"Ann\",\"has_phone\":true}}"));
		var user = (PrimelocationUser)new DataContractJsonSerializer(typeof(PrimelocationUser)).ReadObject(json);
		Assert.Equal(7, user.data.id);
		Assert.Equal("Ann", user.data.name);
		Assert.True(user.data.has_phone);
	}
}
