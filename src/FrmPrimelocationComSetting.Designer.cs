using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmPrimelocationComSetting
    {
        private void InitializeComponent()
        {
            Tabs = new UITabControl { Name = "Tabs", Location = new Point(10, 10), Size = new Size(490, 360) };
            TabOptions = new TabPage { Name = "TabOptions" };
            TabFilters = new TabPage { Name = "TabFilters" };
            LblLogin = new UILabel { Name = "LblLogin", Location = new Point(10, 10), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
            LblUsername = new UILabel { Name = "LblUsername", Location = new Point(20, 43), AutoSize = true };
            Username = new UITextBox { Name = "Username", Location = new Point(150, 40), Size = new Size(220, 25) };
            LblPassword = new UILabel { Name = "LblPassword", Location = new Point(20, 78), AutoSize = true };
            Password = new UITextBox { Name = "Password", Location = new Point(150, 75), Size = new Size(220, 25), UseSystemPasswordChar = true };
            LblOptions = new UILabel { Name = "LblOptions", Location = new Point(10, 115), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
            IsSaveOnlyHasPhone = new UICheckBox { Name = "IsSaveOnlyHasPhone", Location = new Point(20, 143), Size = new Size(420, 25) };
            LblInterval = new UILabel { Name = "LblInterval", Location = new Point(10, 185), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
            LblIntervalList = new UILabel { Name = "LblIntervalList", Location = new Point(20, 218), AutoSize = true };
            IntervalListMin = new UITextBox { Name = "IntervalListMin", Location = new Point(150, 215), Size = new Size(50, 25) };
            LblIntervalListTo = new UILabel { Name = "LblIntervalListTo", Location = new Point(205, 218), AutoSize = true, Text = "-" };
            IntervalListMax = new UITextBox { Name = "IntervalListMax", Location = new Point(225, 215), Size = new Size(50, 25) };
            LblSecond1 = new UILabel { Name = "LblSecond1", Location = new Point(285, 218), AutoSize = true };
            LblIntervalNextPage = new UILabel { Name = "LblIntervalNextPage", Location = new Point(20, 253), AutoSize = true };
            IntervalNextPageMin = new UITextBox { Name = "IntervalNextPageMin", Location = new Point(150, 250), Size = new Size(50, 25) };
            LblIntervalNextPageTo = new UILabel { Name = "LblIntervalNextPageTo", Location = new Point(205, 253), AutoSize = true, Text = "-" };
            IntervalNextPageMax = new UITextBox { Name = "IntervalNextPageMax", Location = new Point(225, 250), Size = new Size(50, 25) };
            LblSecond2 = new UILabel { Name = "LblSecond2", Location = new Point(285, 253), AutoSize = true };
            LblIntervalDetail = new UILabel { Name = "LblIntervalDetail", Location = new Point(20, 288), AutoSize = true };
            IntervalDetailMin = new UITextBox { Name = "IntervalDetailMin", Location = new Point(150, 285), Size = new Size(50, 25) };
            LblIntervalDetailTo = new UILabel { Name = "LblIntervalDetailTo", Location = new Point(205, 288), AutoSize = true, Text = "-" };
            IntervalDetailMax = new UITextBox { Name = "IntervalDetailMax", Location = new Point(225, 285), Size = new Size(50, 25) };
            LblSecond3 = new UILabel { Name = "LblSecond3", Location = new Point(285, 288), AutoSize = true };
            LblPhoneFormat = new UILabel { Name = "LblPhoneFormat", Location = new Point(20, 13), AutoSize = true, Text = "Phone format" };
            PhoneFormat = new UIComboBox { Name = "PhoneFormat", Location = new Point(150, 10), Size = new Size(300, 25) };
            LblFilterPhoneInitial = new UILabel { Name = "LblFilterPhoneInitial", Location = new Point(20, 48), AutoSize = true, Text = "Phone initials" };
            FilterPhoneInitial = new UITextBox { Name = "FilterPhoneInitial", Location = new Point(150, 45), Size = new Size(300, 25) };
            FilterPhoneInitialInfo = new UILabel { Name = "FilterPhoneInitialInfo", Location = new Point(150, 75), Size = new Size(300, 25) };
            LblFilterUrls = new UILabel { Name = "LblFilterUrls", Location = new Point(20, 110), AutoSize = true };
            FilterUrls = new UITextBox { Name = "FilterUrls", Location = new Point(20, 135), Size = new Size(430, 180), Multiline = true, ScrollBars = ScrollBars.Vertical };
            BtnReset = new UISymbolButton { Name = "BtnReset", Location = new Point(10, 380), Size = new Size(160, 30) };

            PhoneFormat.Items.Add(new AppSettings().PhoneFormat);
            TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone, LblInterval,
                LblIntervalList, IntervalListMin, LblIntervalListTo, IntervalListMax, LblSecond1, LblIntervalNextPage, IntervalNextPageMin, LblIntervalNextPageTo, IntervalNextPageMax, LblSecond2,
                LblIntervalDetail, IntervalDetailMin, LblIntervalDetailTo, IntervalDetailMax, LblSecond3 });
            TabFilters.Controls.AddRange(new Control[] { LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, LblFilterUrls, FilterUrls });
            Tabs.TabPages.AddRange(new[] { TabOptions, TabFilters });
            Controls.Add(Tabs);
            Controls.Add(BtnReset);
            Name = "FrmPrimelocationComSetting";
            ClientSize = new Size(510, 460);

            Load += FrmPrimelocationComSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }
    }
}
