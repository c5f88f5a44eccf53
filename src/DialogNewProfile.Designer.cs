using System;
using System.Windows.Forms;

namespace keys2xinput_gui
{
    partial class DialogNewProfile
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
            this.bt_cancel = new keys2xinput_gui.RoundButton();
            this.bt_next = new keys2xinput_gui.RoundButton();
            this.pbox_choices = new keys2xinput_gui.ProfileListBox();
            this.pn_cover_buttons = new System.Windows.Forms.Panel();
            this.nup_diag_down = new System.Windows.Forms.NumericUpDown();
            this.nup_diag_up = new System.Windows.Forms.NumericUpDown();
            this.nup_strafes = new System.Windows.Forms.NumericUpDown();
            this.lb_diag_down = new System.Windows.Forms.Label();
            this.lb_diag_up = new System.Windows.Forms.Label();
            this.lb_strafes = new System.Windows.Forms.Label();
            this.lb_v1 = new System.Windows.Forms.Label();
            this.pn_container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nup_diag_down)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_diag_up)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_strafes)).BeginInit();
            this.SuspendLayout();
            // 
            // pn_container
            // 
            this.pn_container.Controls.Add(this.lb_v1);
            this.pn_container.Controls.Add(this.pn_cover_buttons);
            this.pn_container.Controls.Add(this.nup_diag_down);
            this.pn_container.Controls.Add(this.nup_diag_up);
            this.pn_container.Controls.Add(this.nup_strafes);
            this.pn_container.Controls.Add(this.lb_diag_down);
            this.pn_container.Controls.Add(this.lb_diag_up);
            this.pn_container.Controls.Add(this.lb_strafes);
            this.pn_container.Controls.Add(this.pbox_choices);
            this.pn_container.Controls.Add(this.bt_cancel);
            this.pn_container.Controls.Add(this.bt_next);
            this.pn_container.Size = new System.Drawing.Size(399, 173);
            // 
            // bt_cancel
            // 
            this.bt_cancel.BackColor = System.Drawing.Color.Transparent;
            this.bt_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_cancel.FlatAppearance.BorderSize = 0;
            this.bt_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_cancel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.bt_cancel.Location = new System.Drawing.Point(231, 134);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new System.Drawing.Size(75, 29);
            this.bt_cancel.TabIndex = 11;
            this.bt_cancel.Text = "Cancel";
            this.bt_cancel.UseVisualStyleBackColor = false;
            // 
            // bt_next
            // 
            this.bt_next.BackColor = System.Drawing.Color.Transparent;
            this.bt_next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_next.FlatAppearance.BorderSize = 0;
            this.bt_next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_next.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.bt_next.Location = new System.Drawing.Point(312, 134);
            this.bt_next.Name = "bt_next";
            this.bt_next.Size = new System.Drawing.Size(75, 29);
            this.bt_next.TabIndex = 10;
            this.bt_next.Text = "Next";
            this.bt_next.UseVisualStyleBackColor = false;
            this.bt_next.Click += new System.EventHandler(this.bt_next_Click);
            // 
            // pbox_choices
            // 
            this.pbox_choices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pbox_choices.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.pbox_choices.FormattingEnabled = true;
            this.pbox_choices.ItemHeight = 25;
            this.pbox_choices.Location = new System.Drawing.Point(61, 3);
            this.pbox_choices.Name = "pbox_choices";
            this.pbox_choices.Size = new System.Drawing.Size(326, 125);
            this.pbox_choices.TabIndex = 12;
            this.pbox_choices.SelectedIndexChanged += new System.EventHandler(this.pbox_choices_SelectedIndexChanged);
            // 
            // pn_cover_buttons
            // 
            this.pn_cover_buttons.Location = new System.Drawing.Point(328, 22);
            this.pn_cover_buttons.Name = "pn_cover_buttons";
            this.pn_cover_buttons.Size = new System.Drawing.Size(32, 92);
            this.pn_cover_buttons.TabIndex = 23;
            // 
            // nup_diag_down
            // 
            this.nup_diag_down.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nup_diag_down.Location = new System.Drawing.Point(274, 85);
            this.nup_diag_down.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.nup_diag_down.Name = "nup_diag_down";
            this.nup_diag_down.Size = new System.Drawing.Size(72, 20);
            this.nup_diag_down.TabIndex = 22;
            this.nup_diag_down.Value = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            // 
            // nup_diag_up
            // 
            this.nup_diag_up.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nup_diag_up.Location = new System.Drawing.Point(274, 54);
            this.nup_diag_up.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.nup_diag_up.Name = "nup_diag_up";
            this.nup_diag_up.Size = new System.Drawing.Size(72, 20);
            this.nup_diag_up.TabIndex = 21;
            this.nup_diag_up.Value = new decimal(new int[] {
            24576,
            0,
            0,
            0});
            // 
            // nup_strafes
            // 
            this.nup_strafes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nup_strafes.Location = new System.Drawing.Point(274, 22);
            this.nup_strafes.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.nup_strafes.Name = "nup_strafes";
            this.nup_strafes.Size = new System.Drawing.Size(72, 20);
            this.nup_strafes.TabIndex = 20;
            this.nup_strafes.Value = new decimal(new int[] {
            8192,
            0,
            0,
            0});
            // 
            // lb_diag_down
            // 
            this.lb_diag_down.Location = new System.Drawing.Point(136, 85);
            this.lb_diag_down.Name = "lb_diag_down";
            this.lb_diag_down.Size = new System.Drawing.Size(132, 20);
            this.lb_diag_down.TabIndex = 19;
            this.lb_diag_down.Text = "Diagonal Down";
            this.lb_diag_down.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_diag_up
            // 
            this.lb_diag_up.Location = new System.Drawing.Point(139, 54);
            this.lb_diag_up.Name = "lb_diag_up";
            this.lb_diag_up.Size = new System.Drawing.Size(129, 20);
            this.lb_diag_up.TabIndex = 18;
            this.lb_diag_up.Text = "Diagonal Up";
            this.lb_diag_up.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_strafes
            // 
            this.lb_strafes.Location = new System.Drawing.Point(139, 22);
            this.lb_strafes.Name = "lb_strafes";
            this.lb_strafes.Size = new System.Drawing.Size(129, 20);
            this.lb_strafes.TabIndex = 17;
            this.lb_strafes.Text = "Strafes";
            this.lb_strafes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_v1
            // 
            this.lb_v1.ForeColor = System.Drawing.Color.White;
            this.lb_v1.Location = new System.Drawing.Point(8, 13);
            this.lb_v1.Name = "lb_v1";
            this.lb_v1.Size = new System.Drawing.Size(125, 150);
            this.lb_v1.TabIndex = 24;
            this.lb_v1.Text = "This will replicate the exact behavior of V1.\r\nYou need to unbind WASD in Fortnit" +
    "e.";
            this.lb_v1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DialogNewProfile
            // 
            this.ClientSize = new System.Drawing.Size(399, 203);
            this.Name = "DialogNewProfile";
            this.Load += new System.EventHandler(this.DialogNewProfile_Load);
            this.pn_container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nup_diag_down)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_diag_up)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup_strafes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private RoundButton bt_cancel;
        private RoundButton bt_next;
        private ProfileListBox pbox_choices;
        private Panel pn_cover_buttons;
        public NumericUpDown nup_diag_down;
        public NumericUpDown nup_diag_up;
        public NumericUpDown nup_strafes;
        private Label lb_diag_down;
        private Label lb_diag_up;
        private Label lb_strafes;
        private Label lb_v1;
    }
}
