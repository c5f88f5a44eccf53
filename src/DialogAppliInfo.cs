/*
 * Shows an information dialog. InitializeComponent builds labels, a readme button, two link labels
 * and clickable pictures inside the inherited container panel. Each link and picture is wired to a
 * handler that opens a web page, or the local readme, through K2XCommon.LaunchWebsite. After the
 * base load runs, the version of the executing assembly is appended to the title label. The
 * SetColorMode, SetFontMode and SetLanguageMode overrides each call the base first, then restyle
 * or relabel this dialog's own controls from values read through MForm.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using keys2xinput_gui.Properties;

namespace keys2xinput_gui
{
    public class DialogAppliInfo : DialogBase
    {

        /// <summary>
        /// Design-time point size of the powered-by label; SetFontMode measures the user's chosen
        /// size against it.
        /// </summary>
        private const float DEFAULT_FONT_SIZE_VIGEM_INFO = 8.25f;

        //UI Elements
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lb_keys_info;
        private System.Windows.Forms.Label lb_powered_by;
        private System.Windows.Forms.PictureBox pictureBox1;
        private RoundButton bt_readme;
        private LinkLabel ln_support_us;
        private LinkLabel ln_visit_us;
        private PictureBox pb_youtube;
        private PictureBox pb_discord;
        private PictureBox pb_twitter;
        private Label lb_description;
        private PictureBox pb_logo;

        public DialogAppliInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The version step runs only after base.OnLoad, which raises Load, so the designer-created
        /// title label already holds its base text to append to.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            //This is executed after all sub controls are created!

            DialogAppliInfo_Load2();
        }

        private void DialogAppliInfo_Load(object sender, EventArgs e)
        {
        }

        private void DialogAppliInfo_Load2()
        {
            string mainVersion = " v" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "."
                + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "."
                + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();

            lb_keys_info.Text += mainVersion;
        }

        /// <summary>
        /// All four text labels take the foreground color of the current color mode. The readme
        /// button is styled by K2XColor, which receives it by ref.
        /// </summary>
        public override void SetColorMode()
        {
            base.SetColorMode();

            lb_keys_info.ForeColor = MForm.cm_foreground[MForm.colorMode];
            label1.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_powered_by.ForeColor = MForm.cm_foreground[MForm.colorMode];
            lb_description.ForeColor = MForm.cm_foreground[MForm.colorMode];

            K2XColor.SetColor_NavButton(MForm, ref bt_readme);
        }
        public override void SetFontMode()
        {
            base.SetFontMode();
            // The title label keeps the dialog's current font family, size and unit, and adds bold
            // on top of whatever style is already set.
            lb_keys_info.Font = new Font(this.Font.FontFamily, this.Font.Size, this.Font.Style | FontStyle.Bold, this.Font.Unit, (byte)0);
            // The offset is added back to the same default, so the label ends at customFontSize.
            // With a custom size of 10, the change is 1.75 and the new size is 8.25 + 1.75 = 10.
            float fontSizeChange = (MForm.customFontSize - DEFAULT_FONT_SIZE_VIGEM_INFO);
            lb_powered_by.Font = new Font(lb_powered_by.Font.FontFamily, DEFAULT_FONT_SIZE_VIGEM_INFO + fontSizeChange, lb_powered_by.Font.Style, lb_powered_by.Font.Unit, (byte)0);

        }
        public override void SetLanguageMode()
        {
            base.SetLanguageMode();

            this.Text = MForm.K2XLang.DialogInfoText.lb_title;
            lb_description.Text = MForm.K2XLang.DialogInfoText.lb_desc;
            lb_description.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            bt_readme.Text = MForm.K2XLang.DialogInfoText.bt_readme;
            bt_readme.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            ln_visit_us.Text = MForm.K2XLang.DialogInfoText.ln_visit_us;
            ln_visit_us.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            ln_support_us.Text = MForm.K2XLang.DialogInfoText.ln_support_us;
            ln_support_us.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
            lb_powered_by.Text = MForm.K2XLang.DialogInfoText.lb_powered_by;
            lb_powered_by.RightToLeft = MForm.K2XLang.RTL ? RightToLeft.Yes : RightToLeft.No;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            K2XCommon.LaunchWebsite("https://github.com/ViGEm/ViGEmBus/releases");
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            K2XCommon.LaunchWebsite("https://www.privino.example/keys2xinput/?utm_source=application&utm_medium=home");
        }

        private void ll_support_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            K2XCommon.LaunchWebsite("https://www.privino.example/keys2xinput/supportus/?utm_source=application&utm_medium=supportus");
        }

        private void bt_readme_Click(object sender, EventArgs e)
        {
            // The readme is expected next to the executable (under Mono the process's main module
            // is the mono binary, so the program's own assembly gives the folder).
            String readMe = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "readme.txt");
            // When readme.txt is absent, the click does nothing.
            if (File.Exists(readMe))
            {
                try
                {
                    ProcessStartInfo procMyAppInfo = new ProcessStartInfo(readMe);
                    procMyAppInfo.UseShellExecute = true;
                    Process.Start(procMyAppInfo);
                }
                catch (Exception)
                {
                    // Mono's shell execute fails here; LaunchWebsite opens the file its own way.
                    K2XCommon.LaunchWebsite(readMe);
                }
            }
        }

        private void pb_homepage_Click(object sender, EventArgs e)
        {
            K2XCommon.LaunchWebsite("https://www.privino.example/keys2xinput/?utm_source=application&utm_medium=home");
        }

        private void pb_youtube_Click(object sender, EventArgs e)
        {
            K2XCommon.LaunchWebsite("https://youtube.example/channel/example-channel");
        }

        private void pb_discord_Click(object sender, EventArgs e)
        {
            K2XCommon.LaunchWebsite("https://discord.example/invite/example-invite");
        }

        private void pb_twitter_Click(object sender, EventArgs e)
        {
            K2XCommon.LaunchWebsite("https://twitter.example/example-account");
        }

        /// <summary>
        /// Disposes the designer container, if there is one, before the base dialog's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended and the picture boxes are held in BeginInit while their properties
        /// are set, then all are resumed at the end. pn_container comes from the base dialog and
        /// receives every child control.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lb_keys_info = new System.Windows.Forms.Label();
            this.lb_powered_by = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bt_readme = new RoundButton();
            this.ln_support_us = new LinkLabel();
            this.ln_visit_us = new LinkLabel();
            this.pb_youtube = new PictureBox();
            this.pb_discord = new PictureBox();
            this.pb_twitter = new PictureBox();
            this.lb_description = new Label();
            this.pb_logo = new PictureBox();
            this.pn_container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_youtube)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_discord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_twitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // pn_container
            // 
            this.pn_container.Anchor = (System.Windows.Forms.AnchorStyles.None);
            this.pn_container.Controls.Add(this.pb_logo);
            this.pn_container.Controls.Add(this.lb_description);
            this.pn_container.Controls.Add(this.label1);
            this.pn_container.Controls.Add(this.lb_keys_info);
            this.pn_container.Controls.Add(this.pictureBox1);
            this.pn_container.Controls.Add(this.lb_powered_by);
            this.pn_container.Controls.Add(this.bt_readme);
            this.pn_container.Controls.Add(this.pb_youtube);
            this.pn_container.Controls.Add(this.pb_discord);
            this.pn_container.Controls.Add(this.ln_visit_us);
            this.pn_container.Controls.Add(this.pb_twitter);
            this.pn_container.Controls.Add(this.ln_support_us);
            this.pn_container.Size = new System.Drawing.Size(407, 191);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(87, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(301, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "© 2020-2021 WelleDex All Rights Reserved";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_keys_info
            // 
            this.lb_keys_info.Location = new System.Drawing.Point(87, 18);
            this.lb_keys_info.Name = "lb_keys_info";
            this.lb_keys_info.Size = new System.Drawing.Size(301, 20);
            this.lb_keys_info.TabIndex = 1;
            this.lb_keys_info.Text = "Keys2XInput";
            this.lb_keys_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_powered_by
            // 
            this.lb_powered_by.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE_VIGEM_INFO, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_powered_by.Location = new System.Drawing.Point(219, 139);
            this.lb_powered_by.Name = "lb_powered_by";
            this.lb_powered_by.Size = new System.Drawing.Size(123, 36);
            this.lb_powered_by.TabIndex = 4;
            this.lb_powered_by.Text = "Powered by";
            this.lb_powered_by.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::keys2xinput_gui.Properties.Resources.vigem;
            this.pictureBox1.Location = new System.Drawing.Point(348, 139);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // bt_readme
            // 
            this.bt_readme.BackColor = System.Drawing.Color.Transparent;
            this.bt_readme.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_readme.FlatAppearance.BorderSize = 0;
            this.bt_readme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_readme.Location = new System.Drawing.Point(90, 145);
            this.bt_readme.Name = "bt_readme";
            this.bt_readme.Size = new System.Drawing.Size(81, 32);
            this.bt_readme.TabIndex = 10;
            this.bt_readme.Text = "ReadMe.txt";
            this.bt_readme.UseVisualStyleBackColor = false;
            this.bt_readme.Click += new System.EventHandler(this.bt_readme_Click);
            // 
            // ln_support_us
            // 
            this.ln_support_us.LinkColor = System.Drawing.Color.Coral;
            this.ln_support_us.Location = new System.Drawing.Point(87, 105);
            this.ln_support_us.Name = "ln_support_us";
            this.ln_support_us.Size = new System.Drawing.Size(137, 20);
            this.ln_support_us.TabIndex = 11;
            this.ln_support_us.TabStop = true;
            this.ln_support_us.Text = "Support Us";
            this.ln_support_us.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ln_support_us.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ll_support_LinkClicked);
            // 
            // ln_visit_us
            // 
            this.ln_visit_us.LinkColor = System.Drawing.Color.Coral;
            this.ln_visit_us.Location = new System.Drawing.Point(87, 83);
            this.ln_visit_us.Name = "ln_visit_us";
            this.ln_visit_us.Size = new System.Drawing.Size(137, 20);
            this.ln_visit_us.TabIndex = 7;
            this.ln_visit_us.TabStop = true;
            this.ln_visit_us.Text = "Visit our website";
            this.ln_visit_us.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ln_visit_us.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // pb_youtube
            // 
            this.pb_youtube.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_youtube.Image = global::keys2xinput_gui.Properties.Resources.youtube;
            this.pb_youtube.Location = new System.Drawing.Point(25, 144);
            this.pb_youtube.Name = "pb_youtube";
            this.pb_youtube.Size = new System.Drawing.Size(35, 35);
            this.pb_youtube.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_youtube.TabIndex = 49;
            this.pb_youtube.TabStop = false;
            this.pb_youtube.Click += new System.EventHandler(this.pb_youtube_Click);
            // 
            // pb_discord
            // 
            this.pb_discord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_discord.Image = global::keys2xinput_gui.Properties.Resources.discord_new_logo_48px;
            this.pb_discord.Location = new System.Drawing.Point(25, 103);
            this.pb_discord.Name = "pb_discord";
            this.pb_discord.Size = new System.Drawing.Size(35, 35);
            this.pb_discord.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_discord.TabIndex = 48;
            this.pb_discord.TabStop = false;
            this.pb_discord.Click += new System.EventHandler(this.pb_discord_Click);
            // 
            // pb_twitter
            // 
            this.pb_twitter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_twitter.Image = global::keys2xinput_gui.Properties.Resources.twitter_48px;
            this.pb_twitter.InitialImage = null;
            this.pb_twitter.Location = new System.Drawing.Point(25, 62);
            this.pb_twitter.Name = "pb_twitter";
            this.pb_twitter.Size = new System.Drawing.Size(35, 35);
            this.pb_twitter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_twitter.TabIndex = 47;
            this.pb_twitter.TabStop = false;
            this.pb_twitter.Click += new System.EventHandler(this.pb_twitter_Click);
            // 
            // lb_description
            // 
            this.lb_description.Location = new System.Drawing.Point(87, 39);
            this.lb_description.Name = "lb_description";
            this.lb_description.Size = new System.Drawing.Size(301, 20);
            this.lb_description.TabIndex = 51;
            this.lb_description.Text = "Keyboard to controller remapper";
            this.lb_description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pb_logo
            // 
            this.pb_logo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_logo.Image = global::keys2xinput_gui.Properties.Resources.v2f_40x34;
            this.pb_logo.Location = new System.Drawing.Point(23, 12);
            this.pb_logo.Name = "pb_logo";
            this.pb_logo.Size = new System.Drawing.Size(40, 34);
            this.pb_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_logo.TabIndex = 52;
            this.pb_logo.TabStop = false;
            this.pb_logo.Click += new System.EventHandler(this.pb_homepage_Click);
            // 
            // DialogAppliInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.ClientSize = new System.Drawing.Size(407, 221);
            this.Name = "DialogAppliInfo";
            this.Text = "Information";
            this.Load += new System.EventHandler(this.DialogAppliInfo_Load);
            this.pn_container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_youtube)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_discord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_twitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
