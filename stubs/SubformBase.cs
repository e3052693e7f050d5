// Stand-in for the host's base of every subform: the host sets the unit and its objects, then
// calls ShowSubForm; a subform closes itself when the host may carry on with the unit.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BaseForm
{
	public class frmSubformBase : Form
	{
		public FlexFlow.Unit Unit;
		public FlexFlow.Part Part;
		public FlexFlow.ProductionOrder ProductionOrder;
		public FlexFlow.PackageCollection Packages;
		public FlexFlow.Task Task;

		protected Label lblHeader;
		protected Panel pnlButton;
		private Button _cmdReset;

		protected virtual Button cmdReset
		{
			get { return _cmdReset; }
			set { _cmdReset = value; }
		}

		public frmSubformBase()
		{
			Font = new Font("Verdana", 12f);
			lblHeader = new Label();
			pnlButton = new Panel();
			cmdReset = new Button();
			cmdReset.Text = "Reset";
			pnlButton.Controls.Add(cmdReset);
			Controls.Add(lblHeader);
			Controls.Add(pnlButton);
		}

		public virtual void ShowSubForm()
		{
			Show();
		}

		public void CloseSubForm()
		{
			Close();
		}

		public void ReloadDefaultTaskGroup()
		{
			Console.WriteLine("Default task group reloaded");
			CloseSubForm();
		}
	}
}
