/*
 * Tests drive frmInlineQA the way the host does: ShowUnit hands it a unit, a part and task
 * settings, then each test checks the unit's state, whether the form stayed open and what the
 * stubs wrote to the captured standard output and error. The sampling stub logs the details it was
 * given and its answer, so output text shows which settings won. CalcSPForm swaps in a fixed
 * calculation result or a failure. Console streams are redirected per test instance and restored
 * in Dispose.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FlexFlow;
using InlineQA;
using Xunit;

// Windows Forms under Mono wants one thread, so every test stays in this one class.
public class frmInlineQATests : IDisposable
{
	/// <summary>
	/// The original writers are kept so Dispose can put them back for whatever runs after the test.
	/// </summary>
	private readonly TextWriter m_OldOut = Console.Out;
	private readonly TextWriter m_OldErr = Console.Error;
	private readonly StringWriter m_Out = new StringWriter();
	private readonly StringWriter m_Err = new StringWriter();

	// Mono's Windows Forms may warn on standard error when it starts: start it before any test reads that
	static frmInlineQATests()
	{
		new Form().Dispose();
	}

	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts with empty captured output
	/// and error.
	/// </summary>
	public frmInlineQATests()
	{
		Console.SetOut(m_Out);
		Console.SetError(m_Err);
	}

	public void Dispose()
	{
		Console.SetOut(m_OldOut);
		Console.SetError(m_OldErr);
	}

	// does what the host does: hands the unit, its part and a new order and task to the subform
	private static T ShowUnit<T>(T oForm, Unit oUnit, Part oPart, params string[] Settings) where T : frmInlineQA
	{
		oForm.Unit = oUnit;
		oForm.Part = oPart;
		oForm.ProductionOrder = new ProductionOrder();
		oForm.Packages = new PackageCollection();
		oForm.Task = new Task();
		foreach (string sSetting in Settings)
		{
			// Each setting must contain '='; only the text between the first and a second '='
			// becomes the value.
			string[] aPair = sSetting.Split('=');
			oForm.Task[aPair[0]] = aPair[1];
		}
		oForm.ShowSubForm();
		return oForm;
	}

	/// <summary>
	/// The recursive Find reaches buttons nested inside panels such as pnlButton; indexing [0]
	/// throws if no control has that name.
	/// </summary>
	private static void Click(Form oForm, string sName)
	{
		((Button)oForm.Controls.Find(sName, true)[0]).PerformClick();
	}

	/// <summary>
	/// Overrides CalcSP so a test picks the output state; leaving Result null makes the calculation
	/// throw.
	/// </summary>
	private class CalcSPForm : frmInlineQA
	{
		public string Result;

		protected override string CalcSP()
		{
			if (Result == null)
			{
				throw new InvalidOperationException("procedure failed");
			}
			return Result;
		}
	}

	[Fact]
	public void SampledUnitIsSentToQAUntilOK()
	{
		Unit oUnit = new Unit { SerialNumber = "SN001" };
		// This is the first unit of a new order, so the stub counts n = 1: (1 - 1) mod 2 = 0 < 1,
		// sampled, QA.
		frmInlineQA oForm = ShowUnit(new frmInlineQA(), oUnit, new Part(), "UNITCOUNT=1", "INTERVAL=2");

		Assert.Equal("QA", oUnit.State);
		Assert.True(oForm.Visible);
		Assert.Equal("SN001", oForm.Controls.Find("lblHeader", true)[0].Text);

		Click(oForm, "cmdSendQA");
		Assert.True(oForm.IsDisposed);
		Assert.Equal("", m_Err.ToString());
	}

	[Fact]
	public void UnitNotSampledKeepsItsStateAndGoesOn()
	{
		Unit oUnit = new Unit { SerialNumber = "SN002", State = "ASSEMBLY" };
		frmInlineQA oForm = ShowUnit(new frmInlineQA(), oUnit, new Part());

		Assert.Equal("ASSEMBLY", oUnit.State);
		Assert.True(oForm.IsDisposed);
		Assert.Contains(": PASS", m_Out.ToString());
		Assert.Equal("", m_Err.ToString());
	}

	[Fact]
	public void PartDetailsOverrideTaskAndCustomProcedureNeedsUSECUSTOMSP()
	{
		Part oPart = new Part();
		oPart.Details.Add(new Detail("QA Unit Count", "0"));
		oPart.Details.Add(new Detail("QA INTERVAL", "3"));
		oPart.Details.Add(new Detail("QA PROBABILITY", "0"));
		oPart.Details.Add(new Detail("QA PART BASED", "true"));
		// Part details win despite other casing; with Interval 3 and UnitCount 0, (1 - 1) mod 3 =
		// 0 is not below 0, and Probability 0 never draws, so both runs give PASS.
		string[] aSettings = { "UNITCOUNT=1", "INTERVAL=1", "PROBABILITY=100", "PARTBASED=false", "SPNAME=spIQA", "USECUSTOMSP=false" };

		ShowUnit(new frmInlineQA(), new Unit(), oPart, aSettings);
		aSettings[5] = "USECUSTOMSP=True";
		ShowUnit(new frmInlineQA(), new Unit(), oPart, aSettings);

		Assert.Equal(
			"InlineQA procedure default got UnitCount=0 Interval=3 Probability=0 PartBased=True: PASS" + Environment.NewLine +
			"InlineQA procedure spIQA got UnitCount=0 Interval=3 Probability=0 PartBased=True: PASS" + Environment.NewLine,
			m_Out.ToString());
	}

	[Fact]
	public void NoUnitIsReported()
	{
		frmInlineQA oForm = ShowUnit(new frmInlineQA(), null, new Part());

		// A missing unit is reported by error number alone, with no source, and no procedure runs.
		Assert.Equal("Error 1000021" + Environment.NewLine, m_Err.ToString());
		Assert.True(oForm.IsDisposed);
		Assert.Equal("", m_Out.ToString());
	}

	[Fact]
	public void ResetReloadsTheDefaultTaskGroup()
	{
		frmInlineQA oForm = ShowUnit(new frmInlineQA(), new Unit(), new Part(), "UNITCOUNT=1", "INTERVAL=1");

		Click(oForm, "cmdReset");
		Assert.Contains("Default task group reloaded", m_Out.ToString());
		Assert.True(oForm.IsDisposed);
	}

	[Fact]
	public void NonNumericPartDetailIsReportedAndEarlierSettingsStay()
	{
		Part oPart = new Part();
		oPart.Details.Add(new Detail("QA UNIT COUNT", "0"));
		oPart.Details.Add(new Detail("QA INTERVAL", "two"));
		// "two" fails to parse, so UnitCount comes from the part detail before it and Interval
		// stays at the task's 1.
		ShowUnit(new frmInlineQA(), new Unit(), oPart, "UNITCOUNT=1", "INTERVAL=1");

		Assert.Contains("(in GetTaskSetting)", m_Err.ToString());
		Assert.Contains("got UnitCount=0 Interval=1 ", m_Out.ToString());
	}

	[Fact]
	public void OutputStateOtherThanPassSendsToQAInAnyCase()
	{
		Unit oPassed = new Unit { State = "ASSEMBLY" };
		// Lowercase "pass" still counts as passing; "Fail" is stored on the unit and keeps the
		// form open.
		CalcSPForm oForm = new CalcSPForm { Result = "pass" };
		ShowUnit(oForm, oPassed, new Part());
		Unit oFailed = new Unit();
		CalcSPForm oFailForm = ShowUnit(new CalcSPForm { Result = "Fail" }, oFailed, new Part());

		Assert.Equal("ASSEMBLY", oPassed.State);
		Assert.False(oForm.Visible);
		Assert.Equal("Fail", oFailed.State);
		Assert.True(oFailForm.Visible);
		Click(oFailForm, "cmdSendQA");
	}

	[Fact]
	public void FailedCalculationIsReportedOnceAndReloadsTheDefaultTaskGroup()
	{
		Unit oUnit = new Unit { State = "ASSEMBLY" };
		CalcSPForm oForm = ShowUnit(new CalcSPForm(), oUnit, new Part());

		Assert.Equal("procedure failed (in ToBeQASampled)" + Environment.NewLine, m_Err.ToString());
		Assert.Equal("Default task group reloaded" + Environment.NewLine, m_Out.ToString());
		Assert.Equal("ASSEMBLY", oUnit.State);
		Assert.False(oForm.Visible);
	}
}
