using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace keys2xinput_gui
{
	partial class DialogChangeHotKey
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.bt_cancel = new RoundButton();
			this.bt_save = new RoundButton();
			this.lb_complete_hotkey = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ts_shift = new ToggleSwitch();
			this.ts_ctrl = new ToggleSwitch();
			this.ts_alt = new ToggleSwitch();
			this.bt_hotkey = new RoundButton();
			this.pn_container.SuspendLayout();
			this.SuspendLayout();
			// 
			// pn_container
			// 
			this.pn_container.Controls.Add(this.lb_complete_hotkey);
			this.pn_container.Controls.Add(this.label3);
			this.pn_container.Controls.Add(this.label2);
			this.pn_container.Controls.Add(this.label1);
			this.pn_container.Controls.Add(this.ts_shift);
			this.pn_container.Controls.Add(this.ts_ctrl);
			this.pn_container.Controls.Add(this.ts_alt);
			this.pn_container.Controls.Add(this.bt_hotkey);
			this.pn_container.Controls.Add(this.bt_cancel);
			this.pn_container.Controls.Add(this.bt_save);
			// 
			// bt_cancel
			// 
			this.bt_cancel.BackColor = System.Drawing.Color.Transparent;
			this.bt_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_cancel.FlatAppearance.BorderSize = 0;
			this.bt_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_cancel.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.bt_cancel.Location = new System.Drawing.Point(153, 106);
			this.bt_cancel.Name = "bt_cancel";
			this.bt_cancel.Size = new System.Drawing.Size(75, 29);
			this.bt_cancel.TabIndex = 11;
			this.bt_cancel.Text = "Cancel";
			this.bt_cancel.UseVisualStyleBackColor = false;
			// 
			// bt_save
			// 
			this.bt_save.BackColor = System.Drawing.Color.Transparent;
			this.bt_save.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bt_save.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bt_save.Enabled = false;
			this.bt_save.FlatAppearance.BorderSize = 0;
			this.bt_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_save.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.bt_save.Location = new System.Drawing.Point(234, 106);
			this.bt_save.Name = "bt_save";
			this.bt_save.Size = new System.Drawing.Size(75, 29);
			this.bt_save.TabIndex = 10;
			this.bt_save.Text = "Ok";
			this.bt_save.UseVisualStyleBackColor = false;
			// 
			// lb_complete_hotkey
			// 
			this.lb_complete_hotkey.Location = new System.Drawing.Point(153, 53);
			this.lb_complete_hotkey.Name = "lb_complete_hotkey";
			this.lb_complete_hotkey.Size = new System.Drawing.Size(156, 50);
			this.lb_complete_hotkey.TabIndex = 27;
			this.lb_complete_hotkey.Text = "label5";
			this.lb_complete_hotkey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(21, 79);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 20);
			this.label3.TabIndex = 26;
			this.label3.Text = "Shift";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(21, 54);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 20);
			this.label2.TabIndex = 25;
			this.label2.Text = "Control";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(21, 28);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 20);
			this.label1.TabIndex = 24;
			this.label1.Text = "Alt";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ts_shift
			// 
			this.ts_shift.BackColor = System.Drawing.Color.Transparent;
			this.ts_shift.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ts_shift.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ts_shift.Location = new System.Drawing.Point(78, 80);
			this.ts_shift.Name = "ts_shift";
			this.ts_shift.Size = new System.Drawing.Size(46, 18);
			this.ts_shift.TabIndex = 23;
			this.ts_shift.UseVisualStyleBackColor = false;
			this.ts_shift.CheckedChanged += new System.EventHandler(this.ts_CheckedChanged);
			// 
			// ts_ctrl
			// 
			this.ts_ctrl.BackColor = System.Drawing.Color.Transparent;
			this.ts_ctrl.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ts_ctrl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ts_ctrl.Location = new System.Drawing.Point(78, 55);
			this.ts_ctrl.Name = "ts_ctrl";
			this.ts_ctrl.Size = new System.Drawing.Size(46, 18);
			this.ts_ctrl.TabIndex = 22;
			this.ts_ctrl.UseVisualStyleBackColor = false;
			this.ts_ctrl.CheckedChanged += new System.EventHandler(this.ts_CheckedChanged);
			// 
			// ts_alt
			// 
			this.ts_alt.BackColor = System.Drawing.Color.Transparent;
			this.ts_alt.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ts_alt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ts_alt.Location = new System.Drawing.Point(78, 30);
			this.ts_alt.Name = "ts_alt";
			this.ts_alt.Size = new System.Drawing.Size(46, 18);
			this.ts_alt.TabIndex = 21;
			this.ts_alt.UseVisualStyleBackColor = false;
			this.ts_alt.CheckedChanged += new System.EventHandler(this.ts_CheckedChanged);
			// 
			// bt_hotkey
			// 
			this.bt_hotkey.BackColor = System.Drawing.Color.Transparent;
			this.bt_hotkey.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bt_hotkey.FlatAppearance.BorderSize = 0;
			this.bt_hotkey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_hotkey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bt_hotkey.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.bt_hotkey.Location = new System.Drawing.Point(153, 10);
			this.bt_hotkey.Name = "bt_hotkey";
			this.bt_hotkey.Size = new System.Drawing.Size(156, 40);
			this.bt_hotkey.TabIndex = 20;
			this.bt_hotkey.Text = "...";
			this.bt_hotkey.UseVisualStyleBackColor = false;
			this.bt_hotkey.Click += new System.EventHandler(this.bt_hotkey_Click);
			// 
			// DialogChangeHotKey
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(322, 177);
			this.Name = "DialogChangeHotKey";
			this.Text = "Change the HotKey";
			this.Load += new System.EventHandler(this.DialogChangeHotKey_Load);
			this.pn_container.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Label lb_complete_hotkey;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private ToggleSwitch ts_shift;
		private ToggleSwitch ts_ctrl;
		private ToggleSwitch ts_alt;
		private RoundButton bt_hotkey;
		private RoundButton bt_cancel;
		private RoundButton bt_save;
	}
}
