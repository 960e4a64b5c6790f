/*
 * A settings dialog that edits the shared configuration held in Session.Cfg. SetCfg copies a
 * settings object into the controls: on Load it uses the live configuration, and BtnReset uses a
 * fresh AppSettings. btnOK copies the controls back into Session.Cfg and closes with OK. Several
 * change handlers also write into Session.Cfg as soon as a control changes, so those values are
 * already stored before OK. SetFilterPhoneInitial rebuilds a preview label from the phone format
 * and the comma-separated initials, and runs only after IsLoaded is set.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmPrimelocationComSetting : UIEditForm
    {
        private AppSession Session;

        /// <summary>
        /// Stays false while Load runs SetCfg, so the change events that SetCfg raises do not
        /// rebuild the phone preview before every control is filled.
        /// </summary>
        private bool IsLoaded;

        private IContainer components;
        private UITabControl Tabs;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblIntervalListTo;
        private UITextBox IntervalListMax;
        private UILabel LblIntervalNextPageTo;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblIntervalDetailTo;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        [System.Diagnostics.DebuggerNonUserCode]
        public FrmPrimelocationComSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            // The tab pages take the form's background colour so they blend with it.
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            // Adds the form to App.TranslateForms, then applies the current language strings at
            // once.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the format straight into the live configuration, including when SetCfg
            // changes the selection during Load or Reset.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (IsLoaded) SetFilterPhoneInitial();
        }

        private void FrmPrimelocationComSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            IsLoaded = true;
            // Builds the preview once after the flag is set, because the events raised inside
            // SetCfg skipped it.
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Fills the controls with default values. The handlers it triggers, such as those for
            // the check box and the phone format, write the defaults into Session.Cfg at once,
            // while the other fields wait for OK.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The step value is written into the debug message, so a logged failure shows which
            // stage threw.
            int step = 0;
            try
            {
                step = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                step = 2;
                // Each interval box holding only the single character shown is changed to "0"
                // before conversion.
                if (IntervalListMin.Text == "۰")
                {
                    IntervalListMin.Text = "0";
                }
                if (IntervalListMax.Text == "۰")
                {
                    IntervalListMax.Text = "0";
                }
                if (IntervalNextPageMin.Text == "۰")
                {
                    IntervalNextPageMin.Text = "0";
                }
                if (IntervalNextPageMax.Text == "۰")
                {
                    IntervalNextPageMax.Text = "0";
                }
                if (IntervalDetailMin.Text == "۰")
                {
                    IntervalDetailMin.Text = "0";
                }
                if (IntervalDetailMax.Text == "۰")
                {
                    IntervalDetailMax.Text = "0";
                }
                // Removes one trailing " ||" separator, so "a.com || b.com ||" is saved as "a.com
                // || b.com". Only one occurrence is removed.
                if (StringHelper.Right(FilterUrls.Text, 3) == " ||")
                {
                    FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 3);
                }
                step = 3;
                Session.Cfg.Username = Username.Text;
                // The password is kept only in encrypted form. SetCfg reverses this with
                // DecryptRSA when it loads the settings.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on empty or non-numeric text. The catch then logs the
                // error and leaves the dialog open, but the values written in steps 1 and 2 stay
                // in Session.Cfg.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                // Stamps the session with the time of the change, in UTC.
                Session.LastUpdate = DateTime.UtcNow;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                App.Debug(string.Format("btnOK, page = {0}, error = {1}", step, ex.Message), "");
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (IsLoaded) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // The password box is cleared first, so an empty stored password leaves it blank
            // rather than showing the previous value.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // Selects the list item whose text equals the stored format exactly.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (!string.IsNullOrEmpty(cfg.Password))
            {
                Password.Text = cfg.Password.DecryptRSA("");
            }
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            // The Options string serves as the window title, the first tab caption and a section
            // label.
            CT current = BaseConfig<CT>.Current;
            Text = current.Options;
            TabOptions.Text = current.Options;
            TabFilters.Text = current.Filters;
            LblLogin.Text = current.Login;
            LblUsername.Text = current.Username;
            LblPassword.Text = current.Password;
            LblOptions.Text = current.Options;
            IsSaveOnlyHasPhone.Text = current.IsSaveOnlyHasPhone;
            LblInterval.Text = current.Interval;
            LblIntervalList.Text = current.GetList;
            LblIntervalNextPage.Text = current.NextPage;
            LblIntervalDetail.Text = current.GetDetail;
            LblSecond1.Text = current.Seconds;
            LblSecond2.Text = current.Seconds;
            LblSecond3.Text = current.Seconds;
            LblFilterUrls.Text = current.FilterBlockedUrls;
            BtnReset.Text = current.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            string info = "";
            try
            {
                // Strips the single character shown from the initials, then saves the result to
                // the configuration before the preview is built.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("۰", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The prefix is the part of the format that StringHelper.GetBetween finds
                    // between "{FilterInitial}" and "}".
                    string prefix = StringHelper.GetBetween(PhoneFormat.Text, "{FilterInitial}", "}");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        string[] parts = FilterPhoneInitial.Text.Split(",", StringSplitOptions.None);
                        List<string> list = new List<string>();
                        foreach (string part in parts)
                        {
                            // Each initial gets the prefix and a trailing "%", and the pieces are
                            // joined with no separator. With prefix P, "91,92" gives "P91%P92%",
                            // and a trailing comma as in "91," adds "P%".
                            list.Add(prefix + part + "%");
                        }
                        info = string.Join("", list);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug("SetFilterPhoneInitial, error = " + ex.Message, "璡璖璖璋璖");
            }
            // Runs even after an error, in which case info stays empty and the label shows only
            // the fixed suffix and the PhoneInitial text.
            FilterPhoneInitialInfo.Text = info + "苐苞" + BaseConfig<CT>.Current.PhoneInitial;
        }
    }
}
