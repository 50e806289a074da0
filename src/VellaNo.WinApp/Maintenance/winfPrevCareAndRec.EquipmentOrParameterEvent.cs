/*
 * Handles the events of the winfPrevCareAndRec form's grids, radio buttons and service engineer
 * box. Outside View mode it validates readings and start and end times and keeps CurrentReading
 * and ActionTaken in step. It computes NextActionDate and blocks edits on rows that already have a
 * later reading. It filters the detail tables to the row entered in the master grids, and in
 * Information mode it fetches pending details on demand. The handlers share the pvdt DataTables,
 * the radio buttons and CurrentMode, and most of them log exceptions through ErrorHandler instead
 * of letting them escape.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VellaNo.Global;
using VellaNo.Presentation.Windows.Resources;
using VellaNo.Presentation.Windows.Controls;
using VellaNo.Business.Logic;
using VellaNo.Business.Entitites;
using System.Reflection;


namespace VellaNo.Presentation.Windows.Maintenance
{
    /// <summary>
    /// This Class is the presentation layer  for PrevCareAndRec and will inherit tmpltTransaction
    /// </summary>	
	public sealed partial class winfPrevCareAndRec : tmpltTransaction
	{
        /// <summary>
        /// Method event is called on row validation in dgvEquipmentCareDetails, checking the reading and the start and end date time of a selected row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvEquipmentCareDetails_DataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Checks run only outside View mode and only on rows whose Selection cell is true, so
            // rows left unselected can be left freely.
            try
            {
                // Method stack Start (Method Name: dgvEquipmentCareDetails_DataGridView_RowValidating) 

                if (this.CurrentMode != GlobalRepository.FormMode.View)
                {
                    // Convert.ToBoolean treats a nonzero number or the text "True" as selected,
                    // and a DBNull cell as false.
                    if (Convert.ToBoolean(dgvEquipmentCareDetails.DataGridView["Selection", e.RowIndex].Value))
                    {
                        // In parameter mode "A" a zero ActionTaken counts as a missing reading.
                        // This test runs before the date checks, so the row is refused whatever
                        // cell is current.
                        if (dgvEquipmentCareDetails.DataGridView["EquipmentParameterMode", e.RowIndex].Value.ToString() == "A"
                            && Convert.ToDecimal(dgvEquipmentCareDetails.DataGridView["ActionTaken", e.RowIndex].Value) == 0)
                        {
                            // Setting e.Cancel keeps the user on the row. The early return skips
                            // the date checks, so only one error is shown at a time.
                            e.Cancel = true;
                            dgvEquipmentCareDetails.DataGridView.SetError(ResourceAccessor.GetString("CanNotLeftBlank").Replace("<P1>", "While ParameterMode is 'A' then Reading"));
                            return;
                        }
                        // e.ColumnIndex is the current cell when the row is left, so the date
                        // checks below run only when that cell is StartDateTime or EndDateTime.
                        switch (dgvEquipmentCareDetails.DataGridView.Columns[e.ColumnIndex].Name.ToUpper())
                        {
                            case "STARTDATETIME":
                                {
                                    {
                                        // ValidateCell receives the grid, the row, the column name
                                        // and the committed cell text with the flag set to true,
                                        // and returns whether the value is accepted.
                                        bool lbCellValid = ValidateCell(dgvEquipmentCareDetails, e.RowIndex, "StartDateTime", dgvEquipmentCareDetails.DataGridView["StartDateTime", e.RowIndex].Value.ToString(), true);
                                        if (!lbCellValid)
                                        {
                                            // Since this branch runs only when the cell is
                                            // invalid, e.Cancel always becomes true here.
                                            e.Cancel = !lbCellValid;
                                            return;
                                        }
                                    }
                                    break;
                                }
                            case "ENDDATETIME":
                                {
                                    {
                                        bool lbCellValid = ValidateCell(dgvEquipmentCareDetails, e.RowIndex, "EndDateTime", dgvEquipmentCareDetails.DataGridView["EndDateTime", e.RowIndex].Value.ToString(), true);
                                        if (!lbCellValid)
                                        {
                                            e.Cancel = !lbCellValid;
                                            return;
                                        }
                                    }
                                    break;
                                }
                        }

                    }
                }
                // Method stack End (Method Name: dgvEquipmentCareDetails_DataGridView_RowValidating)

            }
            catch (Exception loEx)
            {
                // Errors are logged against this form and not rethrown. e.Cancel keeps whatever
                // value it had when the exception occurred.
                ErrorHandler.LogError(loEx, Assembly.GetExecutingAssembly().GetName().Name, true, new Form[] { this });
            }
        }

        /// <summary>
        /// Method is called on cell validation
        /// </summary>
        /// <param name="sender">the object who raised this event</param>
        /// <param name="e">eventargs parameter which be run on the event of validating</param>
        private void dgvEquipmentOrParameter_DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Cell-level checks for the equipment or parameter grid, run before the edited value
            // is committed.
            try
            {
                // Method stack Start (Method Name: dgvEquipmentOrParameter_DataGridView_CellValidating) 

                switch (dgvEquipmentOrParameter.DataGridView.Columns[e.ColumnIndex].Name.ToUpper())
                {
                    // CurrentReading is validated for every row outside View mode, selected or
                    // not, always with the flag true.
                    case "CURRENTREADING":
                        if (this.CurrentMode != GlobalRepository.FormMode.View)
                        {
                            // e.FormattedValue is the text the user typed, not yet stored in the
                            // cell, so ValidateCell judges the pending value.
                            e.Cancel = !ValidateCell(dgvEquipmentOrParameter, e.RowIndex, dgvEquipmentOrParameter.DataGridView.Columns[e.ColumnIndex].Name, e.FormattedValue.ToString(), true);
                        }
                        break;
                    // The two date columns and RecoveryStatusCaption share one rule, which applies
                    // only to selected rows.
                    case "STARTDATETIME":
                    case "ENDDATETIME":
                    case "RECOVERYSTATUSCAPTION":

                        if (this.CurrentMode != GlobalRepository.FormMode.View)
                        {
                            if (Convert.ToBoolean(dgvEquipmentOrParameter.DataGridView["Selection", e.RowIndex].Value.ToString()))
                            {
                                // The flag given to ValidateCell depends on ServicePeriodInDays. A
                                // period above zero passes false, and zero or a negative period
                                // passes true. For example, 30 days passes false and 0 passes
                                // true.
                                if (Convert.ToInt32(dgvEquipmentOrParameter.DataGridView["ServicePeriodInDays", e.RowIndex].Value) > 0)
                                {
                                    e.Cancel = !ValidateCell(dgvEquipmentOrParameter, e.RowIndex, dgvEquipmentOrParameter.DataGridView.Columns[e.ColumnIndex].Name, e.FormattedValue.ToString(), false);
                                }
                                else
                                {
                                    e.Cancel = !ValidateCell(dgvEquipmentOrParameter, e.RowIndex, dgvEquipmentOrParameter.DataGridView.Columns[e.ColumnIndex].Name, e.FormattedValue.ToString(), true);
                                }
                            }
                        }
                        break;
                }
                // Method stack End (Method Name: dgvEquipmentOrParameter_DataGridView_CellValidating)

            }
            catch (Exception loEx)
            {
                ErrorHandler.LogError(loEx, Assembly.GetExecutingAssembly().GetName().Name, true, new Form[] { this });
            }
        }

        /// <summary>
        /// Method is called on row validation
        /// </summary>
        /// <param name="sender">the object who raised this event</param>
        /// <param name="e">eventargs parameter which be run on the event of validating</param>

        private void dgvEquipmentOrParameter_DataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Whole-row check for the equipment or parameter grid. It runs ValidateCell on
            // StartDateTime and then EndDateTime for each selected row outside View mode.
            try
            {
                // Method stack Start (Method Name: dgvEquipmentOrParameter_DataGridView_RowValidating) 

                if (this.CurrentMode != GlobalRepository.FormMode.View)
                {
                    // Selection is read as a decimal here, so a stored 1 counts as selected and 0
                    // does not.
                    if (Convert.ToDecimal(dgvEquipmentOrParameter.DataGridView["Selection", e.RowIndex].Value) > 0)
                    {

                        bool lbIsValid = false;
                        bool lbIntervalFlag = false;
                        // The flag is true only when ServicePeriodInDays is exactly zero. Any
                        // other period, negative ones included, leaves it false.
                        if (Convert.ToInt32(dgvEquipmentOrParameter.DataGridView["ServicePeriodInDays", e.RowIndex].Value) == 0)
                        {
                            lbIntervalFlag = true;
                        }
                        lbIsValid = ValidateCell(dgvEquipmentOrParameter, e.RowIndex, "StartDateTime", dgvEquipmentOrParameter.DataGridView["StartDateTime", e.RowIndex].Value.ToString(), lbIntervalFlag);
                        if (lbIsValid)
                        {
                            // EndDateTime is checked only if StartDateTime passed, so at most one
                            // failing cell is reported.
                            lbIsValid = ValidateCell(dgvEquipmentOrParameter, e.RowIndex, "EndDateTime", dgvEquipmentOrParameter.DataGridView["EndDateTime", e.RowIndex].Value.ToString(), lbIntervalFlag);
                        }

                        // The row is refused if either date check failed. Unselected rows are
                        // never refused here.
                        e.Cancel = !lbIsValid;
                    }
                }
                // Method stack End (Method Name: dgvEquipmentOrParameter_DataGridView_RowValidating)

            }
            catch (Exception loEx)
            {
                ErrorHandler.LogError(loEx, Assembly.GetExecutingAssembly().GetName().Name, true, new Form[] { this });
            }
        }

        /// <summary>
        /// Method is called on after start editing
        /// </summary>
        /// <param name="sender">the object who raised this event</param>
        /// <param name="e">cancel eventargs parameter which be run on the event of Begin Editing</param>
        private void dgvEquipmentOrParameter_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Method stack Start (Method Name: dgvEquipmentOrParameter_DataGridView_CellBeginEdit) 
                String lsDataGridViewColumnName = dgvEquipmentOrParameter.DataGridView.Columns[e.ColumnIndex].Name.ToUpper();
                // Decides before editing starts whether the cell may be edited. Setting e.Cancel
                // keeps the cell read-only for this attempt and shows an error on the grid.
                switch (lsDataGridViewColumnName)
                    {
                        case "SELECTION":
                        case "ACTIONTAKEN":
                        case "CURRENTREADING":
                        case "STARTDATETIME":
                        case "ENDDATETIME":
                            {
                                // A saved detail row (id above zero) whose ForwardDocCreated flag
                                // is set has been followed up. Its reading, action, selection and
                                // dates are locked.
                                if (Convert.ToDecimal(dgvEquipmentOrParameter.DataGridView["PrevCareAndRecDetailsId", e.RowIndex].Value) > 0
                                    && Convert.ToBoolean(dgvEquipmentOrParameter.DataGridView["ForwardDocCreated", e.RowIndex].Value) == true)
                                {
                                    e.Cancel = true;
                                    dgvEquipmentOrParameter.DataGridView.SetError(ResourceAccessor.GetString("EditValidation").Replace("<P1>", " value becuase next reading has been taken"));
                                }
                                // Edit mode also asks the database how many PrevCareAndRecDetails
                                // rows exist for the same EquipmentParameterId with a higher
                                // PrevCareAndRecDetailsId. For example, editing detail 15 while
                                // detail 18 exists for that parameter gives a count of 1, and the
                                // edit is refused.
                                if (this.CurrentMode == GlobalRepository.FormMode.Edit)
                                {
                                    // Both ids pass through Convert.ToDecimal before being put
                                    // into the condition text, so only numeric text enters the
                                    // filter.
                                    object groRetValue = BLLGlobalFunction.GetFieldValue("COUNT(1)", "PrevCareAndRecDetails"
                                        , "EquipmentParameterId = " + Convert.ToDecimal(dgvEquipmentOrParameter.DataGridView["EquipmentParameterId", e.RowIndex].Value).ToString()
                                        + " AND PrevCareAndRecDetailsId > " + Convert.ToDecimal(dgvEquipmentOrParameter.DataGridView["PrevCareAndRecDetailsId", e.RowIndex].Value).ToString(), false);
                                    // Both checks can fail together. They then set the same
                                    // message twice, and the edit stays cancelled.
                                    if (Convert.ToInt16(groRetValue) > 0)
                                    {
                                        e.Cancel = true;
                                        dgvEquipmentOrParameter.DataGridView.SetError(ResourceAccessor.GetString("EditValidation").Replace("<P1>", " value becuase next reading has been taken"));
                                    }
                                }
                                break;
                            }
                        case "RESETEQUIPMENT":
                            {
                                // Resetting is refused for parameter mode "D". ResetEquipment is
                                // also locked like the reading columns once a forward document
                                // exists.
                                if (dgvEquipmentOrParameter.DataGridView["EquipmentParameterMode", e.RowIndex].Value.ToString() == "D")
                                {
                                    e.Cancel = true;
                                    dgvEquipmentOrParameter.DataGridView.SetError(ResourceAccessor.GetString("NotAllow").Replace("<P1>", " to Reset Equipment while Parameter Mode is 'D'"));
                                }
                                if (Convert.ToDecimal(dgvEquipmentOrParameter.DataGridView["PrevCareAndRecDetailsId", e.RowIndex].Value) > 0
                                    && Convert.ToBoolean(dgvEquipmentOrParameter.DataGridView["ForwardDocCreated", e.RowIndex].Value) == true)
                                {
                                    e.Cancel = true;
                                    dgvEquipmentOrParameter.DataGridView.SetError(ResourceAccessor.GetString("EditValidation").Replace("<P1>", " value becuase next reading has been taken"));
                                }

                                break;
                            }
                        default:
                            {
                                // Any other column can be edited only after the row's Selection is
                                // set, which avoids changes on rows that will not be recorded.
                                if (!Convert.ToBoolean(dgvEquipmentOrParameter.DataGridView["Selection", e.RowIndex].Value))
                                {
                                    e.Cancel = true;
                                    dgvEquipmentOrParameter.DataGridView.SetError(ResourceAccessor.GetString("FirstSelection").Replace("<P1>", "do selection"));
                                }
                            
                            break;
                        }
                    }
                // Method stack End (Method Name: dgvEquipmentOrParameter_DataGridView_CellBeginEdit)

            }
            catch (Exception loEx)
            {
                ErrorHandler.LogError(loEx, Assembly.GetExecutingAssembly().GetName().Name, true, new Form[] { this });
            }
        }


        /// <summary>
        /// Method is called on end editing 
        /// </summary>
        /// <param name="sender">the object who raised this event</param>
        /// <param name="e">eventargs parameter which be run on the event of end editing</param>
        private void dgvEquipmentOrParameter_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After a cell is committed, the dependent cells are recalculated so that
            // CurrentReading, ActionTaken, Selection and NextActionDate stay consistent.
            try
            {
                // Method stack Start (Method Name: dgvEquipmentOrParameter_DataGridView_CellEndEdit) 

                switch (dgvEquipmentOrParameter.DataGridView.Columns[e.ColumnIndex].Name.ToUpper())
                {
                    case "ACTIONTAKEN":
                        {
                            // In mode "A" ActionTaken is an increment on top of CumulativeReading,
                            // unless ResetEquipment is ticked. In that case the meter restarted
                            // and the value is absolute.
                            if (dgvEquipmentOrParameter.DataGridView["EquipmentParameterMode", e.RowIndex].Value.ToString() == "A")
                            {
                                if (Convert.ToBoolean(dgvEquipmentOrParameter.DataGridView["ResetEquipment", e.RowIndex].Value) == false)
                                {

                                    // Example: CumulativeReading 1200 and ActionTaken 50 give a
                                    // CurrentReading of 1250.
                                    dgvEquipmentOrParameter.DataGridView["CurrentReading", e.RowIndex].Value = Convert.ToDecimal(dgvEquipmentOrParameter.DataGridView["CumulativeReading", e.RowIndex].Value)
                                                                                                              + Convert.ToDecimal(dgvEquipmentOrParameter.DataGridView["ActionTaken", e.RowIndex].Value);
                                }
                                else
                                {
                                    // With a reset the cumulative value is ignored, so ActionTaken
                                    // 50 gives a CurrentReading of 50.
                                    dgvEquipmentOrParameter.DataGridView["CurrentReading", e.RowIndex].Value = dgvEquipmentOrParameter.DataGridView["ActionTaken", e.RowIndex].Value;
                                }

                            }
                            else if (dgvEquipmentOrParameter.DataGridView["EquipmentParameterMode", e.RowIndex].Value.ToString() == "D")
                            {

                                // In mode "D" both columns hold the same value. Other modes leave
                                // CurrentReading untouched.
                                dgvEquipmentOrParameter.DataGridView["CurrentReading", e.RowIndex].Value = dgvEquipmentOrParameter.DataGridView["ActionTaken", e.RowIndex].Value;
                            }
                            // Entering an action marks the row selected, which brings it under the
                            // row validation above.
                            dgvEquipmentOrParameter.DataGridView["Selection", e.RowIndex].Value = 1;
                            break;
                        }
                    case "CURRENTREADING":
                        {

                            if (dgvEquipmentOrParameter.DataGridView["EquipmentParameterMode", e.RowIndex].Value.ToString() == "A")
                            {
                                if (Convert.ToBoolean(dgvEquipmentOrParameter.DataGridView["ResetEquipment", e.RowIndex].Value) == false)
                                {
                                    // The reverse of the ActionTaken rule: CurrentReading 1250
                                    // with CumulativeReading 1200 gives an ActionTaken of 50. A
                                    // reading below the cumulative value yields a negative
                                    // ActionTaken here.
                                    dgvEquipmentOrParameter.DataGridView["ActionTaken", e.RowIndex].Value = Convert.ToDecimal(dgvEquipmentOrParameter.DataGridView["CurrentReading", e.RowIndex].Value)
                                                                                                                - Convert.ToDecimal(dgvEquipmentOrParameter.DataGridView["CumulativeReading", e.RowIndex].Value);
                                }
                                else
                                {
                                    // After a reset, the reading entered is itself the action
                                    // value.
                                    dgvEquipmentOrParameter.DataGridView["ActionTaken", e.RowIndex].Value = dgvEquipmentOrParameter.DataGridView["CurrentReading", e.RowIndex].Value;
                                }
                            }
                            else if (dgvEquipmentOrParameter.DataGridView["EquipmentParameterMode", e.RowIndex].Value.ToString() == "D")
                            {
                                dgvEquipmentOrParameter.DataGridView["ActionTaken", e.RowIndex].Value = dgvEquipmentOrParameter.DataGridView["CurrentReading", e.RowIndex].Value;
                            }

                            // Typing a reading also selects the row.
                            dgvEquipmentOrParameter.DataGridView["Selection", e.RowIndex].Value = 1;
                            break;

                        }

                    case "ENDDATETIME":
                        {


                            // NextActionDate is EndDateTime plus ServicePeriodInDays days, then
                            // the Hour and Minute cells are added. For example, an end of 10:00
                            // with 30 days, 2 hours and 15 minutes gives 12:15 thirty days later.
                            // Each step reads back the value just written.
                            dgvEquipmentOrParameter.DataGridView["NextActionDate", e.RowIndex].Value = Convert.ToDateTime(dgvEquipmentOrParameter.DataGridView["EndDateTime", e.RowIndex].Value).AddDays(Convert.ToInt32(dgvEquipmentOrParameter.DataGridView["ServicePeriodInDays", e.RowIndex].Value));
                            dgvEquipmentOrParameter.DataGridView["NextActionDate", e.RowIndex].Value = Convert.ToDateTime(dgvEquipmentOrParameter.DataGridView["NextActionDate", e.RowIndex].Value).AddHours(Convert.ToInt32(dgvEquipmentOrParameter.DataGridView["Hour", e.RowIndex].Value));
                            dgvEquipmentOrParameter.DataGridView["NextActionDate", e.RowIndex].Value = Convert.ToDateTime(dgvEquipmentOrParameter.DataGridView["NextActionDate", e.RowIndex].Value).AddMinutes(Convert.ToInt32(dgvEquipmentOrParameter.DataGridView["Minute", e.RowIndex].Value));
                            break;
                        }
                    case "RESETEQUIPMENT":
                        {
                            // Unticking the reset recomputes CurrentReading as cumulative plus
                            // action and clears Selection. Ticking it makes ActionTaken the
                            // reading and selects the row.
                            if (Convert.ToBoolean(dgvEquipmentOrParameter.DataGridView["ResetEquipment", e.RowIndex].Value) == false)
                            {
                                dgvEquipmentOrParameter.DataGridView["CurrentReading", e.RowIndex].Value = Convert.ToDecimal(dgvEquipmentOrParameter.DataGridView["CumulativeReading", e.RowIndex].Value)
                                                                                                                + Convert.ToDecimal(dgvEquipmentOrParameter.DataGridView["ActionTaken", e.RowIndex].Value);

                                dgvEquipmentOrParameter.DataGridView["Selection", e.RowIndex].Value = 0;
                            }
                            else
                            {
                                dgvEquipmentOrParameter.DataGridView["CurrentReading", e.RowIndex].Value = dgvEquipmentOrParameter.DataGridView["ActionTaken", e.RowIndex].Value;
                                dgvEquipmentOrParameter.DataGridView["Selection", e.RowIndex].Value = 1;
                            }
                            break;
                        }
                    case "SELECTION":
                        {
                            // Toggling Selection recomputes CurrentReading as CumulativeReading
                            // plus ActionTaken in every parameter mode, including "D" and reset
                            // rows.
                            dgvEquipmentOrParameter.DataGridView["CurrentReading", e.RowIndex].Value = Convert.ToDecimal(dgvEquipmentOrParameter.DataGridView["CumulativeReading", e.RowIndex].Value)
                                                                                                          + Convert.ToDecimal(dgvEquipmentOrParameter.DataGridView["ActionTaken", e.RowIndex].Value);
                            break;
                        }
                }
                // Method stack End (Method Name: dgvEquipmentOrParameter_DataGridView_CellEndEdit)

            }
            catch (Exception loEx)
            {
                ErrorHandler.LogError(loEx, Assembly.GetExecutingAssembly().GetName().Name, true, new Form[] { this });
            }
        }

        /// <summary>
        /// Method event is called on row enter in dgvEquipmentDetails action taken on the event is to filter the equipment care details of that equipment
        /// </summary>
        /// <param name="sender">the object who raised this event</param>
        /// <param name="e">DataGridViewCellEventArgs parameter which be run on the event of row enter</param>
        private void dgvEquipmentDetails_DataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Filters the care details to the entered equipment. When rbtnOnTodayDue is checked it
            // also keeps only rows whose isOverDue is 0, matching the filter set in
            // rbtnOnTodayDue_CheckedChanged.
            try
            {
                // Method stack Start (Method Name: dgvEquipmentDetails_DataGridView_RowEnter) 

                this.pvdtEquipmentCareDetails.DefaultView.RowFilter = (this.rbtnOnTodayDue.Checked ? "isOverDue = 0 AND " : string.Empty) + "EquipmentMasterId = " + dgvEquipmentDetails.DataGridView["EquipmentMasterId", e.RowIndex].Value.ToString();
                // Method stack End (Method Name: dgvEquipmentDetails_DataGridView_RowEnter)

            }
            catch (Exception loEx)
            {
                ErrorHandler.LogError(loEx, Assembly.GetExecutingAssembly().GetName().Name, true, new Form[] { this });
            }
        }

        /// <summary>
        /// dgvEquipmentOrParameterPending_DataGridView_RowEnter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvEquipmentOrParameterPending_DataGridView_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The grouping radio buttons decide whether the pending grid lists equipment or
                // parameters, and so which key filters pvdtEquipmentOrParameter.
                if (this.rbtnEquipmentWiseParameter.Checked)
                {
                    if (this.CurrentMode == GlobalRepository.FormMode.Information)
                    {
                        // In Information mode the details are fetched lazily. The database is
                        // queried for an equipment only when no row for it is loaded yet, so
                        // returning to a row reuses what was already fetched.
                        bool lbIsfounded = (from o in pvdtEquipmentOrParameter.AsEnumerable()
                                            where o.Field<decimal>("EquipmentMasterId") ==
                                            Convert.ToDecimal(dgvEquipmentOrParameterPending.DataGridView["EquipmentMasterId", e.RowIndex].Value)
                                            select o).Count() > 0;

                        if (!lbIsfounded)
                        {
                            // Load adds the fetched rows to pvdtEquipmentOrParameter using the
                            // pending grid's criteria, the document date and the form id, keyed by
                            // the equipment id.
                            pvdtEquipmentOrParameter.Load(BLLPrevCareAndRec.EquipmentOrParameterDetailsPendingGet(dgvEquipmentOrParameterPending.DataGridView.Criteria, Convert.ToDateTime(this.dtpDocDate.Value), this.FormId, "EquipmentWiseParameter", dgvEquipmentOrParameterPending.DataGridView["EquipmentMasterId", e.RowIndex].Value.ToString()).CreateDataReader());
                        }
                    }
                    // The filter is applied in every mode, so the detail grid shows only the
                    // entered equipment's parameters.
                    this.pvdtEquipmentOrParameter.DefaultView.RowFilter = "EquipmentMasterId = " + dgvEquipmentOrParameterPending.DataGridView["EquipmentMasterId", e.RowIndex].Value;
                }
                else if (this.rbtnParameterWiseEquipment.Checked)
                {
                    if (this.CurrentMode == GlobalRepository.FormMode.Information)
                    {
                        // Same lazy load keyed by ParameterName. String equality is exact, so
                        // names differing only in case count as different.
                        bool lbIsfounded = (from o in pvdtEquipmentOrParameter.AsEnumerable()
                                            where o.Field<string>("ParameterName") ==
                                            dgvEquipmentOrParameterPending.DataGridView["ParameterName", e.RowIndex].Value.ToString()
                                            select o).Count() > 0;

                        if (!lbIsfounded)
                        {
                            pvdtEquipmentOrParameter.Load(BLLPrevCareAndRec.EquipmentOrParameterDetailsPendingGet(dgvEquipmentOrParameterPending.DataGridView.Criteria, Convert.ToDateTime(this.dtpDocDate.Value), this.FormId, "ParameterWiseEquipment", dgvEquipmentOrParameterPending.DataGridView["ParameterName", e.RowIndex].Value.ToString()).CreateDataReader());
                        }
                    }
                    // Single quotes in the name are doubled, so a name such as O'Ring still forms
                    // a valid quoted literal in the RowFilter expression.
                    this.pvdtEquipmentOrParameter.DefaultView.RowFilter = "ParameterName = '" + dgvEquipmentOrParameterPending.DataGridView["ParameterName", e.RowIndex].Value.ToString().Replace("'", "''") + "'";
                }
            }
            catch (Exception loEx)
            {
                ErrorHandler.LogError(loEx, Assembly.GetExecutingAssembly().GetName().Name, true, new Form[] { this });
            }
        }

        private void dgvEquipmentOrParameterPending_Enter(object sender, EventArgs e)
        {
            try
            {
                // Once pending rows exist, the grouping radio buttons and the fetch button are
                // disabled, so the loaded data cannot be regrouped. An empty pending table leaves
                // them enabled.
                if (pvdtEquipmentOrParameterPending.Rows.Count > 0)
                {
                    this.rbtnEquipmentWiseParameter.Enabled = false;
                    this.rbtnParameterWiseEquipment.Enabled = false;
                    this.btnGetDataEquipmentOrParameterWise.Enabled = false;
                }

            }
            catch (Exception loEx)
            {
                ErrorHandler.LogError(loEx, Assembly.GetExecutingAssembly().GetName().Name, true, new Form[] { this });
            }
        }

        private void dgvEquipmentOrParameter_Enter(object sender, EventArgs e)
        {
            try
            {
                // Entering the detail grid applies the same lock as entering the pending grid.
                if (pvdtEquipmentOrParameterPending.Rows.Count > 0)
                {
                    this.rbtnEquipmentWiseParameter.Enabled = false;
                    this.rbtnParameterWiseEquipment.Enabled = false;
                    this.btnGetDataEquipmentOrParameterWise.Enabled = false;
                }

            }
            catch (Exception loEx)
            {
                ErrorHandler.LogError(loEx, Assembly.GetExecutingAssembly().GetName().Name, true, new Form[] { this });
            }
        }

        /// <summary>
        /// Method event is called on checked changed of rbtnOnTodayDue
        /// </summary>
        /// <param name="sender">the object who raised this event</param>
        /// <param name="e">EventArgs parameter which be run on the event of checked changed</param>
        private void rbtnOnTodayDue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Method stack Start (Method Name: rbtnOnTodayDue_CheckedChanged) 

                if (this.rbtnOnTodayDue.Checked)
                {
                    // Keeps only care details whose isOverDue is 0. Unchecking clears the filter
                    // and shows every detail again.
                    this.pvdtEquipmentCareDetails.DefaultView.RowFilter = "isOverDue = 0";
                }
                else
                {
                    this.pvdtEquipmentCareDetails.DefaultView.RowFilter = string.Empty;
                }
                // The equipment table is cleared first. Otherwise Load would add the new list to
                // the rows already there.
                this.pvdtEquipmentCareEquipmentDetails.Clear();
                // ToTable with distinct set to true reduces the currently filtered care details to
                // one row per equipment id, name and code. This rebuilds the equipment list to
                // match the due filter.
                this.pvdtEquipmentCareEquipmentDetails.Load(this.pvdtEquipmentCareDetails.DefaultView.ToTable(true, new String[] { "EquipmentMasterId", "EquipmentName", "EquipmentCode" }).CreateDataReader());
                // Method stack End (Method Name: rbtnOnTodayDue_CheckedChanged)

            }
            catch (Exception loEx)
            {
                ErrorHandler.LogError(loEx, Assembly.GetExecutingAssembly().GetName().Name, true, new Form[] { this });
            }
        }

        /// <summary>
        /// Method event is called on checked changed of rbtnParameterWiseEquipment
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnParameterWiseEquipment_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both radio buttons are tested, so the handler reconfigures the grids for
                // whichever grouping is now checked. The pending grid shows only the column that
                // matches the grouping.
                if (this.rbtnEquipmentWiseParameter.Checked)
                {
                    this.dgvEquipmentOrParameterPending.GridTitleText = "Equipment &Details";
                    this.dgvEquipmentOrParameterPending.DataGridView.Columns["EquipmentName"].Visible = true;
                    this.dgvEquipmentOrParameterPending.DataGridView.Columns["ParameterName"].Visible = false;
                    this.dgvEquipmentOrParameter.GridTitleText = "Equipment Wise Parameter Details";
                }
                else
                if (this.rbtnParameterWiseEquipment.Checked)
                {
                    this.dgvEquipmentOrParameterPending.GridTitleText = "Parameter &Details";
                    this.dgvEquipmentOrParameterPending.DataGridView.Columns["EquipmentName"].Visible = false;
                    this.dgvEquipmentOrParameterPending.DataGridView.Columns["ParameterName"].Visible = true;
                    this.dgvEquipmentOrParameter.GridTitleText = "Parameter Wise Equipment Details";
                }
            }
            catch (Exception)
            {
                // Unlike the other handlers, exceptions here are rethrown to the caller rather
                // than logged.
                throw;
            }
        }

        /// <summary>
        /// Method event is called on Validating of txtServiceEngineer
        /// </summary>
        /// <param name="sender">the object who raised this event</param>
        /// <param name="e">eventargs parameter which be run on the event of validating</param>
        private void txtServiceEngineer_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Method stack Start (Method Name: txtServiceEngineer_Validating) 

                if (txtServiceEngineer.Tag != null)
                {
                    // The Tag holds either an AccountMaster entity, whose id is taken directly, or
                    // a value that Convert.ToDecimal turns into the account id. A null Tag leaves
                    // PartyAccountMasterId unchanged.
                    if (txtServiceEngineer.Tag is AccountMaster)
                    {
                        base.TransactionProperties.PartyAccountMasterId = ((AccountMaster)(txtServiceEngineer.Tag)).AccountMasterId;
                    }
                    else if (txtServiceEngineer.Tag != string.Empty || txtServiceEngineer.Tag == null)
                    {
                        base.TransactionProperties.PartyAccountMasterId = Convert.ToDecimal(txtServiceEngineer.Tag);
                    }
                    
                }
                // Method stack End (Method Name: txtServiceEngineer_Validating)

            }
            catch (Exception loEx)
            {
                ErrorHandler.LogError(loEx, Assembly.GetExecutingAssembly().GetName().Name, true, new Form[] { this });
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the designer's components container is released only on an
            // explicit Dispose, never from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class always gets the call, so its own resources are released whether or
            // not components exists.
            base.Dispose(disposing);
        }

    }
}
