using keys2xinput_gui.Properties;
using System.Windows.Forms;
using System.Drawing;

namespace keys2xinput_gui
{
    partial class MainForm
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.lb_status = new System.Windows.Forms.Label();
            this.pn_container = new System.Windows.Forms.Panel();
            this.pn_status = new System.Windows.Forms.Panel();
            this.bt_k2x_faq = new System.Windows.Forms.LinkLabel();
            this.timer_profile_title_anim = new System.Windows.Forms.Timer(this.components);
            this.pn_update = new System.Windows.Forms.Panel();
            this.bt_install = new keys2xinput_gui.RoundButton();
            this.lb_update_info = new System.Windows.Forms.Label();
            this.pb_download = new System.Windows.Forms.ProgressBar();
            this.lb_progressbar = new System.Windows.Forms.Label();
            this.bt_log_update = new keys2xinput_gui.RoundButton();
            this.tb_update_log = new System.Windows.Forms.TextBox();
            this.bt_ignore_update = new keys2xinput_gui.RoundButton();
            this.timer_oneshot_onshown = new System.Windows.Forms.Timer(this.components);
            this.timer_update_anim = new System.Windows.Forms.Timer(this.components);
            this.image_list_lmode = new System.Windows.Forms.ImageList(this.components);
            this.image_list_dmode = new System.Windows.Forms.ImageList(this.components);
            this.timer_cancel_update = new System.Windows.Forms.Timer(this.components);
            this.bt_close = new keys2xinput_gui.RoundButton();
            this.bt_minimize = new keys2xinput_gui.RoundButton();
            this.bt_appli_config = new keys2xinput_gui.RoundButton();
            this.bt_info = new keys2xinput_gui.RoundButton();
            this.bt_color_mode = new keys2xinput_gui.RoundButton();
            this.bt_profiles = new keys2xinput_gui.RoundButton();
            this.bt_left_stick = new keys2xinput_gui.RoundButton();
            this.bt_right_stick = new keys2xinput_gui.RoundButton();
            this.bt_expert = new keys2xinput_gui.RoundButton();
            this.bt_options = new keys2xinput_gui.RoundButton();
            this.bt_dpad = new keys2xinput_gui.RoundButton();
            this.bt_buttons = new keys2xinput_gui.RoundButton();
            this.pn_status.SuspendLayout();
            this.pn_update.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_status
            // 
            this.lb_status.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE_STATUS, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_status.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_status.Location = new System.Drawing.Point(8, 0);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(594, 20);
            this.lb_status.TabIndex = 2;
            this.lb_status.Text = "Status";
            this.lb_status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pn_container
            // 
            this.pn_container.BackColor = System.Drawing.Color.Transparent;
            this.pn_container.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pn_container.Location = new System.Drawing.Point(0, 70);
            this.pn_container.Name = "pn_container";
            this.pn_container.Size = new System.Drawing.Size(640, 340);
            this.pn_container.TabIndex = 25;
            // 
            // pn_status
            // 
            this.pn_status.BackColor = System.Drawing.Color.Gray;
            this.pn_status.Controls.Add(this.bt_k2x_faq);
            this.pn_status.Controls.Add(this.lb_status);
            this.pn_status.Location = new System.Drawing.Point(0, 410);
            this.pn_status.Name = "pn_status";
            this.pn_status.Size = new System.Drawing.Size(640, 20);
            this.pn_status.TabIndex = 26;
            // 
            // bt_k2x_faq
            // 
            this.bt_k2x_faq.LinkColor = System.Drawing.Color.White;
            this.bt_k2x_faq.Location = new System.Drawing.Point(600, 0);
            this.bt_k2x_faq.Name = "bt_k2x_faq";
            this.bt_k2x_faq.Size = new System.Drawing.Size(40, 20);
            this.bt_k2x_faq.TabIndex = 3;
            this.bt_k2x_faq.TabStop = true;
            this.bt_k2x_faq.Text = "FAQ";
            this.bt_k2x_faq.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.bt_k2x_faq_LinkClicked);
            // 
            // timer_profile_title_anim
            // 
            this.timer_profile_title_anim.Interval = 16;
            this.timer_profile_title_anim.Tick += new System.EventHandler(this.timer_profile_title_anim_Tick);
            // 
            // pn_update
            // 
            this.pn_update.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pn_update.Controls.Add(this.bt_install);
            this.pn_update.Controls.Add(this.lb_update_info);
            this.pn_update.Controls.Add(this.pb_download);
            this.pn_update.Controls.Add(this.lb_progressbar);
            this.pn_update.Controls.Add(this.bt_log_update);
            this.pn_update.Controls.Add(this.tb_update_log);
            this.pn_update.Controls.Add(this.bt_ignore_update);
            this.pn_update.Location = new System.Drawing.Point(47, 12);
            this.pn_update.Name = "pn_update";
            this.pn_update.Size = new System.Drawing.Size(640, 289);
            this.pn_update.TabIndex = 42;
            // 
            // bt_install
            // 
            this.bt_install.BackColor = System.Drawing.Color.Transparent;
            this.bt_install.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_install.FlatAppearance.BorderSize = 0;
            this.bt_install.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_install.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE_UPDATE_NOW_BUTTON, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_install.Location = new System.Drawing.Point(440, 6);
            this.bt_install.Name = "bt_install";
            this.bt_install.Size = new System.Drawing.Size(187, 58);
            this.bt_install.TabIndex = 0;
            this.bt_install.Text = "Install Now";
            this.bt_install.UseVisualStyleBackColor = false;
            this.bt_install.Click += new System.EventHandler(this.bt_update_Click);
            // 
            // lb_update_info
            // 
            this.lb_update_info.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE_UPDATE_INFO, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_update_info.ForeColor = System.Drawing.Color.Black;
            this.lb_update_info.Location = new System.Drawing.Point(118, 21);
            this.lb_update_info.Name = "lb_update_info";
            this.lb_update_info.Size = new System.Drawing.Size(462, 32);
            this.lb_update_info.TabIndex = 6;
            this.lb_update_info.Text = "Update available: v0.0.0";
            this.lb_update_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pb_download
            // 
            this.pb_download.Location = new System.Drawing.Point(98, 9);
            this.pb_download.Name = "pb_download";
            this.pb_download.Size = new System.Drawing.Size(527, 23);
            this.pb_download.TabIndex = 2;
            // 
            // lb_progressbar
            // 
            this.lb_progressbar.ForeColor = System.Drawing.Color.Black;
            this.lb_progressbar.Location = new System.Drawing.Point(205, 38);
            this.lb_progressbar.Name = "lb_progressbar";
            this.lb_progressbar.Size = new System.Drawing.Size(272, 23);
            this.lb_progressbar.TabIndex = 3;
            this.lb_progressbar.Text = "Downloading update";
            this.lb_progressbar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bt_log_update
            // 
            this.bt_log_update.BackColor = System.Drawing.Color.Transparent;
            this.bt_log_update.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_log_update.FlatAppearance.BorderSize = 0;
            this.bt_log_update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_log_update.Location = new System.Drawing.Point(12, 39);
            this.bt_log_update.Name = "bt_log_update";
            this.bt_log_update.Size = new System.Drawing.Size(75, 23);
            this.bt_log_update.TabIndex = 5;
            this.bt_log_update.Text = "Details";
            this.bt_log_update.UseVisualStyleBackColor = false;
            this.bt_log_update.Click += new System.EventHandler(this.bt_log_update_Click);
            // 
            // tb_update_log
            // 
            this.tb_update_log.Font = new System.Drawing.Font("Consolas", DEFAULT_FONT_SIZE_UPDATE_LOG, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_update_log.Location = new System.Drawing.Point(3, 73);
            this.tb_update_log.Multiline = true;
            this.tb_update_log.Name = "tb_update_log";
            this.tb_update_log.ReadOnly = true;
            this.tb_update_log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_update_log.Size = new System.Drawing.Size(634, 212);
            this.tb_update_log.TabIndex = 4;
            // 
            // bt_ignore_update
            // 
            this.bt_ignore_update.BackColor = System.Drawing.Color.Transparent;
            this.bt_ignore_update.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_ignore_update.FlatAppearance.BorderSize = 0;
            this.bt_ignore_update.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ignore_update.Location = new System.Drawing.Point(11, 9);
            this.bt_ignore_update.Name = "bt_ignore_update";
            this.bt_ignore_update.Size = new System.Drawing.Size(75, 23);
            this.bt_ignore_update.TabIndex = 1;
            this.bt_ignore_update.Text = "Cancel";
            this.bt_ignore_update.UseVisualStyleBackColor = false;
            this.bt_ignore_update.Click += new System.EventHandler(this.bt_ignore_update_Click);
            // 
            // timer_oneshot_onshown
            // 
            this.timer_oneshot_onshown.Interval = 800;
            this.timer_oneshot_onshown.Tick += new System.EventHandler(this.timer_oneshot_onshown_Tick);
            // 
            // timer_update_anim
            // 
            this.timer_update_anim.Interval = 16;
            this.timer_update_anim.Tick += new System.EventHandler(this.timer_update_anim_Tick);
            // 
            // image_list_lmode
            // 
            this.image_list_lmode.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.image_list_lmode.ImageSize = new System.Drawing.Size(26, 26);
            this.image_list_lmode.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // image_list_dmode
            // 
            this.image_list_dmode.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.image_list_dmode.ImageSize = new System.Drawing.Size(26, 26);
            this.image_list_dmode.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // timer_cancel_update
            // 
            this.timer_cancel_update.Tick += new System.EventHandler(this.timer_cancel_update_Tick);
            // 
            // bt_close
            // 
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.ImageIndex = 0;
            this.bt_close.Location = new System.Drawing.Point(600, 0);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(34, 34);
            this.bt_close.TabIndex = 48;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            this.bt_close.MouseEnter += bt_title_bar_MouseEnter;
            this.bt_close.MouseLeave += bt_title_bar_MouseLeave;
            // 
            // bt_minimize
            // 
            this.bt_minimize.BackColor = System.Drawing.Color.Transparent;
            this.bt_minimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_minimize.FlatAppearance.BorderSize = 0;
            this.bt_minimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_minimize.ImageIndex = 1;
            this.bt_minimize.Location = new System.Drawing.Point(566, 0);
            this.bt_minimize.Name = "bt_minimize";
            this.bt_minimize.Size = new System.Drawing.Size(34, 34);
            this.bt_minimize.TabIndex = 47;
            this.bt_minimize.UseVisualStyleBackColor = false;
            this.bt_minimize.Click += new System.EventHandler(this.bt_minimize_Click);
            this.bt_minimize.MouseEnter += bt_title_bar_MouseEnter;
            this.bt_minimize.MouseLeave += bt_title_bar_MouseLeave;
            // 
            // bt_appli_config
            // 
            this.bt_appli_config.BackColor = System.Drawing.Color.Transparent;
            this.bt_appli_config.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_appli_config.FlatAppearance.BorderSize = 0;
            this.bt_appli_config.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_appli_config.ImageIndex = 2;
            this.bt_appli_config.Location = new System.Drawing.Point(532, 0);
            this.bt_appli_config.Name = "bt_appli_config";
            this.bt_appli_config.Size = new System.Drawing.Size(34, 34);
            this.bt_appli_config.TabIndex = 46;
            this.bt_appli_config.UseVisualStyleBackColor = false;
            this.bt_appli_config.Click += new System.EventHandler(this.bt_appli_config_Click);
            this.bt_appli_config.MouseEnter += bt_title_bar_MouseEnter;
            this.bt_appli_config.MouseLeave += bt_title_bar_MouseLeave;
            // 
            // bt_info
            // 
            this.bt_info.BackColor = System.Drawing.Color.Transparent;
            this.bt_info.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_info.FlatAppearance.BorderSize = 0;
            this.bt_info.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_info.ImageIndex = 3;
            this.bt_info.Location = new System.Drawing.Point(498, 0);
            this.bt_info.Name = "bt_info";
            this.bt_info.Size = new System.Drawing.Size(34, 34);
            this.bt_info.TabIndex = 45;
            this.bt_info.UseVisualStyleBackColor = false;
            this.bt_info.Click += new System.EventHandler(this.bt_info_Click);
            this.bt_info.MouseEnter += bt_title_bar_MouseEnter;
            this.bt_info.MouseLeave += bt_title_bar_MouseLeave;
            // 
            // bt_color_mode
            // 
            this.bt_color_mode.BackColor = System.Drawing.Color.Transparent;
            this.bt_color_mode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_color_mode.FlatAppearance.BorderSize = 0;
            this.bt_color_mode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_color_mode.ImageIndex = 4;
            this.bt_color_mode.Location = new System.Drawing.Point(464, 0);
            this.bt_color_mode.Name = "bt_color_mode";
            this.bt_color_mode.Size = new System.Drawing.Size(34, 34);
            this.bt_color_mode.TabIndex = 44;
            this.bt_color_mode.UseVisualStyleBackColor = false;
            this.bt_color_mode.Click += new System.EventHandler(this.bt_color_mode_Click);
            this.bt_color_mode.MouseEnter += bt_title_bar_MouseEnter;
            this.bt_color_mode.MouseLeave += bt_title_bar_MouseLeave;
            // 
            // bt_profiles
            // 
            this.bt_profiles.BackColor = System.Drawing.Color.Transparent;
            this.bt_profiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_profiles.FlatAppearance.BorderSize = 0;
            this.bt_profiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_profiles.ImageIndex = 5;
            this.bt_profiles.Location = new System.Drawing.Point(6, 34);
            this.bt_profiles.Name = "bt_profiles";
            this.bt_profiles.Size = new System.Drawing.Size(40, 36);
            this.bt_profiles.TabIndex = 43;
            this.bt_profiles.UseVisualStyleBackColor = false;
            this.bt_profiles.Click += new System.EventHandler(this.bt_menu_settings_Click);
            this.bt_profiles.MouseEnter += bt_profile_button_MouseEnter;
            this.bt_profiles.MouseLeave += bt_profile_button_MouseLeave;
            // 
            // bt_left_stick
            // 
            this.bt_left_stick.BackColor = System.Drawing.Color.Transparent;
            this.bt_left_stick.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bt_left_stick.FlatAppearance.BorderSize = 0;
            this.bt_left_stick.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_left_stick.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE_MENU_BUTTONS, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_left_stick.ForeColor = System.Drawing.Color.White;
            this.bt_left_stick.Location = new System.Drawing.Point(47, 34);
            this.bt_left_stick.Name = "bt_left_stick";
            this.bt_left_stick.Size = new System.Drawing.Size(108, 36);
            this.bt_left_stick.TabIndex = 33;
            this.bt_left_stick.Text = "Left Stick";
            this.bt_left_stick.UseVisualStyleBackColor = false;
            this.bt_left_stick.Click += new System.EventHandler(this.bt_menu_settings_Click);
            // 
            // bt_right_stick
            // 
            this.bt_right_stick.BackColor = System.Drawing.Color.Transparent;
            this.bt_right_stick.FlatAppearance.BorderSize = 0;
            this.bt_right_stick.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_right_stick.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE_MENU_BUTTONS, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_right_stick.ForeColor = System.Drawing.Color.White;
            this.bt_right_stick.Location = new System.Drawing.Point(147, 34);
            this.bt_right_stick.Name = "bt_right_stick";
            this.bt_right_stick.Size = new System.Drawing.Size(108, 36);
            this.bt_right_stick.TabIndex = 32;
            this.bt_right_stick.Text = "Right Stick";
            this.bt_right_stick.UseVisualStyleBackColor = false;
            this.bt_right_stick.Click += new System.EventHandler(this.bt_menu_settings_Click);
            // 
            // bt_expert
            // 
            this.bt_expert.BackColor = System.Drawing.Color.Transparent;
            this.bt_expert.FlatAppearance.BorderSize = 0;
            this.bt_expert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_expert.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE_MENU_BUTTONS, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_expert.ForeColor = System.Drawing.Color.Gray;
            this.bt_expert.Location = new System.Drawing.Point(547, 34);
            this.bt_expert.Name = "bt_expert";
            this.bt_expert.Size = new System.Drawing.Size(108, 36);
            this.bt_expert.TabIndex = 29;
            this.bt_expert.Text = "Expert";
            this.bt_expert.UseVisualStyleBackColor = false;
            this.bt_expert.Click += new System.EventHandler(this.bt_menu_settings_Click);
            // 
            // bt_options
            // 
            this.bt_options.BackColor = System.Drawing.Color.Transparent;
            this.bt_options.FlatAppearance.BorderSize = 0;
            this.bt_options.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_options.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE_MENU_BUTTONS, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_options.ForeColor = System.Drawing.Color.White;
            this.bt_options.Location = new System.Drawing.Point(447, 34);
            this.bt_options.Name = "bt_options";
            this.bt_options.Size = new System.Drawing.Size(108, 36);
            this.bt_options.TabIndex = 34;
            this.bt_options.Text = "Options";
            this.bt_options.UseVisualStyleBackColor = false;
            this.bt_options.Click += new System.EventHandler(this.bt_menu_settings_Click);
            // 
            // bt_dpad
            // 
            this.bt_dpad.BackColor = System.Drawing.Color.Transparent;
            this.bt_dpad.FlatAppearance.BorderSize = 0;
            this.bt_dpad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_dpad.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE_MENU_BUTTONS, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_dpad.ForeColor = System.Drawing.Color.White;
            this.bt_dpad.Location = new System.Drawing.Point(247, 34);
            this.bt_dpad.Name = "bt_dpad";
            this.bt_dpad.Size = new System.Drawing.Size(108, 36);
            this.bt_dpad.TabIndex = 31;
            this.bt_dpad.Text = "Dpad / Hat";
            this.bt_dpad.UseVisualStyleBackColor = false;
            this.bt_dpad.Click += new System.EventHandler(this.bt_menu_settings_Click);
            // 
            // bt_buttons
            // 
            this.bt_buttons.BackColor = System.Drawing.Color.Transparent;
            this.bt_buttons.FlatAppearance.BorderSize = 0;
            this.bt_buttons.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_buttons.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE_MENU_BUTTONS, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_buttons.ForeColor = System.Drawing.Color.White;
            this.bt_buttons.Location = new System.Drawing.Point(347, 34);
            this.bt_buttons.Name = "bt_buttons";
            this.bt_buttons.Size = new System.Drawing.Size(108, 36);
            this.bt_buttons.TabIndex = 30;
            this.bt_buttons.Text = "Buttons";
            this.bt_buttons.UseVisualStyleBackColor = false;
            this.bt_buttons.Click += new System.EventHandler(this.bt_menu_settings_Click);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(36)))), ((int)(((byte)(43)))));
            this.ClientSize = new System.Drawing.Size(640, 430);
            this.ControlBox = false;
            this.Controls.Add(this.pn_update);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_minimize);
            this.Controls.Add(this.bt_appli_config);
            this.Controls.Add(this.bt_info);
            this.Controls.Add(this.bt_color_mode);
            this.Controls.Add(this.bt_profiles);
            this.Controls.Add(this.bt_left_stick);
            this.Controls.Add(this.bt_right_stick);
            this.Controls.Add(this.bt_expert);
            this.Controls.Add(this.bt_options);
            this.Controls.Add(this.bt_dpad);
            this.Controls.Add(this.bt_buttons);
            this.Controls.Add(this.pn_container);
            this.Controls.Add(this.pn_status);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE_APP, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Keys2XInput";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.pn_status.ResumeLayout(false);
            this.pn_update.ResumeLayout(false);
            this.pn_update.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private Label lb_status;
        public Panel pn_container;
        private RoundButton bt_expert;
        private Panel pn_status;
        public RoundButton bt_options;
        public RoundButton bt_left_stick;
        public RoundButton bt_right_stick;
        public RoundButton bt_dpad;
        public RoundButton bt_buttons;
        private Timer timer_profile_title_anim;
        private Panel pn_update;
        private Label lb_progressbar;
        private RoundButton bt_ignore_update;
        private RoundButton bt_log_update;
        public TextBox tb_update_log;
        public ProgressBar pb_download;
        public RoundButton bt_install;
        private Label lb_update_info;
        private Timer timer_oneshot_onshown;
        private LinkLabel bt_k2x_faq;
        private Timer timer_update_anim;
        public ImageList image_list_lmode;
        public ImageList image_list_dmode;
        private Timer timer_cancel_update;
        public RoundButton bt_profiles;
        private RoundButton bt_color_mode;
        private RoundButton bt_info;
        private RoundButton bt_appli_config;
        private RoundButton bt_minimize;
        private RoundButton bt_close;
    }
}
