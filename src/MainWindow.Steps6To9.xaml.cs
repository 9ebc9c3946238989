/*
 * Validates the entries on steps 6 through 8 of a tabbed form and prepares the step 9 report when
 * its tab is selected. Each step's help text box also records whether that step is valid: the
 * LostFocus handler resets it to a default sentence, overwrites it with a message when a check
 * fails, and then compares it with the default to decide whether later tabs may take focus. Each
 * step's mouse-over handler reruns the previous step's LostFocus check. Step 9's mouse-over
 * unlocks its tab only when all eight help boxes show their defaults, and selecting tab 9 resets
 * counters, copies and formats inputs into report fields, zeroes result fields and then calls
 * daycheck.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CalroTo
{
    public partial class MainWindow : Window
    {
        #region Step 6

        /// <summary>
        /// Checks nine step 6 amounts and sets whether tabs 7 to 9 can take focus. The checks run
        /// in order and later messages overwrite earlier ones, so the "only for parents/caretakers
        /// listed" message wins when both checks fail. Example: mother is blank and
        /// step6HealthInsuMother is "50", so toNumber gives 50 &gt; 0, the help box gets that
        /// message, and tabs 7, 8 and 9 become unfocusable.
        /// </summary>
        private void step6LostFocus(object sender, RoutedEventArgs e)
        {
            // Resetting first lets a corrected entry clear an earlier error; without it the tabs
            // would stay locked. This sentence must match the string compared below and in
            // step9MouseOver exactly.
            HelpWindow6.Text = "Text will appear here to assist you";

            // Assure 6 amounts are numerics
            if ((!validateNumeric(step6HealthInsuMother.Text)) || (!validateNumeric(step6HealthInsuFather.Text)) || (!validateNumeric(step6HealthInsuCareTaker.Text)) || (!validateNumeric(step6WorkRelatedCareMother.Text)) || (!validateNumeric(step6WorkRelatedCareFather.Text)) || (!validateNumeric(step6WorkRelatedCareCareTaker.Text)) || (!validateNumeric(step6RecurUnInsurMother.Text)) || (!validateNumeric(step6RecurUnInsurFather.Text)) || (!validateNumeric(step6RecurUnInsurCareTaker.Text)))
                HelpWindow6.Text = "All health insurance, medical expense, and childcare amounts must be numeric values...also, no commas please...";

            // Assure the insurance and medical costs/childcare responsibility are specified for parent/caretakers specified,
            // but not for people NOT specified earlier
            if ((((mother.Text == "") && ((toNumber(step6HealthInsuMother.Text) > 0) || (toNumber(step6RecurUnInsurMother.Text) > 0) || (toNumber(step6WorkRelatedCareMother.Text) > 0))) || ((father.Text == "") && ((toNumber(step6HealthInsuFather.Text) > 0) || (toNumber(step6RecurUnInsurFather.Text) > 0) || (toNumber(step6WorkRelatedCareFather.Text) > 0))) || ((nonParentCareTaker.Text == "") && ((toNumber(step6HealthInsuCareTaker.Text) > 0) || (toNumber(step6RecurUnInsurCareTaker.Text) > 0) || (toNumber(step6WorkRelatedCareCareTaker.Text) > 0)))))
                HelpWindow6.Text = "Please only enter expense amounts for parents/caretakers listed in Step 1...";

            // The default sentence means no check failed. Focusable false keeps tabs 7 to 9 from
            // taking focus until step 6 passes again.
            if (HelpWindow6.Text == "Text will appear here to assist you")
            {
                Tab7.Focusable = true;
                Tab8.Focusable = true;
                Tab9.Focusable = true;
            }
            else
            {
                Tab7.Focusable = false;
                Tab8.Focusable = false;
                Tab9.Focusable = false;
            }

        }

        /// <summary>
        /// Reruns step 5's LostFocus check when the pointer enters step 6, passing this window as
        /// sender and null event args.
        /// </summary>
        private void step6MouseOver(object sender, System.Windows.Input.MouseEventArgs e)
        {
            step5LostFocus(this, null);
        }

        #endregion

        #region Step 7

        /// <summary>
        /// Each of these handlers only writes fixed help text into HelpWindow7. That replaces the
        /// default sentence, so step9MouseOver keeps tab 9 unfocusable until step7LostFocus resets
        /// the box.
        /// </summary>
        private void step7CurrentSupportAmtContent(object sender, RoutedEventArgs e) { HelpWindow7.Text = "The monthly amount of the current child support order in the case under consideration, excluding arrearage payments."; }
        private void step7LowIncomeProvContent(object sender, RoutedEventArgs e) { HelpWindow7.Text = "Low-income provider is a person who is not willfully and voluntarily unemployed or underemployed when working at his/her full capacity according to his/her education and experience and has an adjusted gross income at or below the federal poverty level for a single adult.  As of the effective date of the rules, the federal poverty level for a single adult is nine thousand three hundred ten dollars ($10,400) annual gross income, which shall remain in effect until updated by the Department."; }
        private void step7FlatPercentContent(object sender, RoutedEventArgs e) { HelpWindow7.Text = "A child support order which was entered under guidelines which require a certain percentage of the obligor's income to be paid as child support. In Tennessee, this would include any order entered prior to January 18, 2005."; }

        /// <summary>
        /// Checks both current support amounts, which share one message, and controls only tabs 8
        /// and 9. Tab 7 is governed by step 6.
        /// </summary>
        private void step7LostFocus(object sender, RoutedEventArgs e)
        {
            HelpWindow7.Text = "Text will appear here to assist you";

            // Assure current child support order is numeric
            if (!validateNumeric(step7CurrChildSuppMother.Text)) HelpWindow7.Text = "The current order amount must be numeric values...also, no commas please...";
            // The father's check runs even when the mother's has already failed. The message is
            // the same either way.
            if (!validateNumeric(step7CurrChildSuppFather.Text)) HelpWindow7.Text = "The current order amount must be numeric values...also, no commas please...";

            // The same default-string test as step 6: any failure locks tabs 8 and 9.
            if (HelpWindow7.Text == "Text will appear here to assist you")
            {
                Tab8.Focusable = true;
                Tab9.Focusable = true;
            }
            else
            {
                Tab8.Focusable = false;
                Tab9.Focusable = false;
            }
        }

        /// <summary>
        /// Reruns step 6's check when the pointer enters step 7, so a step 6 error shows and tabs 7
        /// to 9 lock again before step 7 is used.
        /// </summary>
        private void step7MouseOver(object sender, System.Windows.Input.MouseEventArgs e)
        {
            step6LostFocus(this, null);
        }

        #endregion

        #region Step 8

        // Show contents for deviations
        private void step8DeviationContent(object sender, RoutedEventArgs e) { HelpWindow8.Text = "Possible deviations (expressed as a monthly amount) include extraordinary educational expenses, special expenses (including, but not limited to, summer camp, music or art lessons, travel, school-sponsored extra-curricular activities, such as band, clubs, and athletics, and other activities intended to enhance the athletic, social or cultural development of a child), time-related travel expenses, extreme economic hardship, rebuttal of statutory threshold, and deviations for low-income persons."; }

        /// <summary>
        /// Checks the deviation amounts and their description. Unlike steps 6 and 7, it changes no
        /// tab's focusability. Its result is read only through HelpWindow8 in step9MouseOver.
        /// </summary>
        private void step8LostFocus(object sender, RoutedEventArgs e)
        {
            HelpWindow8.Text = "Text will appear here to assist you";

            // Check deviation amounts for number format
            if (!validateNumeric(step8DeviationAmtMother.Text)) HelpWindow8.Text = "Recurring medical expenses and/or deviation amounts must be numeric values...also, no commas please...";
            // Both number checks come before the description rule, so a missing description
            // message overwrites a number-format message.
            if (!validateNumeric(step8DeviationAmtFather.Text)) HelpWindow8.Text = "Recurring medical expenses and/or deviation amounts must be numeric values...also, no commas please...";
            // Assure description is listed if deviation is greater than $0
            if ((toNumber(step8DeviationAmtMother.Text) != 0) || (toNumber(step8DeviationAmtFather.Text) != 0))
            {
                // A description is required when either deviation is nonzero, negative amounts
                // included. Example: mother's amount "25", father's "0" and an empty description
                // give the explanation message. Both amounts "0" need no description.
                if (step8Decription.Text == "") HelpWindow8.Text = "Please provide a brief explanation of the deviation(s)...";
            }
        }

        /// <summary>
        /// Reruns step 7's check when the pointer enters step 8.
        /// </summary>
        private void step8MouseOver(object sender, System.Windows.Input.MouseEventArgs e)
        {
            step7LostFocus(this, null);
        }

        #endregion

        #region Step 9

        /// <summary>
        /// Unlocks tab 9 only when every help box from 1 to 8 still holds its default sentence. The
        /// comparison is case-insensitive and ignores surrounding spaces. HelpWindow1's default is
        /// a different sentence from the others. Example: if HelpWindow8 reads "Please provide a
        /// brief explanation of the deviation(s)...", tab 9 stays unfocusable.
        /// </summary>
        private void step9MouseOver(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if ((HelpWindow1.Text.ToUpper().Trim() != "Click any underlined phrase for help with a particular item".ToUpper().Trim()) || (HelpWindow2.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim()) || (HelpWindow3.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim()) || (HelpWindow4.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim()) || (HelpWindow5.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim()) || (HelpWindow6.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim()) || (HelpWindow7.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim()) || (HelpWindow8.Text.ToUpper().Trim() != "Text will appear here to assist you".ToUpper().Trim()))
            {
                Tab9.Focusable = false;
            }
            else
            {
                Tab9.Focusable = true;
            }
        }

        /// <summary>
        /// Runs only when tab 9 is among the newly selected items, so leaving tab 9 or switching
        /// between other tabs does nothing. Counters and share values are zeroed on every entry to
        /// tab 9, before daycheck runs.
        /// </summary>
        private void tabScreens_SelectionChanged(System.Object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Contains(Tab9))
            {
                // Reset the display numbers
                holdit = 0;
                rowval = 0;
                tempval = 0;
                findval = 0;
                creditparent = "";
                credittype = "";
                creditchildren = 0;
                shareA = 0;
                shareB = 0;
                totalchild = 0;
                momchild = 0;
                dadchild = 0;
                momequal = 0;
                dadequal = 0;
                momdays = 0;
                daddays = 0;

                //Report 5
                step9Mtmother.Text = this.mother.Text;
                // Names and case identifiers are copied into the header of both reports so each
                // shows the same parties.
                step9Mtfather.Text = this.father.Text;
                step9MtcareTaker.Text = this.nonParentCareTaker.Text;
                // tcsesCaseNum, docketNum and courtName feed the case ID, docket and court fields
                // of the first report.
                step9MtCaseID.Text = this.tcsesCaseNum.Text;
                step9MtDocket.Text = this.docketNum.Text;
                step9MtCourt.Text = this.courtName.Text;

                //Report 6
                step9Mcmother.Text = this.mother.Text;
                step9Mcfather.Text = this.father.Text;
                step9MccareTaker.Text = this.nonParentCareTaker.Text;
                step9McCaseID.Text = this.tcsesCaseNum.Text;
                step9McDocket.Text = this.docketNum.Text;
                step9McCourt.Text = this.courtName.Text;

                // Ten rows are copied from step 2 as five parallel columns, Ch, D, M, F and Ct,
                // each with an index from 1 to 10. Row n of each column lines up with row n of the
                // others.
                step9Mtch1.Text = this.step2Ch1.Text;
                step9Mtch2.Text = this.step2Ch2.Text;
                step9Mtch3.Text = this.step2Ch3.Text;
                step9Mtch4.Text = this.step2Ch4.Text;
                step9Mtch5.Text = this.step2Ch5.Text;
                step9Mtch6.Text = this.step2Ch6.Text;
                step9Mtch7.Text = this.step2Ch7.Text;
                step9Mtch8.Text = this.step2Ch8.Text;
                step9Mtch9.Text = this.step2Ch9.Text;
                step9Mtch10.Text = this.step2Ch10.Text;
                step9Mtdb1.Text = this.step2D1.Text;
                step9Mtdb2.Text = this.step2D2.Text;
                step9Mtdb3.Text = this.step2D3.Text;
                step9Mtdb4.Text = this.step2D4.Text;
                step9Mtdb5.Text = this.step2D5.Text;
                step9Mtdb6.Text = this.step2D6.Text;
                step9Mtdb7.Text = this.step2D7.Text;
                step9Mtdb8.Text = this.step2D8.Text;
                step9Mtdb9.Text = this.step2D9.Text;
                step9Mtdb10.Text = this.step2D10.Text;
                step9Mtdm1.Text = this.step2M1.Text;
                step9Mtdm2.Text = this.step2M2.Text;
                step9Mtdm3.Text = this.step2M3.Text;
                step9Mtdm4.Text = this.step2M4.Text;
                step9Mtdm5.Text = this.step2M5.Text;
                step9Mtdm6.Text = this.step2M6.Text;
                step9Mtdm7.Text = this.step2M7.Text;
                step9Mtdm8.Text = this.step2M8.Text;
                step9Mtdm9.Text = this.step2M9.Text;
                step9Mtdm10.Text = this.step2M10.Text;
                step9Mtdf1.Text = this.step2F1.Text;
                step9Mtdf2.Text = this.step2F2.Text;
                step9Mtdf3.Text = this.step2F3.Text;
                step9Mtdf4.Text = this.step2F4.Text;
                step9Mtdf5.Text = this.step2F5.Text;
                step9Mtdf6.Text = this.step2F6.Text;
                step9Mtdf7.Text = this.step2F7.Text;
                step9Mtdf8.Text = this.step2F8.Text;
                step9Mtdf9.Text = this.step2F9.Text;
                step9Mtdf10.Text = this.step2F10.Text;
                step9Mtdct1.Text = this.step2Ct1.Text;
                step9Mtdct2.Text = this.step2Ct2.Text;
                step9Mtdct3.Text = this.step2Ct3.Text;
                step9Mtdct4.Text = this.step2Ct4.Text;
                step9Mtdct5.Text = this.step2Ct5.Text;
                step9Mtdct6.Text = this.step2Ct6.Text;
                step9Mtdct7.Text = this.step2Ct7.Text;
                step9Mtdct8.Text = this.step2Ct8.Text;
                step9Mtdct9.Text = this.step2Ct9.Text;
                step9Mtdct10.Text = this.step2Ct10.Text;
                // Convert.ToDecimal throws a FormatException on text it cannot parse, including an
                // empty string, so an income field must hold a number before tab 9 opens.
                // Math.Round on a decimal rounds halves to even by default: "1234.567" gives
                // "1234.57", "2.345" gives "2.34" and "50" gives "50.00".
                step9MtMotherIncome.Text = Math.Round(Convert.ToDecimal(motherIncome.Text), 2).ToString("0.00");
                step9MtFatherIncome.Text = Math.Round(Convert.ToDecimal(fatherIncome.Text), 2).ToString("0.00");
                step9MtMotherTax.Text = Math.Round(Convert.ToDecimal(motherSelfTax.Text), 2).ToString("0.00");
                step9MtFatherTax.Text = Math.Round(Convert.ToDecimal(fatherSelfTax.Text), 2).ToString("0.00");
                step9MtMotherBenefit.Text = Math.Round(Convert.ToDecimal(motherFederalBenefit.Text), 2).ToString("0.00");
                step9MtFatherBenefit.Text = Math.Round(Convert.ToDecimal(fatherFederalBenefit.Text), 2).ToString("0.00");
                // Subtotal is income minus self-employment tax plus federal benefit, each rounded
                // before combining. Example: 3000 - 100.10 + 50.25 gives "2950.15".
                step9MtMotherSubtotal.Text = (Math.Round(Convert.ToDecimal(motherIncome.Text), 2) - Math.Round(Convert.ToDecimal(motherSelfTax.Text), 2)
                                            + Math.Round(Convert.ToDecimal(motherFederalBenefit.Text), 2)).ToString("0.00");
                step9MtFatherSubtotal.Text = (Math.Round(Convert.ToDecimal(fatherIncome.Text), 2) - Math.Round(Convert.ToDecimal(fatherSelfTax.Text), 2)
                                            + Math.Round(Convert.ToDecimal(fatherFederalBenefit.Text), 2)).ToString("0.00");
                // The nine step 6 amounts go through the same parse, round and format path, so any
                // of them left unparseable throws here even if step 6's check has let it through.
                step9MthiMother.Text = Math.Round(Convert.ToDecimal(step6HealthInsuMother.Text), 2).ToString("0.00");
                step9MthiFather.Text = Math.Round(Convert.ToDecimal(step6HealthInsuFather.Text), 2).ToString("0.00");
                step9MthiCaretaker.Text = Math.Round(Convert.ToDecimal(step6HealthInsuCareTaker.Text), 2).ToString("0.00");
                step9MtrmeMother.Text = Math.Round(Convert.ToDecimal(step6RecurUnInsurMother.Text), 2).ToString("0.00");
                step9MtrmeFather.Text = Math.Round(Convert.ToDecimal(step6RecurUnInsurFather.Text), 2).ToString("0.00");
                step9MtrmeCaretaker.Text = Math.Round(Convert.ToDecimal(step6RecurUnInsurCareTaker.Text), 2).ToString("0.00");
                step9MtccMother.Text = Math.Round(Convert.ToDecimal(step6WorkRelatedCareMother.Text), 2).ToString("0.00");
                step9MtccFather.Text = Math.Round(Convert.ToDecimal(step6WorkRelatedCareFather.Text), 2).ToString("0.00");
                step9MtccCaretaker.Text = Math.Round(Convert.ToDecimal(step6WorkRelatedCareCareTaker.Text), 2).ToString("0.00");
                // Current order amounts come from step 7 and are formatted like the incomes.
                step9MtModMother.Text = Math.Round(Convert.ToDecimal(step7CurrChildSuppMother.Text), 2).ToString("0.00");
                step9MtModFather.Text = Math.Round(Convert.ToDecimal(step7CurrChildSuppFather.Text), 2).ToString("0.00");
                // The low-income and flat-percent entries and the deviation description are copied
                // as text without formatting.
                step9MtLowIncome.Text = step7LowIncomeProvider.Text;
                step9MtOrderFlat.Text = step7FlatPercentOrder.Text;
                step9MtDevText.Text = step8Decription.Text;
                // Deviation amounts are rounded and formatted like every other monetary field, so
                // negative values keep their sign, as in "-25.00".
                step9MtDevMother.Text = Math.Round(Convert.ToDecimal(step8DeviationAmtMother.Text), 2).ToString("0.00");
                step9MtDevFather.Text = Math.Round(Convert.ToDecimal(step8DeviationAmtFather.Text), 2).ToString("0.00");

                // Step 8
                step9MtbcsoMother.Text = "0.00";
                // Result fields are set to "0.00" and warnings to empty on every visit, so nothing
                // from a previous visit remains in them when daycheck is called.
                step9MtbcsoFather.Text = "0.00";
                step9MtbcsoCaretaker.Text = "0.00";
                step9MtsbcsoMother.Text = "0.00";
                step9MtsbcsoFather.Text = "0.00";
                step9MtSigvarMother.Text = "0.00";
                step9MtActvarMother.Text = "0.00";
                step9MtSigvarFather.Text = "0.00";
                step9MtActvarFather.Text = "0.00";
                step9MtWarn1.Text = "";
                step9MtWarn2.Text = "";
                step9MtWarn3.Text = "";
                step9MtWarn4.Text = "";

                // Step 9
                step9MtAddexpMother.Text = "0.00";
                // Additional expense and obligation fields for both parents are reset the same
                // way.
                step9MtAddexpFather.Text = "0.00";
                step9MtAsoMother.Text = "0.00";
                step9MtAsoFather.Text = "0.00";
                step9MtPcsoMother.Text = "0.00";
                step9MtPcsoFather.Text = "0.00";
                step9MtFcsoMother.Text = "0.00";
                step9MtFcsoFather.Text = "0.00";
                step9MtFinalcsoMother.Text = "0.00";
                step9MtFinalcsoFather.Text = "0.00";

                // The in-home and not-in-home qualified-child fields start empty, not "0.00".
                step9McInHomeQualChildMother.Text = "";
                step9McInHomeQualChildFather.Text = "";
                step9McNotInHomeQualChildMother.Text = "";
                step9McNotInHomeQualChildFather.Text = "";

                // daycheck runs last, after every reset and copy above, so any of these fields or
                // counters it reads already hold this visit's values.
                daycheck();
            }
        }
        #endregion

    }
}
