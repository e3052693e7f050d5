using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace InlineQAHost
{
	// Does the host's part: hands each unit to the InlineQA subform, one after another.
	// KEY=VALUE sets a task setting, "QA KEY=VALUE" a detail of the part, anything else is a unit serial number.
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			FlexFlow.Task oTask = new FlexFlow.Task();
			FlexFlow.Part oPart = new FlexFlow.Part();
			FlexFlow.ProductionOrder oOrder = new FlexFlow.ProductionOrder();
			FlexFlow.PackageCollection oPackages = new FlexFlow.PackageCollection();
			List<string> oSerials = new List<string>();

			foreach (string sArg in args)
			{
				int i = sArg.IndexOf('=');
				if (i < 0)
				{
					oSerials.Add(sArg);
				}
				else if (sArg.StartsWith("QA "))
				{
					oPart.Details.Add(new FlexFlow.Detail(sArg.Substring(0, i), sArg.Substring(i + 1)));
				}
				else
				{
					oTask[sArg.Substring(0, i)] = sArg.Substring(i + 1);
				}
			}

			foreach (string sSerial in oSerials)
			{
				FlexFlow.Unit oUnit = new FlexFlow.Unit();
				oUnit.SerialNumber = sSerial;
				InlineQA.frmInlineQA oForm = new InlineQA.frmInlineQA();
				oForm.Unit = oUnit;
				oForm.Part = oPart;
				oForm.ProductionOrder = oOrder;
				oForm.Packages = oPackages;
				oForm.Task = oTask;
				oForm.ShowSubForm();
				if (oForm.Visible)
				{
					Application.Run(oForm);
				}
				Console.WriteLine(sSerial + ": " + oUnit.State);
			}
		}
	}
}
