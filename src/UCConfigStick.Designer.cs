using System.Windows.Forms;

namespace keys2xinput_gui
{
    public partial class UCConfigStick
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
			lb_enable_mod = new System.Windows.Forms.Label();
			gb_binds = new System.Windows.Forms.GroupBox();
			lb_info_modifier_toggle = new System.Windows.Forms.Label();
			lb_modifier_toggle = new System.Windows.Forms.Label();
			ts_modifier_toggle = new keys2xinput_gui.ToggleSwitch();
			bt_down_unbind = new keys2xinput_gui.RoundButton();
			bt_up_unbind = new keys2xinput_gui.RoundButton();
			bt_right_unbind = new keys2xinput_gui.RoundButton();
			bt_left_unbind = new keys2xinput_gui.RoundButton();
			bt_edit_down2_key = new keys2xinput_gui.RoundButton();
			bt_edit_up2_key = new keys2xinput_gui.RoundButton();
			bt_edit_right2_key = new keys2xinput_gui.RoundButton();
			bt_edit_left2_key = new keys2xinput_gui.RoundButton();
			lb_socd = new System.Windows.Forms.Label();
			lb_info_socd = new System.Windows.Forms.Label();
			ts_socd = new keys2xinput_gui.ToggleSwitch();
			lb_socd_neutral = new System.Windows.Forms.Label();
			lb_down = new System.Windows.Forms.Label();
			lb_up = new System.Windows.Forms.Label();
			lb_socd_sip = new System.Windows.Forms.Label();
			lb_right = new System.Windows.Forms.Label();
			lb_left = new System.Windows.Forms.Label();
			pictureBox4 = new System.Windows.Forms.PictureBox();
			lb_info_modifier = new System.Windows.Forms.Label();
			bt_edit_down_key = new keys2xinput_gui.RoundButton();
			pictureBox3 = new System.Windows.Forms.PictureBox();
			bt_edit_up_key = new keys2xinput_gui.RoundButton();
			pictureBox2 = new System.Windows.Forms.PictureBox();
			bt_edit_right_key = new keys2xinput_gui.RoundButton();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			ts_enable_modifier = new keys2xinput_gui.ToggleSwitch();
			bt_edit_left_key = new keys2xinput_gui.RoundButton();
			bt_edit_mod_key = new keys2xinput_gui.RoundButton();
			lb_download = new System.Windows.Forms.Label();
			pb_download = new System.Windows.Forms.PictureBox();
			pn_angles = new System.Windows.Forms.Panel();
			ts_enabled = new ToggleSwitch();
			lb_enable_stick = new Label();
			pn_thumbstick = new Panel();
			lb_speed_perc = new Label();
			tb_speed = new TextBox();
			lb_diagdown_perc = new Label();
			tb_diag_down = new TextBox();
			lb_strafes_perc = new Label();
			tb_strafes = new TextBox();
			lb_diagup_perc = new Label();
			tb_diag_up = new TextBox();
			lb_info_speed = new Label();
			sl_diag_up = new ColorSlider.ColorSlider();
			sl_strafes = new ColorSlider.ColorSlider();
			sl_diag_down = new ColorSlider.ColorSlider();
			lb_txt_strafes = new Label();
			lb_info_strafes = new Label();
			lb_info_diagdown = new Label();
			lb_info_diagup = new Label();
			lb_txt_diagup = new Label();
			lb_txt_diagdown = new Label();
			sl_speed = new ColorSlider.ColorSlider();
			lb_txt_speed = new Label();
			lb_fortnite_config = new Label();
			bt_reset_angles_default = new RoundButton();
			bt_binds = new RoundButton();
			ts_circle = new ToggleSwitch();
			lb_gate_circle = new Label();
			lb_gate_square = new Label();
			lb_gate = new Label();
			lb_info_gate_type = new Label();
			timer_binds_animation = new System.Windows.Forms.Timer(components);
			timer_modifier_animation = new System.Windows.Forms.Timer(components);
			timer_download_pro_settings_animation = new System.Windows.Forms.Timer(components);
			rd_default = new RadioTab();
			rd_modifier = new RadioTab();
			gb_binds.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pb_download)).BeginInit();
			pn_thumbstick.SuspendLayout();
			SuspendLayout();
			// 
			// bt_apply
			// 
			bt_apply.FlatAppearance.BorderSize = 0;
			// 
			// bt_undo
			// 
			bt_undo.FlatAppearance.BorderSize = 0;
			// 
			// lb_enable_mod
			// 
			lb_enable_mod.ForeColor = System.Drawing.Color.Black;
			lb_enable_mod.Location = new System.Drawing.Point(22, 211);
			lb_enable_mod.Name = "lb_enable_mod";
			lb_enable_mod.Size = new System.Drawing.Size(123, 32);
			lb_enable_mod.TabIndex = 20;
			lb_enable_mod.Text = "Direction Modifier";
			lb_enable_mod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// gb_binds
			// 
			gb_binds.Controls.Add(lb_info_modifier_toggle);
			gb_binds.Controls.Add(lb_modifier_toggle);
			gb_binds.Controls.Add(ts_modifier_toggle);
			gb_binds.Controls.Add(bt_down_unbind);
			gb_binds.Controls.Add(bt_up_unbind);
			gb_binds.Controls.Add(bt_right_unbind);
			gb_binds.Controls.Add(bt_left_unbind);
			gb_binds.Controls.Add(bt_edit_down2_key);
			gb_binds.Controls.Add(bt_edit_up2_key);
			gb_binds.Controls.Add(bt_edit_right2_key);
			gb_binds.Controls.Add(bt_edit_left2_key);
			gb_binds.Controls.Add(lb_socd);
			gb_binds.Controls.Add(lb_info_socd);
			gb_binds.Controls.Add(ts_socd);
			gb_binds.Controls.Add(lb_socd_neutral);
			gb_binds.Controls.Add(lb_down);
			gb_binds.Controls.Add(lb_up);
			gb_binds.Controls.Add(lb_socd_sip);
			gb_binds.Controls.Add(lb_right);
			gb_binds.Controls.Add(lb_left);
			gb_binds.Controls.Add(pictureBox4);
			gb_binds.Controls.Add(lb_info_modifier);
			gb_binds.Controls.Add(bt_edit_down_key);
			gb_binds.Controls.Add(pictureBox3);
			gb_binds.Controls.Add(bt_edit_up_key);
			gb_binds.Controls.Add(pictureBox2);
			gb_binds.Controls.Add(bt_edit_right_key);
			gb_binds.Controls.Add(pictureBox1);
			gb_binds.Controls.Add(lb_enable_mod);
			gb_binds.Controls.Add(ts_enable_modifier);
			gb_binds.Controls.Add(bt_edit_left_key);
			gb_binds.Controls.Add(bt_edit_mod_key);
			gb_binds.ForeColor = System.Drawing.Color.WhiteSmoke;
			gb_binds.Location = new System.Drawing.Point(317, 23);
			gb_binds.Name = "gb_binds";
			gb_binds.Size = new System.Drawing.Size(311, 280);
			gb_binds.TabIndex = 21;
			gb_binds.TabStop = false;
			gb_binds.Paint += groupBox_Paint;
			// 
			// lb_info_modifier_toggle
			// 
			lb_info_modifier_toggle.BackColor = System.Drawing.Color.Transparent;
			lb_info_modifier_toggle.Cursor = System.Windows.Forms.Cursors.Help;
			lb_info_modifier_toggle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			lb_info_modifier_toggle.Image = Properties.Resources.information_icon;
			lb_info_modifier_toggle.Location = new System.Drawing.Point(7, 255);
			lb_info_modifier_toggle.Name = "lb_info_modifier_toggle";
			lb_info_modifier_toggle.Size = new System.Drawing.Size(14, 14);
			lb_info_modifier_toggle.TabIndex = 63;
			// 
			// lb_modifier_toggle
			// 
			lb_modifier_toggle.ForeColor = System.Drawing.Color.Black;
			lb_modifier_toggle.Location = new System.Drawing.Point(22, 246);
			lb_modifier_toggle.Name = "lb_modifier_toggle";
			lb_modifier_toggle.Size = new System.Drawing.Size(123, 32);
			lb_modifier_toggle.TabIndex = 62;
			lb_modifier_toggle.Text = "Use toggle mode";
			lb_modifier_toggle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ts_modifier_toggle
			// 
			ts_modifier_toggle.Anchor = System.Windows.Forms.AnchorStyles.None;
			ts_modifier_toggle.BackColor = System.Drawing.Color.Transparent;
			ts_modifier_toggle.Cursor = System.Windows.Forms.Cursors.Hand;
			ts_modifier_toggle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			ts_modifier_toggle.Location = new System.Drawing.Point(145, 252);
			ts_modifier_toggle.Name = "ts_modifier_toggle";
			ts_modifier_toggle.Size = new System.Drawing.Size(52, 21);
			ts_modifier_toggle.TabIndex = 61;
			ts_modifier_toggle.Text = "toggleSwitch1";
			ts_modifier_toggle.UseVisualStyleBackColor = false;
			ts_modifier_toggle.CheckedChanged += ts_modifier_toggle_CheckedChanged;
			// 
			// bt_down_unbind
			// 
			bt_down_unbind.BackColor = System.Drawing.Color.Transparent;
			bt_down_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_down_unbind.FlatAppearance.BorderSize = 0;
			bt_down_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_down_unbind.ForeColor = System.Drawing.Color.Red;
			bt_down_unbind.Location = new System.Drawing.Point(278, 95);
			bt_down_unbind.Name = "bt_down_unbind";
			bt_down_unbind.Size = new System.Drawing.Size(30, 30);
			bt_down_unbind.TabIndex = 60;
			bt_down_unbind.Text = "X";
			bt_down_unbind.UseVisualStyleBackColor = false;
			bt_down_unbind.Click += bt_down_unbind_Click;
			// 
			// bt_up_unbind
			// 
			bt_up_unbind.BackColor = System.Drawing.Color.Transparent;
			bt_up_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_up_unbind.FlatAppearance.BorderSize = 0;
			bt_up_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_up_unbind.ForeColor = System.Drawing.Color.Red;
			bt_up_unbind.Location = new System.Drawing.Point(278, 22);
			bt_up_unbind.Name = "bt_up_unbind";
			bt_up_unbind.Size = new System.Drawing.Size(30, 30);
			bt_up_unbind.TabIndex = 59;
			bt_up_unbind.Text = "X";
			bt_up_unbind.UseVisualStyleBackColor = false;
			bt_up_unbind.Click += bt_up_unbind_Click;
			// 
			// bt_right_unbind
			// 
			bt_right_unbind.BackColor = System.Drawing.Color.Transparent;
			bt_right_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_right_unbind.FlatAppearance.BorderSize = 0;
			bt_right_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_right_unbind.ForeColor = System.Drawing.Color.Red;
			bt_right_unbind.Location = new System.Drawing.Point(278, 130);
			bt_right_unbind.Name = "bt_right_unbind";
			bt_right_unbind.Size = new System.Drawing.Size(30, 30);
			bt_right_unbind.TabIndex = 58;
			bt_right_unbind.Text = "X";
			bt_right_unbind.UseVisualStyleBackColor = false;
			bt_right_unbind.Click += bt_right_unbind_Click;
			// 
			// bt_left_unbind
			// 
			bt_left_unbind.BackColor = System.Drawing.Color.Transparent;
			bt_left_unbind.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_left_unbind.FlatAppearance.BorderSize = 0;
			bt_left_unbind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_left_unbind.ForeColor = System.Drawing.Color.Red;
			bt_left_unbind.Location = new System.Drawing.Point(278, 58);
			bt_left_unbind.Name = "bt_left_unbind";
			bt_left_unbind.Size = new System.Drawing.Size(30, 30);
			bt_left_unbind.TabIndex = 57;
			bt_left_unbind.Text = "X";
			bt_left_unbind.UseVisualStyleBackColor = false;
			bt_left_unbind.Click += bt_left_unbind_Click;
			// 
			// bt_edit_down2_key
			// 
			bt_edit_down2_key.BackColor = System.Drawing.Color.Transparent;
			bt_edit_down2_key.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_edit_down2_key.FlatAppearance.BorderSize = 0;
			bt_edit_down2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_edit_down2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			bt_edit_down2_key.Location = new System.Drawing.Point(179, 95);
			bt_edit_down2_key.Name = "bt_edit_down2_key";
			bt_edit_down2_key.Size = new System.Drawing.Size(98, 30);
			bt_edit_down2_key.TabIndex = 45;
			bt_edit_down2_key.Text = "...";
			bt_edit_down2_key.UseVisualStyleBackColor = false;
			bt_edit_down2_key.Click += bt_edit_key_Click;
			// 
			// bt_edit_up2_key
			// 
			bt_edit_up2_key.BackColor = System.Drawing.Color.Transparent;
			bt_edit_up2_key.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_edit_up2_key.FlatAppearance.BorderSize = 0;
			bt_edit_up2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_edit_up2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			bt_edit_up2_key.Location = new System.Drawing.Point(179, 22);
			bt_edit_up2_key.Name = "bt_edit_up2_key";
			bt_edit_up2_key.Size = new System.Drawing.Size(98, 30);
			bt_edit_up2_key.TabIndex = 44;
			bt_edit_up2_key.Text = "...";
			bt_edit_up2_key.UseVisualStyleBackColor = false;
			bt_edit_up2_key.Click += bt_edit_key_Click;
			// 
			// bt_edit_right2_key
			// 
			bt_edit_right2_key.BackColor = System.Drawing.Color.Transparent;
			bt_edit_right2_key.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_edit_right2_key.FlatAppearance.BorderSize = 0;
			bt_edit_right2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_edit_right2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			bt_edit_right2_key.Location = new System.Drawing.Point(179, 130);
			bt_edit_right2_key.Name = "bt_edit_right2_key";
			bt_edit_right2_key.Size = new System.Drawing.Size(98, 30);
			bt_edit_right2_key.TabIndex = 43;
			bt_edit_right2_key.Text = "...";
			bt_edit_right2_key.UseVisualStyleBackColor = false;
			bt_edit_right2_key.Click += bt_edit_key_Click;
			// 
			// bt_edit_left2_key
			// 
			bt_edit_left2_key.BackColor = System.Drawing.Color.Transparent;
			bt_edit_left2_key.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_edit_left2_key.FlatAppearance.BorderSize = 0;
			bt_edit_left2_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_edit_left2_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			bt_edit_left2_key.Location = new System.Drawing.Point(179, 58);
			bt_edit_left2_key.Name = "bt_edit_left2_key";
			bt_edit_left2_key.Size = new System.Drawing.Size(98, 30);
			bt_edit_left2_key.TabIndex = 42;
			bt_edit_left2_key.Text = "...";
			bt_edit_left2_key.UseVisualStyleBackColor = false;
			bt_edit_left2_key.Click += bt_edit_key_Click;
			// 
			// lb_socd
			// 
			lb_socd.ForeColor = System.Drawing.Color.Black;
			lb_socd.Location = new System.Drawing.Point(22, 171);
			lb_socd.Name = "lb_socd";
			lb_socd.Size = new System.Drawing.Size(54, 20);
			lb_socd.TabIndex = 38;
			lb_socd.Text = "SOCD:";
			lb_socd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lb_info_socd
			// 
			lb_info_socd.BackColor = System.Drawing.Color.Transparent;
			lb_info_socd.Cursor = System.Windows.Forms.Cursors.Help;
			lb_info_socd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			lb_info_socd.Image = Properties.Resources.information_icon;
			lb_info_socd.Location = new System.Drawing.Point(6, 174);
			lb_info_socd.Name = "lb_info_socd";
			lb_info_socd.Size = new System.Drawing.Size(14, 14);
			lb_info_socd.TabIndex = 41;
			// 
			// ts_socd
			// 
			ts_socd.BackColor = System.Drawing.Color.Transparent;
			ts_socd.Cursor = System.Windows.Forms.Cursors.Hand;
			ts_socd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			ts_socd.Location = new System.Drawing.Point(145, 171);
			ts_socd.Name = "ts_socd";
			ts_socd.Size = new System.Drawing.Size(52, 21);
			ts_socd.TabIndex = 37;
			ts_socd.Text = "toggleSwitch3";
			ts_socd.UseVisualStyleBackColor = false;
			ts_socd.CheckedChanged += ts_socd_CheckedChanged;
			// 
			// lb_socd_neutral
			// 
			lb_socd_neutral.ForeColor = System.Drawing.Color.Black;
			lb_socd_neutral.Location = new System.Drawing.Point(79, 171);
			lb_socd_neutral.Name = "lb_socd_neutral";
			lb_socd_neutral.Size = new System.Drawing.Size(64, 20);
			lb_socd_neutral.TabIndex = 39;
			lb_socd_neutral.Text = "Neutral";
			lb_socd_neutral.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lb_down
			// 
			lb_down.ForeColor = System.Drawing.Color.Black;
			lb_down.Location = new System.Drawing.Point(20, 94);
			lb_down.Name = "lb_down";
			lb_down.Size = new System.Drawing.Size(59, 32);
			lb_down.TabIndex = 34;
			lb_down.Text = "Down";
			lb_down.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lb_up
			// 
			lb_up.ForeColor = System.Drawing.Color.Black;
			lb_up.Location = new System.Drawing.Point(21, 21);
			lb_up.Name = "lb_up";
			lb_up.Size = new System.Drawing.Size(59, 32);
			lb_up.TabIndex = 33;
			lb_up.Text = "Up";
			lb_up.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lb_socd_sip
			// 
			lb_socd_sip.ForeColor = System.Drawing.Color.Black;
			lb_socd_sip.Location = new System.Drawing.Point(200, 171);
			lb_socd_sip.Name = "lb_socd_sip";
			lb_socd_sip.Size = new System.Drawing.Size(52, 20);
			lb_socd_sip.TabIndex = 40;
			lb_socd_sip.Text = "SIP";
			lb_socd_sip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lb_right
			// 
			lb_right.ForeColor = System.Drawing.Color.Black;
			lb_right.Location = new System.Drawing.Point(21, 129);
			lb_right.Name = "lb_right";
			lb_right.Size = new System.Drawing.Size(59, 32);
			lb_right.TabIndex = 32;
			lb_right.Text = "Right";
			lb_right.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lb_left
			// 
			lb_left.ForeColor = System.Drawing.Color.Black;
			lb_left.Location = new System.Drawing.Point(21, 57);
			lb_left.Name = "lb_left";
			lb_left.Size = new System.Drawing.Size(59, 32);
			lb_left.TabIndex = 31;
			lb_left.Text = "Left";
			lb_left.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox4
			// 
			pictureBox4.Image = Properties.Resources.down;
			pictureBox4.Location = new System.Drawing.Point(2, 100);
			pictureBox4.Name = "pictureBox4";
			pictureBox4.Size = new System.Drawing.Size(20, 20);
			pictureBox4.TabIndex = 27;
			pictureBox4.TabStop = false;
			// 
			// lb_info_modifier
			// 
			lb_info_modifier.BackColor = System.Drawing.Color.Transparent;
			lb_info_modifier.Cursor = System.Windows.Forms.Cursors.Help;
			lb_info_modifier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			lb_info_modifier.Image = Properties.Resources.information_icon;
			lb_info_modifier.Location = new System.Drawing.Point(7, 220);
			lb_info_modifier.Name = "lb_info_modifier";
			lb_info_modifier.Size = new System.Drawing.Size(14, 14);
			lb_info_modifier.TabIndex = 23;
			// 
			// bt_edit_down_key
			// 
			bt_edit_down_key.BackColor = System.Drawing.Color.Transparent;
			bt_edit_down_key.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_edit_down_key.FlatAppearance.BorderSize = 0;
			bt_edit_down_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_edit_down_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			bt_edit_down_key.Location = new System.Drawing.Point(80, 95);
			bt_edit_down_key.Name = "bt_edit_down_key";
			bt_edit_down_key.Size = new System.Drawing.Size(98, 30);
			bt_edit_down_key.TabIndex = 9;
			bt_edit_down_key.Text = "...";
			bt_edit_down_key.UseVisualStyleBackColor = false;
			bt_edit_down_key.Click += bt_edit_key_Click;
			// 
			// pictureBox3
			// 
			pictureBox3.Image = Properties.Resources.up;
			pictureBox3.Location = new System.Drawing.Point(2, 27);
			pictureBox3.Name = "pictureBox3";
			pictureBox3.Size = new System.Drawing.Size(20, 20);
			pictureBox3.TabIndex = 26;
			pictureBox3.TabStop = false;
			// 
			// bt_edit_up_key
			// 
			bt_edit_up_key.BackColor = System.Drawing.Color.Transparent;
			bt_edit_up_key.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_edit_up_key.FlatAppearance.BorderSize = 0;
			bt_edit_up_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_edit_up_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			bt_edit_up_key.Location = new System.Drawing.Point(80, 22);
			bt_edit_up_key.Name = "bt_edit_up_key";
			bt_edit_up_key.Size = new System.Drawing.Size(98, 30);
			bt_edit_up_key.TabIndex = 8;
			bt_edit_up_key.Text = "...";
			bt_edit_up_key.UseVisualStyleBackColor = false;
			bt_edit_up_key.Click += bt_edit_key_Click;
			// 
			// pictureBox2
			// 
			pictureBox2.Image = Properties.Resources.right;
			pictureBox2.Location = new System.Drawing.Point(2, 135);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new System.Drawing.Size(20, 20);
			pictureBox2.TabIndex = 25;
			pictureBox2.TabStop = false;
			// 
			// bt_edit_right_key
			// 
			bt_edit_right_key.BackColor = System.Drawing.Color.Transparent;
			bt_edit_right_key.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_edit_right_key.FlatAppearance.BorderSize = 0;
			bt_edit_right_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_edit_right_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			bt_edit_right_key.Location = new System.Drawing.Point(80, 130);
			bt_edit_right_key.Name = "bt_edit_right_key";
			bt_edit_right_key.Size = new System.Drawing.Size(98, 30);
			bt_edit_right_key.TabIndex = 7;
			bt_edit_right_key.Text = "...";
			bt_edit_right_key.UseVisualStyleBackColor = false;
			bt_edit_right_key.Click += bt_edit_key_Click;
			// 
			// pictureBox1
			// 
			pictureBox1.Image = Properties.Resources.left;
			pictureBox1.Location = new System.Drawing.Point(2, 63);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(20, 20);
			pictureBox1.TabIndex = 24;
			pictureBox1.TabStop = false;
			// 
			// ts_enable_modifier
			// 
			ts_enable_modifier.BackColor = System.Drawing.Color.Transparent;
			ts_enable_modifier.Cursor = System.Windows.Forms.Cursors.Hand;
			ts_enable_modifier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			ts_enable_modifier.Location = new System.Drawing.Point(145, 217);
			ts_enable_modifier.Name = "ts_enable_modifier";
			ts_enable_modifier.Size = new System.Drawing.Size(52, 21);
			ts_enable_modifier.TabIndex = 19;
			ts_enable_modifier.Text = "toggleSwitch1";
			ts_enable_modifier.UseVisualStyleBackColor = false;
			ts_enable_modifier.CheckedChanged += ts_enable_modifier_CheckedChanged;
			// 
			// bt_edit_left_key
			// 
			bt_edit_left_key.BackColor = System.Drawing.Color.Transparent;
			bt_edit_left_key.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_edit_left_key.FlatAppearance.BorderSize = 0;
			bt_edit_left_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_edit_left_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			bt_edit_left_key.Location = new System.Drawing.Point(80, 58);
			bt_edit_left_key.Name = "bt_edit_left_key";
			bt_edit_left_key.Size = new System.Drawing.Size(98, 30);
			bt_edit_left_key.TabIndex = 6;
			bt_edit_left_key.Text = "...";
			bt_edit_left_key.UseVisualStyleBackColor = false;
			bt_edit_left_key.Click += bt_edit_key_Click;
			// 
			// bt_edit_mod_key
			// 
			bt_edit_mod_key.BackColor = System.Drawing.Color.Transparent;
			bt_edit_mod_key.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_edit_mod_key.FlatAppearance.BorderSize = 0;
			bt_edit_mod_key.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_edit_mod_key.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			bt_edit_mod_key.Location = new System.Drawing.Point(205, 212);
			bt_edit_mod_key.Name = "bt_edit_mod_key";
			bt_edit_mod_key.Size = new System.Drawing.Size(98, 30);
			bt_edit_mod_key.TabIndex = 5;
			bt_edit_mod_key.Text = "...";
			bt_edit_mod_key.UseVisualStyleBackColor = false;
			bt_edit_mod_key.Click += bt_edit_key_Click;
			// 
			// lb_download
			// 
			lb_download.Cursor = System.Windows.Forms.Cursors.Hand;
			lb_download.Location = new System.Drawing.Point(384, 304);
			lb_download.Name = "lb_download";
			lb_download.Size = new System.Drawing.Size(220, 32);
			lb_download.TabIndex = 61;
			lb_download.Text = "Download the best Pro settings";
			lb_download.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lb_download.MouseClick += on_download_MouseClick;
			lb_download.MouseHover += on_download_MouseHover;
			// 
			// pb_download
			// 
			pb_download.Cursor = System.Windows.Forms.Cursors.Hand;
			pb_download.Location = new System.Drawing.Point(603, 304);
			pb_download.Name = "pb_download";
			pb_download.Size = new System.Drawing.Size(32, 32);
			pb_download.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pb_download.TabIndex = 63;
			pb_download.TabStop = false;
			pb_download.MouseClick += on_download_MouseClick;
			pb_download.MouseHover += on_download_MouseHover;
			// 
			// pn_angles
			// 
			pn_angles.BackColor = System.Drawing.Color.Transparent;
			pn_angles.Location = new System.Drawing.Point(347, 34);
			pn_angles.Name = "pn_angles";
			pn_angles.Size = new System.Drawing.Size(262, 262);
			pn_angles.TabIndex = 23;
			pn_angles.Paint += pn_angles_Paint;
			// 
			// ts_enabled
			// 
			ts_enabled.BackColor = System.Drawing.Color.Transparent;
			ts_enabled.Cursor = System.Windows.Forms.Cursors.Hand;
			ts_enabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			ts_enabled.Location = new System.Drawing.Point(108, 310);
			ts_enabled.Name = "ts_enabled";
			ts_enabled.Size = new System.Drawing.Size(52, 21);
			ts_enabled.TabIndex = 42;
			ts_enabled.Text = "toggleSwitch3";
			ts_enabled.UseVisualStyleBackColor = false;
			ts_enabled.CheckedChanged += ts_enabled_CheckedChanged;
			// 
			// lb_enable_stick
			// 
			lb_enable_stick.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			lb_enable_stick.Location = new System.Drawing.Point(0, 300);
			lb_enable_stick.Name = "lb_enable_stick";
			lb_enable_stick.Size = new System.Drawing.Size(108, 40);
			lb_enable_stick.TabIndex = 43;
			lb_enable_stick.Text = "Enable Stick";
			lb_enable_stick.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pn_thumbstick
			// 
			pn_thumbstick.Controls.Add(lb_speed_perc);
			pn_thumbstick.Controls.Add(tb_speed);
			pn_thumbstick.Controls.Add(lb_diagdown_perc);
			pn_thumbstick.Controls.Add(tb_diag_down);
			pn_thumbstick.Controls.Add(lb_strafes_perc);
			pn_thumbstick.Controls.Add(tb_strafes);
			pn_thumbstick.Controls.Add(lb_diagup_perc);
			pn_thumbstick.Controls.Add(tb_diag_up);
			pn_thumbstick.Controls.Add(lb_info_speed);
			pn_thumbstick.Controls.Add(sl_diag_up);
			pn_thumbstick.Controls.Add(sl_strafes);
			pn_thumbstick.Controls.Add(sl_diag_down);
			pn_thumbstick.Controls.Add(lb_txt_strafes);
			pn_thumbstick.Controls.Add(lb_info_strafes);
			pn_thumbstick.Controls.Add(lb_info_diagdown);
			pn_thumbstick.Controls.Add(lb_info_diagup);
			pn_thumbstick.Controls.Add(lb_txt_diagup);
			pn_thumbstick.Controls.Add(lb_txt_diagdown);
			pn_thumbstick.Controls.Add(sl_speed);
			pn_thumbstick.Controls.Add(lb_txt_speed);
			pn_thumbstick.Location = new System.Drawing.Point(3, 3);
			pn_thumbstick.Name = "pn_thumbstick";
			pn_thumbstick.Size = new System.Drawing.Size(308, 292);
			pn_thumbstick.TabIndex = 44;
			// 
			// lb_speed_perc
			// 
			lb_speed_perc.AutoSize = true;
			lb_speed_perc.BackColor = System.Drawing.Color.Transparent;
			lb_speed_perc.ForeColor = System.Drawing.Color.Black;
			lb_speed_perc.Location = new System.Drawing.Point(291, 244);
			lb_speed_perc.Name = "lb_speed_perc";
			lb_speed_perc.Size = new System.Drawing.Size(15, 13);
			lb_speed_perc.TabIndex = 60;
			lb_speed_perc.Text = "%";
			lb_speed_perc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tb_speed
			// 
			tb_speed.BackColor = System.Drawing.Color.FromArgb(71, 71, 71);
			tb_speed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tb_speed.ForeColor = System.Drawing.Color.WhiteSmoke;
			tb_speed.Location = new System.Drawing.Point(239, 242);
			tb_speed.MaxLength = 7;
			tb_speed.Name = "tb_speed";
			tb_speed.Size = new System.Drawing.Size(52, 20);
			tb_speed.TabIndex = 56;
			tb_speed.Text = "0.00";
			tb_speed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			tb_speed.WordWrap = false;
			tb_speed.KeyDown += tb_speed_KeyDown;
			tb_speed.Leave += tb_speed_Leave;
			// 
			// lb_diagdown_perc
			// 
			lb_diagdown_perc.AutoSize = true;
			lb_diagdown_perc.BackColor = System.Drawing.Color.Transparent;
			lb_diagdown_perc.ForeColor = System.Drawing.Color.Black;
			lb_diagdown_perc.Location = new System.Drawing.Point(291, 148);
			lb_diagdown_perc.Name = "lb_diagdown_perc";
			lb_diagdown_perc.Size = new System.Drawing.Size(11, 13);
			lb_diagdown_perc.TabIndex = 59;
			lb_diagdown_perc.Text = "°";
			lb_diagdown_perc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tb_diag_down
			// 
			tb_diag_down.BackColor = System.Drawing.Color.FromArgb(71, 71, 71);
			tb_diag_down.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tb_diag_down.ForeColor = System.Drawing.Color.WhiteSmoke;
			tb_diag_down.Location = new System.Drawing.Point(239, 147);
			tb_diag_down.MaxLength = 7;
			tb_diag_down.Name = "tb_diag_down";
			tb_diag_down.Size = new System.Drawing.Size(52, 20);
			tb_diag_down.TabIndex = 55;
			tb_diag_down.Text = "0.00";
			tb_diag_down.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			tb_diag_down.WordWrap = false;
			tb_diag_down.KeyDown += tb_diag_down_KeyDown;
			tb_diag_down.Leave += tb_diag_down_Leave;
			// 
			// lb_strafes_perc
			// 
			lb_strafes_perc.AutoSize = true;
			lb_strafes_perc.BackColor = System.Drawing.Color.Transparent;
			lb_strafes_perc.ForeColor = System.Drawing.Color.Black;
			lb_strafes_perc.Location = new System.Drawing.Point(291, 77);
			lb_strafes_perc.Name = "lb_strafes_perc";
			lb_strafes_perc.Size = new System.Drawing.Size(11, 13);
			lb_strafes_perc.TabIndex = 58;
			lb_strafes_perc.Text = "°";
			lb_strafes_perc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tb_strafes
			// 
			tb_strafes.BackColor = System.Drawing.Color.FromArgb(71, 71, 71);
			tb_strafes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tb_strafes.ForeColor = System.Drawing.Color.WhiteSmoke;
			tb_strafes.Location = new System.Drawing.Point(239, 76);
			tb_strafes.MaxLength = 7;
			tb_strafes.Name = "tb_strafes";
			tb_strafes.Size = new System.Drawing.Size(52, 20);
			tb_strafes.TabIndex = 54;
			tb_strafes.Text = "0.00";
			tb_strafes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			tb_strafes.WordWrap = false;
			tb_strafes.KeyDown += tb_strafes_KeyDown;
			tb_strafes.Leave += tb_strafes_Leave;
			// 
			// lb_diagup_perc
			// 
			lb_diagup_perc.AutoSize = true;
			lb_diagup_perc.BackColor = System.Drawing.Color.Transparent;
			lb_diagup_perc.ForeColor = System.Drawing.Color.Black;
			lb_diagup_perc.Location = new System.Drawing.Point(291, 10);
			lb_diagup_perc.Name = "lb_diagup_perc";
			lb_diagup_perc.Size = new System.Drawing.Size(11, 13);
			lb_diagup_perc.TabIndex = 51;
			lb_diagup_perc.Text = "°";
			lb_diagup_perc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tb_diag_up
			// 
			tb_diag_up.BackColor = System.Drawing.Color.FromArgb(71, 71, 71);
			tb_diag_up.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tb_diag_up.ForeColor = System.Drawing.Color.WhiteSmoke;
			tb_diag_up.Location = new System.Drawing.Point(239, 9);
			tb_diag_up.MaxLength = 7;
			tb_diag_up.Name = "tb_diag_up";
			tb_diag_up.Size = new System.Drawing.Size(52, 20);
			tb_diag_up.TabIndex = 53;
			tb_diag_up.Text = "0.00";
			tb_diag_up.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			tb_diag_up.WordWrap = false;
			tb_diag_up.KeyDown += tb_diag_up_KeyDown;
			tb_diag_up.Leave += tb_diag_up_Leave;
			// 
			// lb_info_speed
			// 
			lb_info_speed.BackColor = System.Drawing.Color.Transparent;
			lb_info_speed.Cursor = System.Windows.Forms.Cursors.Help;
			lb_info_speed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			lb_info_speed.Image = Properties.Resources.information_icon;
			lb_info_speed.Location = new System.Drawing.Point(8, 246);
			lb_info_speed.Name = "lb_info_speed";
			lb_info_speed.Size = new System.Drawing.Size(14, 14);
			lb_info_speed.TabIndex = 57;
			// 
			// sl_diag_up
			// 
			sl_diag_up.BackColor = System.Drawing.Color.Transparent;
			sl_diag_up.BarPenColorBottom = System.Drawing.Color.FromArgb(87, 94, 110);
			sl_diag_up.BarPenColorTop = System.Drawing.Color.FromArgb(55, 60, 74);
			sl_diag_up.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			sl_diag_up.Cursor = System.Windows.Forms.Cursors.Hand;
			sl_diag_up.ElapsedInnerColor = System.Drawing.Color.FromArgb(21, 56, 152);
			sl_diag_up.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(255, 255, 192);
			sl_diag_up.ElapsedPenColorTop = System.Drawing.Color.FromArgb(192, 255, 192);
			sl_diag_up.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			sl_diag_up.ForeColor = System.Drawing.Color.Black;
			sl_diag_up.LargeChange = new decimal(new int[] { 100, 0, 0, 0 });
			sl_diag_up.Location = new System.Drawing.Point(7, 34);
			sl_diag_up.Maximum = new decimal(new int[] { 9000, 0, 0, 0 });
			sl_diag_up.Minimum = new decimal(new int[] { 4500, 0, 0, 0 });
			sl_diag_up.MouseWheelBarPartitions = 900;
			sl_diag_up.Name = "sl_diag_up";
			sl_diag_up.ScaleDivisions = new decimal(new int[] { 9, 0, 0, 0 });
			sl_diag_up.ScaleSubDivisions = new decimal(new int[] { 5, 0, 0, 0 });
			sl_diag_up.ShowDivisionsText = false;
			sl_diag_up.ShowSmallScale = true;
			sl_diag_up.Size = new System.Drawing.Size(290, 22);
			sl_diag_up.SmallChange = new decimal(new int[] { 5, 0, 0, 0 });
			sl_diag_up.TabIndex = 50;
			sl_diag_up.ThumbInnerColor = System.Drawing.Color.OrangeRed;
			sl_diag_up.ThumbOuterColor = System.Drawing.Color.Black;
			sl_diag_up.ThumbPenColor = System.Drawing.Color.Black;
			sl_diag_up.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
			sl_diag_up.ThumbSize = new System.Drawing.Size(16, 16);
			sl_diag_up.TickAdd = 0F;
			sl_diag_up.TickColor = System.Drawing.Color.Black;
			sl_diag_up.TickDivide = 0F;
			sl_diag_up.Value = new decimal(new int[] { 4500, 0, 0, 0 });
			sl_diag_up.ValueChanged += sl_diag_up_ValueChanged;
			// 
			// sl_strafes
			// 
			sl_strafes.BackColor = System.Drawing.Color.Transparent;
			sl_strafes.BarPenColorBottom = System.Drawing.Color.FromArgb(87, 94, 110);
			sl_strafes.BarPenColorTop = System.Drawing.Color.FromArgb(55, 60, 74);
			sl_strafes.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			sl_strafes.Cursor = System.Windows.Forms.Cursors.Hand;
			sl_strafes.ElapsedInnerColor = System.Drawing.Color.DimGray;
			sl_strafes.ElapsedPenColorBottom = System.Drawing.Color.LawnGreen;
			sl_strafes.ElapsedPenColorTop = System.Drawing.Color.Maroon;
			sl_strafes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			sl_strafes.ForeColor = System.Drawing.Color.Black;
			sl_strafes.LargeChange = new decimal(new int[] { 100, 0, 0, 0 });
			sl_strafes.Location = new System.Drawing.Point(7, 101);
			sl_strafes.Maximum = new decimal(new int[] { 9000, 0, 0, 0 });
			sl_strafes.Minimum = new decimal(new int[] { 4500, 0, 0, 0 });
			sl_strafes.MouseWheelBarPartitions = 900;
			sl_strafes.Name = "sl_strafes";
			sl_strafes.ScaleDivisions = new decimal(new int[] { 9, 0, 0, 0 });
			sl_strafes.ScaleSubDivisions = new decimal(new int[] { 5, 0, 0, 0 });
			sl_strafes.ShowDivisionsText = false;
			sl_strafes.ShowSmallScale = true;
			sl_strafes.Size = new System.Drawing.Size(290, 22);
			sl_strafes.SmallChange = new decimal(new int[] { 5, 0, 0, 0 });
			sl_strafes.TabIndex = 52;
			sl_strafes.ThumbInnerColor = System.Drawing.Color.LimeGreen;
			sl_strafes.ThumbOuterColor = System.Drawing.Color.Black;
			sl_strafes.ThumbPenColor = System.Drawing.Color.Black;
			sl_strafes.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
			sl_strafes.ThumbSize = new System.Drawing.Size(16, 16);
			sl_strafes.TickAdd = 0F;
			sl_strafes.TickColor = System.Drawing.Color.Black;
			sl_strafes.TickDivide = 0F;
			sl_strafes.Value = new decimal(new int[] { 7500, 0, 0, 0 });
			sl_strafes.ValueChanged += sl_strafes_ValueChanged;
			// 
			// sl_diag_down
			// 
			sl_diag_down.BackColor = System.Drawing.Color.Transparent;
			sl_diag_down.BarPenColorBottom = System.Drawing.Color.FromArgb(87, 94, 110);
			sl_diag_down.BarPenColorTop = System.Drawing.Color.FromArgb(55, 60, 74);
			sl_diag_down.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			sl_diag_down.Cursor = System.Windows.Forms.Cursors.Hand;
			sl_diag_down.ElapsedInnerColor = System.Drawing.Color.FromArgb(21, 56, 152);
			sl_diag_down.ElapsedPenColorBottom = System.Drawing.Color.SeaGreen;
			sl_diag_down.ElapsedPenColorTop = System.Drawing.Color.Green;
			sl_diag_down.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			sl_diag_down.ForeColor = System.Drawing.Color.Black;
			sl_diag_down.LargeChange = new decimal(new int[] { 100, 0, 0, 0 });
			sl_diag_down.Location = new System.Drawing.Point(7, 172);
			sl_diag_down.Maximum = new decimal(new int[] { 18000, 0, 0, 0 });
			sl_diag_down.Minimum = new decimal(new int[] { 9000, 0, 0, 0 });
			sl_diag_down.MouseWheelBarPartitions = 900;
			sl_diag_down.Name = "sl_diag_down";
			sl_diag_down.ScaleDivisions = new decimal(new int[] { 9, 0, 0, 0 });
			sl_diag_down.ScaleSubDivisions = new decimal(new int[] { 5, 0, 0, 0 });
			sl_diag_down.ShowDivisionsText = false;
			sl_diag_down.ShowSmallScale = true;
			sl_diag_down.Size = new System.Drawing.Size(290, 22);
			sl_diag_down.SmallChange = new decimal(new int[] { 5, 0, 0, 0 });
			sl_diag_down.TabIndex = 49;
			sl_diag_down.ThumbInnerColor = System.Drawing.Color.RoyalBlue;
			sl_diag_down.ThumbOuterColor = System.Drawing.Color.DarkSeaGreen;
			sl_diag_down.ThumbPenColor = System.Drawing.Color.Black;
			sl_diag_down.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
			sl_diag_down.ThumbSize = new System.Drawing.Size(16, 16);
			sl_diag_down.TickAdd = 0F;
			sl_diag_down.TickColor = System.Drawing.Color.Black;
			sl_diag_down.TickDivide = 0F;
			sl_diag_down.Value = new decimal(new int[] { 9000, 0, 0, 0 });
			sl_diag_down.ValueChanged += sl_diag_down_ValueChanged;
			// 
			// lb_txt_strafes
			// 
			lb_txt_strafes.BackColor = System.Drawing.Color.Transparent;
			lb_txt_strafes.ForeColor = System.Drawing.Color.Black;
			lb_txt_strafes.Location = new System.Drawing.Point(28, 76);
			lb_txt_strafes.Name = "lb_txt_strafes";
			lb_txt_strafes.Size = new System.Drawing.Size(175, 20);
			lb_txt_strafes.TabIndex = 41;
			lb_txt_strafes.Text = "Strafes (Single key)";
			lb_txt_strafes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lb_info_strafes
			// 
			lb_info_strafes.BackColor = System.Drawing.Color.Transparent;
			lb_info_strafes.Cursor = System.Windows.Forms.Cursors.Help;
			lb_info_strafes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			lb_info_strafes.Image = Properties.Resources.information_icon;
			lb_info_strafes.Location = new System.Drawing.Point(8, 79);
			lb_info_strafes.Name = "lb_info_strafes";
			lb_info_strafes.Size = new System.Drawing.Size(14, 14);
			lb_info_strafes.TabIndex = 46;
			// 
			// lb_info_diagdown
			// 
			lb_info_diagdown.BackColor = System.Drawing.Color.Transparent;
			lb_info_diagdown.Cursor = System.Windows.Forms.Cursors.Help;
			lb_info_diagdown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			lb_info_diagdown.Image = Properties.Resources.information_icon;
			lb_info_diagdown.Location = new System.Drawing.Point(8, 150);
			lb_info_diagdown.Name = "lb_info_diagdown";
			lb_info_diagdown.Size = new System.Drawing.Size(14, 14);
			lb_info_diagdown.TabIndex = 47;
			// 
			// lb_info_diagup
			// 
			lb_info_diagup.BackColor = System.Drawing.Color.Transparent;
			lb_info_diagup.Cursor = System.Windows.Forms.Cursors.Help;
			lb_info_diagup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			lb_info_diagup.Image = Properties.Resources.information_icon;
			lb_info_diagup.Location = new System.Drawing.Point(9, 12);
			lb_info_diagup.Name = "lb_info_diagup";
			lb_info_diagup.Size = new System.Drawing.Size(14, 14);
			lb_info_diagup.TabIndex = 48;
			// 
			// lb_txt_diagup
			// 
			lb_txt_diagup.BackColor = System.Drawing.Color.Transparent;
			lb_txt_diagup.ForeColor = System.Drawing.Color.Black;
			lb_txt_diagup.Location = new System.Drawing.Point(29, 9);
			lb_txt_diagup.Name = "lb_txt_diagup";
			lb_txt_diagup.Size = new System.Drawing.Size(175, 20);
			lb_txt_diagup.TabIndex = 42;
			lb_txt_diagup.Text = "Diagonal Up";
			lb_txt_diagup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lb_txt_diagdown
			// 
			lb_txt_diagdown.BackColor = System.Drawing.Color.Transparent;
			lb_txt_diagdown.ForeColor = System.Drawing.Color.Black;
			lb_txt_diagdown.Location = new System.Drawing.Point(28, 147);
			lb_txt_diagdown.Name = "lb_txt_diagdown";
			lb_txt_diagdown.Size = new System.Drawing.Size(175, 20);
			lb_txt_diagdown.TabIndex = 43;
			lb_txt_diagdown.Text = "Diagonal Down";
			lb_txt_diagdown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sl_speed
			// 
			sl_speed.BackColor = System.Drawing.Color.Transparent;
			sl_speed.BarPenColorBottom = System.Drawing.Color.FromArgb(87, 94, 110);
			sl_speed.BarPenColorTop = System.Drawing.Color.FromArgb(55, 60, 74);
			sl_speed.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			sl_speed.Cursor = System.Windows.Forms.Cursors.Hand;
			sl_speed.ElapsedInnerColor = System.Drawing.Color.FromArgb(21, 56, 152);
			sl_speed.ElapsedPenColorBottom = System.Drawing.Color.FromArgb(99, 130, 208);
			sl_speed.ElapsedPenColorTop = System.Drawing.Color.FromArgb(95, 140, 180);
			sl_speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			sl_speed.ForeColor = System.Drawing.Color.Black;
			sl_speed.LargeChange = new decimal(new int[] { 100, 0, 0, 0 });
			sl_speed.Location = new System.Drawing.Point(7, 267);
			sl_speed.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			sl_speed.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			sl_speed.MouseWheelBarPartitions = 2000;
			sl_speed.Name = "sl_speed";
			sl_speed.ScaleDivisions = new decimal(new int[] { 9, 0, 0, 0 });
			sl_speed.ScaleSubDivisions = new decimal(new int[] { 5, 0, 0, 0 });
			sl_speed.ShowDivisionsText = false;
			sl_speed.ShowSmallScale = true;
			sl_speed.Size = new System.Drawing.Size(290, 22);
			sl_speed.SmallChange = new decimal(new int[] { 5, 0, 0, 0 });
			sl_speed.TabIndex = 44;
			sl_speed.ThumbInnerColor = System.Drawing.Color.Yellow;
			sl_speed.ThumbPenColor = System.Drawing.Color.FromArgb(21, 56, 152);
			sl_speed.ThumbRoundRectSize = new System.Drawing.Size(16, 16);
			sl_speed.ThumbSize = new System.Drawing.Size(16, 16);
			sl_speed.TickAdd = 0F;
			sl_speed.TickColor = System.Drawing.Color.Black;
			sl_speed.TickDivide = 0F;
			sl_speed.Value = new decimal(new int[] { 10000, 0, 0, 0 });
			sl_speed.ValueChanged += sl_speed_ValueChanged;
			// 
			// lb_txt_speed
			// 
			lb_txt_speed.BackColor = System.Drawing.Color.Transparent;
			lb_txt_speed.ForeColor = System.Drawing.Color.Black;
			lb_txt_speed.Location = new System.Drawing.Point(28, 243);
			lb_txt_speed.Name = "lb_txt_speed";
			lb_txt_speed.Size = new System.Drawing.Size(120, 20);
			lb_txt_speed.TabIndex = 45;
			lb_txt_speed.Text = "Speed";
			lb_txt_speed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lb_fortnite_config
			// 
			lb_fortnite_config.BackColor = System.Drawing.Color.Transparent;
			lb_fortnite_config.ForeColor = System.Drawing.Color.Gray;
			lb_fortnite_config.Location = new System.Drawing.Point(0, 233);
			lb_fortnite_config.Name = "lb_fortnite_config";
			lb_fortnite_config.Size = new System.Drawing.Size(213, 107);
			lb_fortnite_config.TabIndex = 62;
			lb_fortnite_config.Text = "Fortnite:\r\n1. Unbind WASD\r\n2. Set Lock input method as Mouse\r\n3. Set Do not ignore Gamepad input";
			lb_fortnite_config.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// bt_reset_angles_default
			// 
			bt_reset_angles_default.BackColor = System.Drawing.Color.Transparent;
			bt_reset_angles_default.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_reset_angles_default.FlatAppearance.BorderSize = 0;
			bt_reset_angles_default.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_reset_angles_default.ForeColor = System.Drawing.Color.White;
			bt_reset_angles_default.Location = new System.Drawing.Point(221, 302);
			bt_reset_angles_default.Name = "bt_reset_angles_default";
			bt_reset_angles_default.Size = new System.Drawing.Size(163, 35);
			bt_reset_angles_default.TabIndex = 61;
			bt_reset_angles_default.Text = "Reset to recommended";
			bt_reset_angles_default.UseVisualStyleBackColor = false;
			bt_reset_angles_default.Click += bt_reset_angles_default_Click;
			// 
			// bt_binds
			// 
			bt_binds.BackColor = System.Drawing.Color.Transparent;
			bt_binds.Cursor = System.Windows.Forms.Cursors.Hand;
			bt_binds.FlatAppearance.BorderSize = 0;
			bt_binds.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_binds.ForeColor = System.Drawing.Color.White;
			bt_binds.Location = new System.Drawing.Point(616, 8);
			bt_binds.Name = "bt_binds";
			bt_binds.Size = new System.Drawing.Size(24, 100);
			bt_binds.TabIndex = 45;
			bt_binds.Text = "Binds";
			bt_binds.UseVisualStyleBackColor = false;
			bt_binds.Click += bt_binds_Click;
			// 
			// ts_circle
			// 
			ts_circle.Anchor = System.Windows.Forms.AnchorStyles.None;
			ts_circle.BackColor = System.Drawing.Color.Transparent;
			ts_circle.Cursor = System.Windows.Forms.Cursors.Hand;
			ts_circle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			ts_circle.Location = new System.Drawing.Point(511, 10);
			ts_circle.Name = "ts_circle";
			ts_circle.Size = new System.Drawing.Size(52, 21);
			ts_circle.TabIndex = 47;
			ts_circle.Text = "toggleSwitch1";
			ts_circle.UseVisualStyleBackColor = false;
			ts_circle.CheckedChanged += ts_circle_CheckedChanged;
			// 
			// lb_gate_circle
			// 
			lb_gate_circle.Location = new System.Drawing.Point(562, 11);
			lb_gate_circle.Name = "lb_gate_circle";
			lb_gate_circle.Size = new System.Drawing.Size(48, 20);
			lb_gate_circle.TabIndex = 48;
			lb_gate_circle.Text = "Circle";
			lb_gate_circle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lb_gate_square
			// 
			lb_gate_square.Location = new System.Drawing.Point(452, 11);
			lb_gate_square.Name = "lb_gate_square";
			lb_gate_square.Size = new System.Drawing.Size(56, 20);
			lb_gate_square.TabIndex = 49;
			lb_gate_square.Text = "Square";
			lb_gate_square.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lb_gate
			// 
			lb_gate.Location = new System.Drawing.Point(374, 3);
			lb_gate.Name = "lb_gate";
			lb_gate.Size = new System.Drawing.Size(80, 36);
			lb_gate.TabIndex = 50;
			lb_gate.Text = "Gate type:";
			lb_gate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lb_info_gate_type
			// 
			lb_info_gate_type.BackColor = System.Drawing.Color.Transparent;
			lb_info_gate_type.Cursor = System.Windows.Forms.Cursors.Help;
			lb_info_gate_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			lb_info_gate_type.Image = Properties.Resources.information_icon;
			lb_info_gate_type.Location = new System.Drawing.Point(356, 14);
			lb_info_gate_type.Name = "lb_info_gate_type";
			lb_info_gate_type.Size = new System.Drawing.Size(14, 14);
			lb_info_gate_type.TabIndex = 51;
			// 
			// timer_binds_animation
			// 
			timer_binds_animation.Interval = 16;
			timer_binds_animation.Tick += timer_binds_animation_Tick;
			// 
			// timer_modifier_animation
			// 
			timer_modifier_animation.Interval = 400;
			timer_modifier_animation.Tick += timer_modifier_animation_Tick;
			// 
			// timer_download_pro_settings_animation
			// 
			timer_download_pro_settings_animation.Enabled = true;
			timer_download_pro_settings_animation.Interval = 1000;
			timer_download_pro_settings_animation.Tick += timer_download_pro_settings_animation_Tick;
			// 
			// rd_default
			// 
			rd_default.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			rd_default.Cursor = System.Windows.Forms.Cursors.Hand;
			rd_default.Location = new System.Drawing.Point(193, 300);
			rd_default.Name = "rd_default";
			rd_default.Size = new System.Drawing.Size(68, 30);
			rd_default.TabIndex = 64;
			rd_default.TabStop = true;
			rd_default.Text = "rd_default";
			rd_default.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			rd_default.UseVisualStyleBackColor = true;
			rd_default.CheckedChanged += rd_CheckedChanged;
			// 
			// rd_modifier
			// 
			rd_modifier.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
			rd_modifier.Cursor = System.Windows.Forms.Cursors.Hand;
			rd_modifier.Location = new System.Drawing.Point(256, 300);
			rd_modifier.Name = "rd_modifier";
			rd_modifier.Size = new System.Drawing.Size(68, 30);
			rd_modifier.TabIndex = 65;
			rd_modifier.TabStop = true;
			rd_modifier.Text = "rd_modifier";
			rd_modifier.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			rd_modifier.UseVisualStyleBackColor = true;
			rd_modifier.CheckedChanged += rd_CheckedChanged;
			// 
			// UCConfigStick
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			BackColor = System.Drawing.Color.White;
			Controls.Add(lb_gate);
			Controls.Add(rd_modifier);
			Controls.Add(rd_default);
			Controls.Add(pb_download);
			Controls.Add(lb_download);
			Controls.Add(lb_fortnite_config);
			Controls.Add(bt_binds);
			Controls.Add(bt_reset_angles_default);
			Controls.Add(gb_binds);
			Controls.Add(lb_info_gate_type);
			Controls.Add(lb_gate_square);
			Controls.Add(lb_gate_circle);
			Controls.Add(ts_circle);
			Controls.Add(pn_thumbstick);
			Controls.Add(lb_enable_stick);
			Controls.Add(ts_enabled);
			Controls.Add(pn_angles);
			ForeColor = System.Drawing.Color.Black;
			Name = "UCConfigStick";
			Load += UCConfigStick_Load;
			Paint += UCConfigStick_Paint;
			Controls.SetChildIndex(pn_angles, 0);
			Controls.SetChildIndex(ts_enabled, 0);
			Controls.SetChildIndex(lb_enable_stick, 0);
			Controls.SetChildIndex(pn_thumbstick, 0);
			Controls.SetChildIndex(ts_circle, 0);
			Controls.SetChildIndex(lb_gate_circle, 0);
			Controls.SetChildIndex(lb_gate_square, 0);
			Controls.SetChildIndex(lb_info_gate_type, 0);
			Controls.SetChildIndex(gb_binds, 0);
			Controls.SetChildIndex(bt_reset_angles_default, 0);
			Controls.SetChildIndex(bt_binds, 0);
			Controls.SetChildIndex(lb_fortnite_config, 0);
			Controls.SetChildIndex(bt_undo, 0);
			Controls.SetChildIndex(bt_apply, 0);
			Controls.SetChildIndex(lb_download, 0);
			Controls.SetChildIndex(pb_download, 0);
			Controls.SetChildIndex(rd_default, 0);
			Controls.SetChildIndex(rd_modifier, 0);
			Controls.SetChildIndex(lb_gate, 0);
			gb_binds.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pb_download)).EndInit();
			pn_thumbstick.ResumeLayout(false);
			pn_thumbstick.PerformLayout();
			ResumeLayout(false);
        }

        #endregion
        private ToggleSwitch ts_enable_modifier;
        private Label lb_enable_mod;
        private GroupBox gb_binds;
        private RoundButton bt_edit_down_key;
        private RoundButton bt_edit_up_key;
        private RoundButton bt_edit_right_key;
        private RoundButton bt_edit_left_key;
        private RoundButton bt_edit_mod_key;
        private Label lb_info_modifier;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Panel pn_angles;
        private Label lb_down;
        private Label lb_up;
        private Label lb_right;
        private Label lb_left;
        private Label lb_info_socd;
        private Label lb_socd_sip;
        private Label lb_socd_neutral;
        private Label lb_socd;
        private ToggleSwitch ts_socd;
        private ToggleSwitch ts_enabled;
        private RoundButton bt_edit_down2_key;
        private RoundButton bt_edit_up2_key;
        private RoundButton bt_edit_right2_key;
        private RoundButton bt_edit_left2_key;
        private RoundButton bt_down_unbind;
        private RoundButton bt_up_unbind;
        private RoundButton bt_right_unbind;
        private RoundButton bt_left_unbind;
        private Panel pn_thumbstick;
        private Label lb_speed_perc;
        private TextBox tb_speed;
        private Label lb_diagdown_perc;
        private TextBox tb_diag_down;
        private Label lb_strafes_perc;
        private TextBox tb_strafes;
        private Label lb_diagup_perc;
        private TextBox tb_diag_up;
        private Label lb_info_speed;
        private ColorSlider.ColorSlider sl_diag_up;
        private ColorSlider.ColorSlider sl_strafes;
        private ColorSlider.ColorSlider sl_diag_down;
        private Label lb_txt_strafes;
        private Label lb_info_strafes;
        private Label lb_info_diagdown;
        private Label lb_info_diagup;
        private Label lb_txt_diagup;
        private Label lb_txt_diagdown;
        private ColorSlider.ColorSlider sl_speed;
        private Label lb_txt_speed;
        private ToggleSwitch ts_modifier_toggle;
        private Label lb_modifier_toggle;
        private Label lb_info_modifier_toggle;
        private RoundButton bt_binds;
        private ToggleSwitch ts_circle;
        private Label lb_gate_circle;
        private Label lb_gate_square;
        private Label lb_gate;
        private Label lb_info_gate_type;
        private RoundButton bt_reset_angles_default;
        private System.Windows.Forms.Timer timer_binds_animation;
        private System.Windows.Forms.Timer timer_modifier_animation;
        private Label lb_fortnite_config;
        private Label lb_enable_stick;
        private Label lb_download;
        private PictureBox pb_download;
        private System.Windows.Forms.Timer timer_download_pro_settings_animation;
        private RadioTab rd_default;
        private RadioTab rd_modifier;
    }
}
