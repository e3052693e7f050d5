using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace InlineQA
{
	partial class frmInlineQA : global::BaseForm.frmSubformBase
	{
		
		// Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		protected override Button cmdReset {
			get {
				return base.cmdReset;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				if (base.cmdReset != null) {
					base.cmdReset.Click -= cmdReset_Click;
				}
				base.cmdReset = value;
				if (base.cmdReset != null) {
					base.cmdReset.Click += cmdReset_Click;
				}
			}
		}
		internal virtual Label lblSendQA {
			get {
				return _lblSendQA;
			}
            [MethodImpl(MethodImplOptions.Synchronized)]
			set {
				_lblSendQA = value;
			}
		}
		private Label _lblSendQA;
		
		internal virtual Button cmdSendQA {
			get {
				return _cmdSendQA;
			}
            [MethodImpl(MethodImplOptions.Synchronized)]
			set {
				if (_cmdSendQA != null) {
					_cmdSendQA.Click -= cmdSendQA_Click;
				}
				_cmdSendQA = value;
				if (_cmdSendQA != null) {
					_cmdSendQA.Click += cmdSendQA_Click;
				}
			}
		}
		private Button _cmdSendQA;
		
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.lblSendQA = new System.Windows.Forms.Label();
			this.cmdSendQA = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//'cmdReset
			//
			this.cmdReset.Name = "cmdReset";
			this.cmdReset.Size = new System.Drawing.Size(104, 37);
			//'pnlButton
			//
			this.pnlButton.Location = new System.Drawing.Point(0, 372);
			this.pnlButton.Name = "pnlButton";
			this.pnlButton.Size = new System.Drawing.Size(525, 37);
			//'lblHeader
			//
			this.lblHeader.Name = "lblHeader";
			this.lblHeader.Size = new System.Drawing.Size(525, 37);
			//'lblSendQA
			//
			this.lblSendQA.AutoSize = true;
			this.lblSendQA.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.lblSendQA.Location = new System.Drawing.Point(256, 128);
			this.lblSendQA.Name = "lblSendQA";
			this.lblSendQA.Size = new System.Drawing.Size(243, 23);
			this.lblSendQA.TabIndex = 90;
			this.lblSendQA.Text = "Please Send This Unit for QA";
			//'cmdSendQA
			//
			this.cmdSendQA.BackColor = System.Drawing.Color.White;
			this.cmdSendQA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdSendQA.Font = new System.Drawing.Font("Verdana", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.cmdSendQA.ForeColor = System.Drawing.Color.ForestGreen;
			this.cmdSendQA.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cmdSendQA.Location = new System.Drawing.Point(304, 160);
			this.cmdSendQA.Name = "cmdSendQA";
			this.cmdSendQA.Size = new System.Drawing.Size(144, 32);
			this.cmdSendQA.TabIndex = 89;
			this.cmdSendQA.Text = "OK";
			//'frmInlineQA
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(9, 20);
			this.ClientSize = new System.Drawing.Size(525, 409);
			this.Controls.Add(this.lblSendQA);
			this.Controls.Add(this.cmdSendQA);
			this.Name = "frmInlineQA";
			this.Controls.SetChildIndex(this.pnlButton, 0);
			this.Controls.SetChildIndex(this.lblHeader, 0);
			this.Controls.SetChildIndex(this.cmdSendQA, 0);
			this.Controls.SetChildIndex(this.lblSendQA, 0);
			this.ResumeLayout(false);
		}
	}
}
