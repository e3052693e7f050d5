/*
 * Decides, each time the subform is shown, whether the current unit is pulled for inline QA.
 * ShowSubForm clears the setting fields, requires a Unit and puts its serial number in the header.
 * GetTaskSetting then fills the fields from task settings and lets matching part details override
 * them. ToBeQASampled asks CalcSP, which hands those fields and the optional stored procedure name
 * to TestMgr, for an output state name. PASS closes the subform; any other name is applied to the
 * unit by SendToQA, and the form stays visible until OK is pressed. Errors are reported through
 * m_oErrForm rather than thrown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

// ******************************************************
// FlexNet Operations(FlexFlow) InlineQA SubForm
// ******************************************************

namespace InlineQA
{
	public partial class frmInlineQA : BaseForm.frmSubformBase
	{
		// parameter of IQA
		
		private bool m_UseCustomSP;
		/// <summary>
		/// Empty unless the USECUSTOMSP setting reads TRUE; CalcSP passes it as the last argument
		/// to the TestMgr call.
		/// </summary>
		private string m_StoredProcedureName;
		/// <summary>
		/// These settings start at 0 or false from ResetSettings on every ShowSubForm, so values
		/// read for a previous unit do not carry over.
		/// </summary>
		private int m_UnitCount;
		private int m_Interval;
		private bool m_PartBased;
		private int m_Probability;
		// error handle
		private FlexFlow.ffInterfaces.IFFErrorMessageForm m_oErrForm;
		
		#region " Windows Form Designer generated code "
		/// <summary>
		/// The error form is fetched once here and reused by every handler for the life of this
		/// form.
		/// </summary>
		public frmInlineQA() : base()
		{
            m_UseCustomSP = false;
            m_PartBased = false;
            m_oErrForm = ErrorMessage_Form.ErrorMessageFormLoader.GetErrorMessageForm();
			
			//This call is required by the Windows Form Designer.
			this.InitializeComponent();
		}

		
		#endregion

        #region "Test"
        private void GetTaskSetting()
        {
            string s;

            try
            {



                // get task setting
                if (Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(Task.GetSetting("USECUSTOMSP").ToUpper(), "TRUE", false) == 0)
                {
                    m_StoredProcedureName = Task.GetSetting("SPNAME");
                }
                else
                {
                    m_StoredProcedureName = "";
                }

                // unit count
                s = Task.GetSetting("UNITCOUNT");
                // Non-numeric or empty text falls back to 0; numeric text with a fraction is
                // rounded by ToInteger, so 7.6 becomes 8.
                if (Microsoft.VisualBasic.Information.IsNumeric(s))
                {
                    m_UnitCount = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(s);
                }
                else
                {
                    m_UnitCount = 0;
                }

                // interval
                s = Task.GetSetting("INTERVAL");
                if (Microsoft.VisualBasic.Information.IsNumeric(s))
                {
                    m_Interval = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(s);
                }
                else
                {
                    m_Interval = 0;
                }

                // Probability
                s = Task.GetSetting("PROBABILITY");
                if (Microsoft.VisualBasic.Information.IsNumeric(s))
                {
                    m_Probability = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(s);
                }
                else
                {
                    m_Probability = 0;
                }

                // Part based
                if (Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(Task.GetSetting("PARTBASED").ToUpper(), "TRUE", false) == 0)
                {
                    m_PartBased = true;
                }
                else
                {
                    m_PartBased = false;
                }

                // check the setting of the part
                if ((Part != null))
                {
                    // Part details are applied after the task settings, so a matching detail
                    // overrides them; if a key appears twice, the later detail wins.
                    FlexFlow.DetailCollection oDetails = Part.Details;

                    // update the value with setting of the part
                    if (oDetails.Count > 0)
                    {
                        foreach(FlexFlow.Detail detail in oDetails)
                        {
                            // Keys match ignoring case but must have exactly these spaces. Detail
                            // values are not checked with IsNumeric, so a non-numeric value
                            // throws, the remaining details are skipped and the generic handler
                            // reports it.
                            if (Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(detail.Key.ToUpper(), "QA UNIT COUNT", false) == 0)
                            {
                                 m_UnitCount = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(detail.Value);
                            }
                            else if (Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(detail.Key.ToUpper(), "QA INTERVAL", false) == 0)
                            {
                                 m_Interval = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(detail.Value);
                            }
                            else if (Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(detail.Key.ToUpper(), "QA PROBABILITY", false) == 0)
                            {
                                 m_Probability = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(detail.Value);
                            }
                            else if (Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(detail.Key.ToUpper(), "QA PART BASED", false) == 0)
                            {
                                // Any value other than TRUE in any case, including an empty one,
                                // turns part-based sampling off.
                                if (Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(detail.Value.ToUpper(), "TRUE", false) == 0)
                                {
                                    m_PartBased = true;
                                }
                                else
                                {
                                    m_PartBased = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (FFSystem.FFException oEx)
            {
                // Errors are reported, not rethrown, so ShowSubForm goes on to sample with
                // whatever values were set before the failure.
                m_oErrForm.RaiseError(oEx, "", "");
            }
            catch (Exception ex)
            {
                m_oErrForm.RaiseError(ex, "", "GetTaskSetting");
            }
        }

		// put subform UI initial one here...
        public override void ShowSubForm()
        {
            string sOutputDef = null;

            try
            {

                // Cleared first so the fields never hold settings read for a previously shown
                // unit.
                ResetSettings();

                // check unit
                if ((Unit == null))
                {
                    // nothing here, just close
                    m_oErrForm.RaiseError(1000021, "", "");
                    // With no unit there is nothing to judge, so the subform closes without
                    // reading settings.
                    CloseSubForm();
                    return;
                }

                // set the label header with unit SN
                lblHeader.Text = Microsoft.VisualBasic.CompilerServices.StringType.FromObject(Unit.SerialNumber);
                // Must run before ToBeQASampled, since CalcSP reads the fields this fills.
                GetTaskSetting();

                // check if the unit should be sent to QA
                if (ToBeQASampled(ref sOutputDef))
                {
                    // send the unit to QA
                    SendToQA(sOutputDef);
                    // The form is shown only when the unit was sampled; focus on OK lets the
                    // operator confirm, and that click closes the subform.
                    this.Visible = true;
                    cmdSendQA.Focus();
                }
                else
                {
                    // do nothing and let unit continue the process 
                    this.CloseSubForm();
                }
            }
            catch (FFSystem.FFException oEx)
            {
                m_oErrForm.RaiseError(oEx, "", "");
                // Any failure here also closes the subform, as the missing-unit path does.
                CloseSubForm();

            }
            catch (Exception ex)
            {
                m_oErrForm.RaiseError(ex, "", "ShowSubForm");
                CloseSubForm();

            }
        }

        // check if the unit should be sample by QA 
        // return true if it is sent to QA, otherwise no
        protected virtual bool ToBeQASampled(ref string OutputStateDef)
        {
            string sOutput;

            try
            {
                // call SP to ge the result of the IQA
                OutputStateDef = CalcSP();

                // Compared upper-cased: pass or PASS returns false, while FAIL or any other name
                // such as QA returns true, and the caller then sets the unit to that name.
                sOutput = OutputStateDef.ToUpper();
                if (Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(sOutput, "PASS", false) == 0)
                {
                    // no needs to sent to the QA, stay at the process
                    return false;
                }
                else if (Microsoft.VisualBasic.CompilerServices.StringType.StrCmp(sOutput, "FAIL", false) == 0)
                {
                    // the unit failed IQA, unit sent to QA for inspect
                    return true;
                }
                else
                {

                    // default the output state is QA
                    return true;
                }
            }
            catch (FFSystem.FFException oEx)
            {
                m_oErrForm.RaiseError(oEx, "", "");
                // On error the default task group is reloaded; ShowSubForm then closes the subform
                // because false is returned.
                ReloadDefaultTaskGroup();

            }
            catch (Exception ex)
            {
                m_oErrForm.RaiseError(ex, "", "ToBeQASampled");
                ReloadDefaultTaskGroup();

            }

            // Reached only after an error has been reported. The unit is then treated as not
            // sampled.
            return false;
        }
        // default IQA function....
        // NOTE 2005.11.21
        // if a new function is needed, user must inherite this subform,
        // along with the function ToBeQASampled and SendToQA
        protected virtual string CalcSP()
        {
            // The four values travel as named text details: numbers as decimal text such as 10,
            // and PartBased as True or False from bool.ToString.
            FlexFlow.XMLDetailBuilder oDetails = new FlexFlow.XMLDetailBuilder();
                
            oDetails.Add("UnitCount", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(m_UnitCount));
            oDetails.Add("Interval", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(m_Interval));
            oDetails.Add("Probability", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(m_Probability));
            oDetails.Add("PartBased", m_PartBased.ToString());

            // call Test func 
            return FlexFlow.TestMgr.CalculateOutputStateDef4InlineQA(
                (FlexFlow.Unit)Unit, (FlexFlow.ProductionOrder)ProductionOrder, (FlexFlow.Part)Part, (FlexFlow.PackageCollection)Packages, oDetails, "", m_StoredProcedureName);
        }
        // Send the unit to QA
        protected virtual void SendToQA(string OutputDef)
        {
            try
            {
                // OutputDef is the state name from CalcSP, used directly as the unit's new state.
                // A failure is only reported, so ShowSubForm still shows the form.
                FlexFlow.UnitMgr.ChangeUnitState((FlexFlow.Unit)Unit, OutputDef);
            }
            catch (FFSystem.FFException oEx)
            {
                m_oErrForm.RaiseError(oEx, "", "");

            }
            catch (Exception ex)
            {
                m_oErrForm.RaiseError(ex, "", "SendToQA");

            }
        }
        #endregion
        #region "Events Proc"
        private void cmdReset_Click(object sender, EventArgs e)
        {
            // Reset only reloads the default task group; it does not undo a state change already
            // made by SendToQA.
            ReloadDefaultTaskGroup();


        }

        private void cmdSendQA_Click(object sender, EventArgs e)
        {
            // The state change already happened in ShowSubForm, so OK only closes the subform.
            CloseSubForm();
        }
        #endregion

        /// <summary>
        /// Matches the constructor's defaults and also zeroes the numeric settings and the
        /// procedure name.
        /// </summary>
        private void ResetSettings()
        {
            m_UseCustomSP = false;
            m_StoredProcedureName = "";
            m_UnitCount = 0;
            m_Interval = 0;
            m_PartBased = false;
            m_Probability = 0;
        }

	} // frmInlineQA
} // InlineQA
