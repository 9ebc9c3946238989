/*
 * Computes a chain of worksheet figures held in the window's text boxes, with each method ending
 * by calling the next: ptacalc, findbcso, stansplit, totalbottom, splitadj, domod and finally
 * padlower. Values pass mostly as decimal text parsed with Convert.ToDecimal, and partly through
 * shared fields such as tempval, rowval, holdit, findval, shareA, shareB and totalchild. ptacalc
 * turns income inputs into percent shares, and findbcso reads a base amount from the Schedule()
 * table by income and child count. stansplit and totalbottom split amounts and expense totals by
 * share and by days, splitadj nets and caps the results, and domod applies the Mod, deviation and
 * benefit figures. Starting mid-chain reads whatever earlier runs left behind.
 */
using System;
using System.Data;
using System.Windows;

namespace CalroTo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Reads each parent's subtotal and two credits, writes adjusted incomes, their sum and
        /// whole-number percent shares, then hands off to findbcso. Every text box read here must
        /// hold decimal text, since Convert.ToDecimal throws a FormatException on empty or
        /// non-numeric strings.
        /// </summary>
        private void ptacalc() {
            // The adjusted figure is the subtotal minus the in-home credit minus the not-in-home
            // credit, e.g. 3000 − 200 − 100 = 2700. The mother's line below uses the same formula.
            step9MtAgiFather.Text = decimal.Subtract(
                                    (decimal.Subtract(
                                    Convert.ToDecimal(step9MtFatherSubtotal.Text),
                                    Convert.ToDecimal(step9MtInHomeCreditFather.Text))),
                                    Convert.ToDecimal(step9MtNotInHomeCreditFather.Text)).ToString();
            step9MtAgiMother.Text = decimal.Subtract(
                                    (decimal.Subtract(
                                    Convert.ToDecimal(step9MtMotherSubtotal.Text),
                                    Convert.ToDecimal(step9MtInHomeCreditMother.Text))),
                                    Convert.ToDecimal(step9MtNotInHomeCreditMother.Text)).ToString();
            // Math.Round to two places uses the default to-even midpoint rule here, unlike the
            // away-from-zero rounding used for the percentages.
            step9MtAgiMother.Text = Math.Round(Convert.ToDecimal(step9MtAgiMother.Text), 2).ToString();
            step9MtAgiFather.Text = Math.Round(Convert.ToDecimal(step9MtAgiFather.Text), 2).ToString();
            // Negative or zero results are shown as 0.00, so the combined total and the shares
            // never include a negative income.
            if (Convert.ToDecimal(step9MtAgiMother.Text) <= 0) {
                step9MtAgiMother.Text = "0.00";
            }

            if (Convert.ToDecimal(step9MtAgiFather.Text) <= 0) {
                step9MtAgiFather.Text = "0.00";
            }
            step9MtCombGrossIncome.Text = decimal.Add(
                Convert.ToDecimal(step9MtAgiMother.Text),
                Convert.ToDecimal(step9MtAgiFather.Text)).ToString();

            // A zero combined income would make the share formula divide by zero, so that case
            // goes to the even 50/50 split in the else branch.
            if (Convert.ToDecimal(step9MtCombGrossIncome.Text) > 0)  {
                // Each share is income ÷ combined × 100. It stays unrounded in the text box until
                // the whole-number rounding below.
                step9PercentShareIncMother.Text = decimal.Multiply(decimal.Divide(
                                                                    Convert.ToDecimal(step9MtAgiMother.Text),
                                                                    Convert.ToDecimal(step9MtCombGrossIncome.Text)),
                                                                    100).ToString();
                step9PercentShareIncFather.Text = decimal.Multiply(decimal.Divide(
                                                                    Convert.ToDecimal(step9MtAgiFather.Text),
                                                                    Convert.ToDecimal(step9MtCombGrossIncome.Text)),
                                                                    100).ToString();
                // Whole-number rounding with midpoints going away from zero can push the pair over
                // 100: 50.5 and 49.5 become 51 and 50, for a total of 101.
                step9PercentShareIncMother.Text = Math.Round(
                    Convert.ToDecimal(step9PercentShareIncMother.Text), 0, MidpointRounding.AwayFromZero).ToString();
                step9PercentShareIncFather.Text = Math.Round(
                    Convert.ToDecimal(step9PercentShareIncFather.Text), 0, MidpointRounding.AwayFromZero).ToString();
                tempval = decimal.Add(
                    Convert.ToDecimal(step9PercentShareIncMother.Text),
                    Convert.ToDecimal(step9PercentShareIncFather.Text));

                // On overflow the unrounded shares are recomputed, then the larger one is rounded
                // up and the smaller one down, so 50.5/49.5 becomes 51/49.
                if (tempval > 100) {
                    step9PercentShareIncMother.Text = decimal.Multiply(decimal.Divide(
                                                                    Convert.ToDecimal(step9MtAgiMother.Text),
                                                                    Convert.ToDecimal(step9MtCombGrossIncome.Text)),
                                                                    100).ToString();
                    step9PercentShareIncFather.Text = decimal.Multiply(decimal.Divide(
                                                                    Convert.ToDecimal(step9MtAgiFather.Text),
                                                                    Convert.ToDecimal(step9MtCombGrossIncome.Text)),
                                                                    100).ToString();

                    if (Convert.ToDecimal(step9PercentShareIncMother.Text) <
                        Convert.ToDecimal(step9PercentShareIncFather.Text)) {
                        step9PercentShareIncMother.Text = decimal.Floor(decimal.Multiply(decimal.Divide(
                                                                    Convert.ToDecimal(step9MtAgiMother.Text),
                                                                    Convert.ToDecimal(step9MtCombGrossIncome.Text)),
                                                                    100)).ToString();
                        step9PercentShareIncFather.Text = decimal.Ceiling(decimal.Multiply(decimal.Divide(
                                                                    Convert.ToDecimal(step9MtAgiFather.Text),
                                                                    Convert.ToDecimal(step9MtCombGrossIncome.Text)),
                                                                    100)).ToString();
                    }
                    if (Convert.ToDecimal(step9PercentShareIncMother.Text) >
                        Convert.ToDecimal(step9PercentShareIncFather.Text)) {
                        step9PercentShareIncMother.Text = decimal.Ceiling(decimal.Multiply(decimal.Divide(
                                                                    Convert.ToDecimal(step9MtAgiMother.Text),
                                                                    Convert.ToDecimal(step9MtCombGrossIncome.Text)),
                                                                    100)).ToString();
                        step9PercentShareIncFather.Text = decimal.Floor(decimal.Multiply(decimal.Divide(
                                                                    Convert.ToDecimal(step9MtAgiFather.Text),
                                                                    Convert.ToDecimal(step9MtCombGrossIncome.Text)),
                                                                    100)).ToString();
                    }
                }
                // A last check removes any excess that is still left, for instance when decimal
                // division leaves the unrounded shares not summing exactly to 100. One point comes
                // off the smaller share, or off the mother's share when the two are equal.
                tempval = decimal.Add(
                    Convert.ToDecimal(step9PercentShareIncMother.Text),
                    Convert.ToDecimal(step9PercentShareIncFather.Text));
                if (tempval > 100) {
                    if (Convert.ToDecimal(step9PercentShareIncMother.Text) >
                        Convert.ToDecimal(step9PercentShareIncFather.Text)) {
                        step9PercentShareIncFather.Text = decimal.Subtract(
                            Convert.ToDecimal(step9PercentShareIncFather.Text), 1).ToString();
                    }
                    else {
                        step9PercentShareIncMother.Text = decimal.Subtract(
                            Convert.ToDecimal(step9PercentShareIncMother.Text), 1).ToString();
                    }
                }
            }
            else {
                // With no income on either side, both shares default to 50.
                step9PercentShareIncMother.Text = "50";
                step9PercentShareIncFather.Text = "50";
            }
            findbcso();
        }

        /// <summary>
        /// Looks up a base amount in the table from Schedule(), using combined income to choose the
        /// row and a child count as the column index. The amount is written to each marked party's
        /// box. The method relies on momchild, dadchild and totalchild and reuses the shared fields
        /// rowval, tempval, holdit and findval.
        /// </summary>
        private void findbcso() {
            DataTable schedule = Schedule();
            int ctm = momchild;
            int ctf = dadchild;
            // Counts are capped at 5, so the column index used for the lookups never exceeds 5.
            if (ctm > 5) {
                ctm = 5;
            }
            if (ctf > 5) {
                ctf = 5;
            }
            // Below a combined income of 150 no lookup happens, and the base-amount boxes keep
            // whatever they held; stansplit still reads them.
            if (Convert.ToDecimal(step9MtCombGrossIncome.Text) >= 150) {
                int newct = 0;
                holdit = 0;
                int ctmxx = ctm;
                int ctfxx = ctf;
                // With no caretaker named, the column is the sum of both parents' capped counts;
                // otherwise totalchild is used as it stands. Either way the result is capped at 5.
                if (nonParentCareTaker.Text == "") {
                    newct = ctm + ctf;
                }
                else {
                    newct = totalchild;
                }

                if (newct > 5) {
                    newct = 5;
                }

                // Without the split marker, one lookup serves every marked party. With it, each
                // parent gets an amount taken from the column for the other parent's count.
                if (step9MtMotherSplit.Text != "X") {
                    rowval = 0;
                    holdit = 0;
                    tempval = 0;
                    findval = Convert.ToDecimal(step9MtCombGrossIncome.Text);
                    // Linear scan of column 0. Because rowval is incremented after each read,
                    // stepping back one lands on the first row whose key is at least the income,
                    // or on the row keyed 28250 if that comes first. E.g. with keys 150, 175, 200
                    // and income 160, the loop reads 150 then 175, stops with rowval 2 and backs
                    // up to row 1 (key 175).
                    while (tempval != 28250 && (tempval < findval)) {
                        tempval = Convert.ToDecimal(schedule.Rows[rowval][0]);
                        rowval = rowval + 1;
                    }//while loop
                    rowval = rowval - 1;
                    holdit = Convert.ToDecimal(schedule.Rows[rowval][newct]);
                    // The same looked-up amount goes to every party whose Prp field holds X.
                    if (step9MtMotherPrp.Text == "X") {
                        step9MtbcsoMother.Text = holdit.ToString();
                        step9MtbcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtbcsoMother.Text), 2).ToString();
                    }
                    if (step9MtFatherPrp.Text == "X") {
                        step9MtbcsoFather.Text = holdit.ToString();
                        step9MtbcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtbcsoFather.Text), 2).ToString();
                    }

                    if (step9MtCareTakerPrp.Text == "X") {
                        step9MtbcsoCaretaker.Text = holdit.ToString();
                        step9MtbcsoCaretaker.Text = Convert.ToDecimal(step9MtbcsoCaretaker.Text).ToString("0.00");
                    }
                    // Above 28250 the table value is replaced by highincome's result for the same
                    // count and income.
                    if (Convert.ToDecimal(step9MtCombGrossIncome.Text) > 28250) {
                        if (step9MtMotherPrp.Text == "X") {
                            step9MtbcsoMother.Text = highincome(newct, findval).ToString();
                        }

                        if (step9MtFatherPrp.Text == "X") {
                            step9MtbcsoFather.Text = highincome(newct, findval).ToString();
                        }

                        if (step9MtCareTakerPrp.Text == "X") {
                            step9MtbcsoCaretaker.Text = highincome(newct, findval).ToString();
                        }
                    }
                }//if
                else
                {
                    if (ctmxx > 5) {
                        ctmxx = 5;
                    }

                    if (ctfxx > 5) {
                        ctfxx = 5;
                    }

                    // In the split case, the father's amount comes from the column for the
                    // mother's count (ctmxx), and the mother's amount below comes from the column
                    // for the father's count. The scan restarts from row 0 each time.
                    rowval = 0;
                    tempval = 0;
                    holdit = 0;
                    findval = Convert.ToDecimal(step9MtCombGrossIncome.Text);
                    while (tempval != 28250 && (tempval < findval)) {
                        tempval = Convert.ToDecimal(schedule.Rows[rowval][0]);
                        rowval = rowval + 1;
                    }//while loop
                    rowval = rowval - 1;
                    holdit = Convert.ToDecimal(schedule.Rows[rowval][ctmxx]);
                    step9MtbcsoFather.Text = holdit.ToString();
                    if (Convert.ToDecimal(step9MtCombGrossIncome.Text) > 28250) {
                        step9MtbcsoFather.Text = highincome(ctmxx, findval).ToString();
                    }

                    rowval = 0;
                    tempval = 0;
                    holdit = 0;
                    findval = Convert.ToDecimal(step9MtCombGrossIncome.Text);
                    while (tempval != 28250 && (tempval < findval)) {
                        tempval = Convert.ToDecimal(schedule.Rows[rowval][0]);
                        rowval = rowval + 1;
                    }//while loop
                    rowval = rowval - 1;
                    holdit = Convert.ToDecimal(schedule.Rows[rowval][ctfxx]);
                    step9MtbcsoMother.Text = holdit.ToString();
                    if (Convert.ToDecimal(step9MtCombGrossIncome.Text) > 28250) {
                        step9MtbcsoMother.Text = highincome(ctfxx, findval).ToString();
                    }
                }
            }
            // stansplit runs whether or not a lookup happened above.
            stansplit();
        }//findbcso 

        /// <summary>
        /// Turns the base amounts into shares by the other parent's percent, adds a day-based
        /// adjustment for each side and writes the adjusted amounts. shareA (mother side) and
        /// shareB (father side) are fields that are not reset here. A branch that does not assign
        /// one leaves the value from an earlier run, and domod reads them later.
        /// </summary>
        private void stansplit() {
            // All three base-amount boxes must hold decimal text, even when findbcso did not set
            // them in this run.
            decimal bcsomotherx = Convert.ToDecimal(step9MtbcsoMother.Text);
            decimal bcsofatherx = Convert.ToDecimal(step9MtbcsoFather.Text);
            decimal bcsocaretakerx = Convert.ToDecimal(step9MtbcsoCaretaker.Text);
            step9MtbcsoMother.Text = Math.Round(bcsomotherx, 2).ToString();
            step9MtbcsoFather.Text = Math.Round(bcsofatherx, 2).ToString();
            step9MtbcsoCaretaker.Text = Math.Round(bcsocaretakerx, 2).ToString();
            step9MtPtaMother.Text = "0.00";
            step9MtPtaFather.Text = "0.00";
            decimal scmotherx = Convert.ToDecimal(step9PercentShareIncMother.Text);
            decimal scfatherx = Convert.ToDecimal(step9PercentShareIncFather.Text);
            // Each share is an amount times a percent over 100: with the mother marked, 1000 × 40
            // / 100 = 400 goes to shareB. The unrounded amounts read above are used, not the text
            // that was just rounded.
            if (step9MtMotherPrp.Text == "X") {
                shareB = decimal.Divide(decimal.Multiply(bcsomotherx, scfatherx), 100);
                step9MtsbcsoFather.Text = Math.Round(shareB, 2).ToString();
            }

            if (step9MtFatherPrp.Text == "X") {
                shareA = decimal.Divide(decimal.Multiply(bcsofatherx, scmotherx), 100);
                step9MtsbcsoMother.Text = Math.Round(shareA, 2).ToString();
            }

            // With a caretaker marked, each parent whose name field is filled gets a share of the
            // caretaker's amount at that parent's own percent.
            if (step9MtCareTakerPrp.Text == "X")  {
                if (mother.Text != "") {
                    shareA = decimal.Divide(decimal.Multiply(bcsocaretakerx, scmotherx), 100);
                    step9MtsbcsoMother.Text = Math.Round(shareA, 2).ToString();
                }
                if (father.Text != "") {
                    shareB = decimal.Divide(decimal.Multiply(bcsocaretakerx, scfatherx), 100);
                    step9MtsbcsoFather.Text = Math.Round(shareB, 2).ToString();
                }
            }

            // When the split marker is set, both cross shares are computed, each parent's percent
            // applied to the other parent's amount.
            if (step9MtMotherSplit.Text == "X") {
                shareA = decimal.Divide(decimal.Multiply(bcsofatherx, scmotherx), 100);
                step9MtsbcsoMother.Text = Math.Round(shareA, 2).ToString();
                shareB = decimal.Divide(decimal.Multiply(bcsomotherx, scfatherx), 100);
                step9MtsbcsoFather.Text = Math.Round(shareB, 2).ToString();
            }
            decimal bcso1x = 0;
            decimal bcso2x = 0;
            decimal other1x = 0;
            decimal other2x = 0;
            // Amounts are re-read after rounding. The mother-side pair (bcso1x, other1x) takes the
            // father's amount and shareA, and the father-side pair takes the mother's amount and
            // shareB. A positive caretaker amount overrides the side of each named parent.
            bcsomotherx = Convert.ToDecimal(step9MtbcsoMother.Text);
            bcsofatherx = Convert.ToDecimal(step9MtbcsoFather.Text);
            bcsocaretakerx = Convert.ToDecimal(step9MtbcsoCaretaker.Text);
            if (bcsomotherx > 0) {
                bcso2x = bcsomotherx;
                other2x = shareB;
            }
            if (bcsofatherx > 0) {
                bcso1x = bcsofatherx;
                other1x = shareA;
            }

            if (bcsocaretakerx > 0) {
                if (mother.Text != "")
                {
                    bcso1x = bcsocaretakerx;
                    other1x = shareA;
                }
                if (father.Text != "")
                {
                    bcso2x = bcsocaretakerx;
                    other2x = shareB;
                }
            }

            //PTA ARN calculation
            decimal momavgdaysx = 0;
            decimal dadavgdaysx = 0;
            // Average days are rounded to whole numbers with the default to-even rule, which would
            // turn 182.5 into 182. The checks below keep the exact text 182.5 unrounded, though
            // other spellings such as 182.50 still round.
            if (!string.IsNullOrEmpty(step9MtMotherAvgDays.Text)) {
                momavgdaysx = Math.Round(Convert.ToDecimal(step9MtMotherAvgDays.Text));
            }
            if (!string.IsNullOrEmpty(step9MtFatherAvgDays.Text)) {
                dadavgdaysx = Math.Round(Convert.ToDecimal(step9MtFatherAvgDays.Text));
            }
            if (step9MtMotherAvgDays.Text == "182.5") {
                momavgdaysx = Convert.ToDecimal(step9MtMotherAvgDays.Text);
            }
            if (step9MtFatherAvgDays.Text == "182.5") {
                dadavgdaysx = Convert.ToDecimal(step9MtFatherAvgDays.Text);
            }
            decimal ptamotherx = 0;
            decimal ptafatherx = 0;
            // Without a caretaker, totalchild is rebuilt from the uncapped parent counts,
            // overwriting the field that findbcso may have used.
            if (nonParentCareTaker.Text == "") {
                totalchild = momchild + dadchild;
            }

            // The mother-side adjustment runs when shareA is positive, or when her Arp field is X,
            // her percent is 0 and her days exceed 91. Days from 69 to 91 give no adjustment.
            // Fewer than 69 days also give none when totalchild does not exceed momequal.
            if ((shareA > 0) || ((step9MtMotherArp.Text == "X") && (scmotherx == 0) && (momavgdaysx > 91))) {
                if ((momavgdaysx < 69) && (totalchild > momequal)) {
                    // Under 69 days the amount rises by (69 − days)/365 of other1x: 40 days and
                    // 500 give 29/365 × 500 ≈ 39.73.
                    ptamotherx = decimal.Multiply(decimal.Divide(decimal.Subtract(69, momavgdaysx), 365), other1x);
                    ptamotherx = Math.Round(ptamotherx, 2);
                }
                else {
                    if ((momavgdaysx > 91) && (nonParentCareTaker.Text == "")) {
                        // Over 91 days with no caretaker the adjustment is negative: −((2/182.5) ×
                        // days − 1) × bcso1x × father's percent/100. E.g. 120 days, 1000 and 40%
                        // give 1.3151 − 1 = 0.3151, then × 1000 × 0.4 ≈ 126.03, so the result is
                        // −126.03.
                        ptamotherx = decimal.Multiply(
                            decimal.Multiply(
                            decimal.Multiply(
                            decimal.Subtract(
                            decimal.Multiply(decimal.Divide(2, 182.5m), momavgdaysx), 1),
                            bcso1x),
                            decimal.Divide(scfatherx, 100)), -1);
                        ptamotherx = Math.Round(ptamotherx, 2);
                    }
                }
            }

            // The father side mirrors the mother's, using shareB, his Arp field, dadequal,
            // other2x, bcso2x and the mother's percent.
            if ((shareB > 0) || ((step9MtFatherArp.Text == "X") && (scfatherx == 0) && (dadavgdaysx > 91))) {
                if ((dadavgdaysx < 69) && (totalchild > dadequal)) {
                    ptafatherx = decimal.Multiply(decimal.Divide(decimal.Subtract(69, dadavgdaysx), 365), other2x);
                    ptafatherx = Math.Round(ptafatherx, 2);
                }
                else {
                    if ((dadavgdaysx > 91) && (nonParentCareTaker.Text == "")) {
                        ptafatherx = decimal.Multiply(
                            decimal.Multiply(
                            decimal.Multiply(
                            decimal.Subtract(
                            decimal.Multiply(decimal.Divide(2, 182.5m), dadavgdaysx), 1),
                            bcso2x),
                            decimal.Divide(scmotherx, 100)), -1);
                        ptafatherx = Math.Round(ptafatherx, 2);
                    }
                }
            }

            step9MtPtaMother.Text = Math.Round(ptamotherx, 2).ToString();
            step9MtPtaFather.Text = Math.Round(ptafatherx, 2).ToString();

            // The adjusted amount is the share plus the adjustment. A negative side is set to 0
            // and its size is added to the other side: mother −50 and father 300 become 0 and 350.
            decimal ptabcsomotherx = Math.Round(decimal.Add(shareA, ptamotherx), 2);
            decimal ptabcsofatherx = Math.Round(decimal.Add(shareB, ptafatherx), 2);
            if (ptabcsomotherx < 0) {
                ptabcsofatherx = decimal.Subtract(ptabcsofatherx, ptabcsomotherx);
                ptabcsofatherx = Math.Round(ptabcsofatherx, 2);
                ptabcsomotherx = 0;
            }
            if (ptabcsofatherx < 0) {
                ptabcsomotherx = decimal.Subtract(ptabcsomotherx, ptabcsofatherx);
                ptabcsomotherx = Math.Round(ptabcsomotherx, 2);
                ptabcsofatherx = 0;
            }
            step9MtAdjbcsoMother.Text = ptabcsomotherx.ToString();
            step9MtAdjbcsoFather.Text = ptabcsofatherx.ToString();
            totalbottom();
        }//stansplit

        /// <summary>
        /// Totals three expense fields for each party, then turns them into each parent's
        /// additional-expense figure. The formula depends on whether a caretaker is named and which
        /// parent names are filled. Results go to the Addexp boxes that splitadj reads.
        /// </summary>
        private void totalbottom() {
            decimal pscmotherx = Convert.ToDecimal(step9PercentShareIncMother.Text);
            decimal pscfatherx = Convert.ToDecimal(step9PercentShareIncFather.Text);

            // Each total is health insurance plus recurring uninsured plus work-related care,
            // re-parsed and formatted to two decimals.
            step9MtTotalAddExpMother.Text = decimal.Add(
                decimal.Add(
                Convert.ToDecimal(step6HealthInsuMother.Text),
                Convert.ToDecimal(step6RecurUnInsurMother.Text)),
                Convert.ToDecimal(step6WorkRelatedCareMother.Text)).ToString();
            step9MtTotalAddExpMother.Text = Convert.ToDecimal(step9MtTotalAddExpMother.Text).ToString("0.00");

            step9MtTotalAddExpFather.Text = decimal.Add(
                decimal.Add(
                Convert.ToDecimal(step6HealthInsuFather.Text),
                Convert.ToDecimal(step6RecurUnInsurFather.Text)),
                Convert.ToDecimal(step6WorkRelatedCareFather.Text)).ToString();
            step9MtTotalAddExpFather.Text = Convert.ToDecimal(step9MtTotalAddExpFather.Text).ToString("0.00");

            step9MtTotalAddExpCareTaker.Text = decimal.Add(
                decimal.Add(
                Convert.ToDecimal(step6HealthInsuCareTaker.Text),
                Convert.ToDecimal(step6RecurUnInsurCareTaker.Text)),
                Convert.ToDecimal(step6WorkRelatedCareCareTaker.Text)).ToString();
            step9MtTotalAddExpCareTaker.Text = Convert.ToDecimal(step9MtTotalAddExpCareTaker.Text).ToString("0.00");
            decimal totMomx = Convert.ToDecimal(step9MtTotalAddExpMother.Text);
            decimal totDadx = Convert.ToDecimal(step9MtTotalAddExpFather.Text);
            decimal carex = Convert.ToDecimal(step9MtTotalAddExpCareTaker.Text);

            decimal mexpmomx = Convert.ToDecimal(step9MtTotalAddExpMother.Text);
            decimal mexpdadx = Convert.ToDecimal(step9MtTotalAddExpFather.Text);

            decimal tcx = 0;
            // tcx is momequal + dadequal. It only chooses between the two formulas below, which
            // read the same totals.
            tcx = decimal.Add(momequal, dadequal);
            // With no caretaker, each parent's figure is the other parent's total times this
            // parent's percent. E.g. a father's total of 200 at the mother's 60% gives the mother
            // 120.
            if (nonParentCareTaker.Text == "") {
                step9MtAddexpMother.Text = decimal.Multiply(totDadx, decimal.Divide(pscmotherx, 100)).ToString();
                step9MtAddexpFather.Text = decimal.Multiply(totMomx, decimal.Divide(pscfatherx, 100)).ToString();
            }
            else {
                // With a caretaker named and the mother's name empty, the father's figure becomes
                // the caretaker's whole total whatever dadequal is. The mirror case follows for
                // the mother.
                if (mother.Text == "") {
                    if (dadequal == 0) {
                        tempval = carex;
                        step9MtAddexpFather.Text = tempval.ToString();
                    }
                    else {
                        step9MtAddexpFather.Text = carex.ToString();
                    }
                }
                if (father.Text == "") {
                    if (momequal == 0) {
                        tempval = carex;
                        step9MtAddexpMother.Text = tempval.ToString();
                    }
                    else {
                        step9MtAddexpMother.Text = carex.ToString();
                    }
                }
                // With all three named, the mother's figure is the father's total × her percent,
                // plus the caretaker's total × her percent, minus the mother's total × the
                // father's percent. The father's figure mirrors it. With totals of 100 (mother),
                // 200 (father) and 300 (caretaker) at 60/40, the mother gets 120 + 180 − 40 = 260
                // and the father 40 + 120 − 120 = 40.
                if (father.Text != "" && mother.Text != "" && nonParentCareTaker.Text != "") {
                    if (tcx == 0) {
                        decimal mom1x = decimal.Multiply(mexpdadx, decimal.Divide(pscmotherx, 100));
                        decimal dad1x = decimal.Multiply(mexpmomx, decimal.Divide(pscfatherx, 100));
                        decimal mom2x = decimal.Multiply(carex, decimal.Divide(pscmotherx, 100));
                        decimal dad2x = decimal.Multiply(carex, decimal.Divide(pscfatherx, 100));
                        step9MtAddexpMother.Text = decimal.Subtract(decimal.Add(mom1x, mom2x), dad1x).ToString();
                        step9MtAddexpFather.Text = decimal.Subtract(decimal.Add(dad1x, dad2x), mom1x).ToString();
                    }
                    else {
                        decimal mom1x = decimal.Multiply(totDadx, decimal.Divide(pscmotherx, 100));
                        decimal dad1x = decimal.Multiply(totMomx, decimal.Divide(pscfatherx, 100));
                        decimal mom2x = decimal.Multiply(carex, decimal.Divide(pscmotherx, 100));
                        decimal dad2x = decimal.Multiply(carex, decimal.Divide(pscfatherx, 100));
                        step9MtAddexpMother.Text = decimal.Subtract(decimal.Add(mom1x, mom2x), dad1x).ToString();
                        step9MtAddexpFather.Text = decimal.Subtract(decimal.Add(dad1x, dad2x), mom1x).ToString();
                    }
                }
            }

            // A figure not assigned above keeps its previous text, which must still parse here.
            // Rounding is to cents with midpoints going away from zero.
            step9MtAddexpMother.Text = Math.Round(
                Convert.ToDecimal(step9MtAddexpMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtAddexpFather.Text = Math.Round(
                Convert.ToDecimal(step9MtAddexpFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
            // tempval is shared with the other methods, so it is cleared before moving on.
            tempval = 0;
            splitadj();
        }//totalbottom

        /// <summary>
        /// Adds each parent's expense figure to the adjusted amount, then either nets the two or
        /// keeps them separate depending on the caretaker. It then applies count-and-income caps
        /// and writes the Pcso boxes that domod reads.
        /// </summary>
        private void splitadj() {
            decimal aem1x = Convert.ToDecimal(step9MtAddexpMother.Text);
            decimal aed1x = Convert.ToDecimal(step9MtAddexpFather.Text);
            decimal ptamomx = Convert.ToDecimal(step9MtAdjbcsoMother.Text);
            decimal ptadadx = Convert.ToDecimal(step9MtAdjbcsoFather.Text);
            // Each parent's total is the expense figure plus the adjusted amount, rounded to cents
            // with the default to-even rule.
            step9MtAsoMother.Text = decimal.Add(aem1x, ptamomx).ToString();
            step9MtAsoFather.Text = decimal.Add(aed1x, ptadadx).ToString();
            step9MtAsoMother.Text = Math.Round(Convert.ToDecimal(step9MtAsoMother.Text), 2).ToString();
            step9MtAsoFather.Text = Math.Round(Convert.ToDecimal(step9MtAsoFather.Text), 2).ToString();

            decimal cso1x = Convert.ToDecimal(step9MtAsoMother.Text);
            decimal cso2x = Convert.ToDecimal(step9MtAsoFather.Text);
            decimal s11x = 0;
            decimal s21x = 0;
            // Without a caretaker only the difference is kept, on the larger side, rounded to
            // whole units with to-even rounding: 850.40 against 320.60 gives 529.80, so the
            // mother's box shows 530. The other side's box is not written here and keeps its old
            // text. Equal totals give the mother 0.
            if (nonParentCareTaker.Text == "") {
                if (cso1x >= cso2x) {
                    s11x = decimal.Subtract(cso1x, cso2x);
                    s11x = Math.Round(s11x, 0);
                    step9MtPcsoMother.Text = Math.Round(s11x, 2).ToString();
                }
                else {
                    s21x = decimal.Subtract(cso2x, cso1x);
                    s21x = Math.Round(s21x, 0);
                    step9MtPcsoFather.Text = Math.Round(s21x, 2).ToString();
                }
            }
            else {
                // With a caretaker, each parent keeps their own total, rounded to whole units.
                s11x = Math.Round(cso1x, 0);
                s21x = Math.Round(cso2x, 0);
                step9MtPcsoMother.Text = Math.Round(s11x, 2).ToString();
                step9MtPcsoFather.Text = Math.Round(s21x, 2).ToString();
            }
            // Negative results show as 0 in the boxes, but s11x and s21x keep the negative value
            // for the cap check below.
            if (s11x < 0) {
                step9MtPcsoMother.Text = "0";
            }
            if (s21x < 0) {
                step9MtPcsoFather.Text = "0";
            }
            decimal momgix = Convert.ToDecimal(step9MtMotherIncome.Text);
            decimal dadgix = Convert.ToDecimal(step9MtFatherIncome.Text);
            tempval = 0;
            decimal pcsox = Convert.ToDecimal(step9MtPcsoMother.Text);
            decimal pcsoy = Convert.ToDecimal(step9MtPcsoFather.Text);
            decimal maxpcsox = 0;
            decimal maxpcsoy = 0;
            int ctmxx = momchild;
            int ctfxx = dadchild;
            if (ctmxx > 5) {
                ctmxx = 5;
            }
            if (ctfxx > 5) {
                ctfxx = 5;
            }

            // A cap applies only with at least one child and an income of 10000 or more, and only
            // when the box value exceeds it. The caps are 2100, 3200, 4100, 4600 or 5000 for 1 to
            // 5 children; counts above 5 were already capped to 5.
            if (ctmxx != 0 && momgix >= 10000) {
                if ((ctmxx == 1) && (pcsox > 2100)) {
                    maxpcsox = 2100;
                }
                if ((ctmxx == 2) && (pcsox > 3200)) {
                    maxpcsox = 3200;
                }
                if ((ctmxx == 3) && (pcsox > 4100)) {
                    maxpcsox = 4100;
                }
                if ((ctmxx == 4) && (pcsox > 4600)) {
                    maxpcsox = 4600;
                }
                if (ctmxx >= 5 && (pcsox > 5000)) {
                    maxpcsox = 5000;
                }
            }
            if ((ctfxx != 0) && (dadgix >= 10000)) {
                if ((ctfxx == 1) && (pcsoy > 2100)) {
                    maxpcsoy = 2100;
                }
                if ((ctfxx == 2) && (pcsoy > 3200)) {
                    maxpcsoy = 3200;
                }
                if ((ctfxx == 3) && (pcsoy > 4100)) {
                    maxpcsoy = 4100;
                }
                if ((ctfxx == 4) && (pcsoy > 4600)) {
                    maxpcsoy = 4600;
                }
                if (ctfxx >= 5 && (pcsoy > 5000)) {
                    maxpcsoy = 5000;
                }
            }
            // The cap is compared with s11x rather than the box value. E.g. 2 children, income
            // 12000 and a net of 3500 become 3200.
            if (maxpcsox != 0 && s11x > maxpcsox) {
                s11x = maxpcsox;
                step9MtPcsoMother.Text = s11x.ToString();
            }
            if (maxpcsoy != 0 && s21x > maxpcsoy) {
                s21x = maxpcsoy;
                step9MtPcsoFather.Text = s21x.ToString();
            }
            domod();
        }//splitadj

        /// <summary>
        /// Compares the computed amounts with the existing Mod figures and keeps the Mod figure
        /// when the difference is below a percentage threshold. It then adds deviations, moves
        /// negatives to the other side and subtracts benefits to give the final amounts before
        /// padlower runs.
        /// </summary>
        private void domod() {
            decimal cso1x = 0;
            decimal cso2x = 0;
            decimal devmom1x = Convert.ToDecimal(step9MtDevMother.Text);
            decimal devdad1x = Convert.ToDecimal(step9MtDevFather.Text);
            decimal pcsoxx = Convert.ToDecimal(step9MtPcsoMother.Text);
            decimal pcsoyy = Convert.ToDecimal(step9MtPcsoFather.Text);
            decimal modmomx = Convert.ToDecimal(step9MtModMother.Text);
            decimal moddadx = Convert.ToDecimal(step9MtModFather.Text);

            decimal momgix = Convert.ToDecimal(step9MtMotherIncome.Text);
            decimal dadgix = Convert.ToDecimal(step9MtFatherIncome.Text);
            decimal momgicx = 12 * momgix;
            decimal dadgicx = 12 * dadgix;

            decimal sigmom = 0;
            decimal sigdad = 0;
            decimal actmomx = 0;
            decimal actdadx = 0;
            // The threshold factor is 15% of the Mod figure. It drops to 7.5% when the low-income
            // field holds anything other than N, ignoring case. Nothing is computed for a Mod of
            // 0.
            decimal fact = 0.15m;
            decimal facts = 0.15m;
            if (modmomx != 0) {
                if ((step7LowIncomeProvider.Text != "") && (step7LowIncomeProvider.Text.ToUpper() != "N")) {
                    fact = 0.075m;
                }
                sigmom = decimal.Multiply(modmomx, fact);
                step9MtSigvarMother.Text = Math.Round(sigmom, 2).ToString();
                // When the flat-percent field is set, the comparison uses shareA from stansplit
                // instead of the Pcso box. The difference is taken as an absolute value.
                if ((step7FlatPercentOrder.Text != "") && (step7FlatPercentOrder.Text.ToUpper() != "N")) {
                    pcsoxx = shareA;
                }
                if (pcsoxx <= modmomx) {
                    actmomx = decimal.Subtract(modmomx, pcsoxx);
                }
                else {
                    actmomx = decimal.Subtract(pcsoxx, modmomx);
                }
                step9MtActvarMother.Text = Math.Round(actmomx, 2).ToString("0.00");
            }
            if (moddadx != 0) {
                if ((step7LowIncomeProvider.Text != "") && (step7LowIncomeProvider.Text.ToUpper() != "N")) {
                    facts = 0.075m;
                }
                sigdad = decimal.Multiply(moddadx, facts);
                step9MtSigvarFather.Text = Math.Round(sigdad, 2).ToString();
                if ((step7FlatPercentOrder.Text != "") && (step7FlatPercentOrder.Text.ToUpper() != "N")) {
                    pcsoyy = shareB;
                }
                if (pcsoyy <= moddadx) {
                    actdadx = decimal.Subtract(moddadx, pcsoyy);
                }
                else {
                    actdadx = decimal.Subtract(pcsoyy, moddadx);
                }
                step9MtActvarFather.Text = Math.Round(actdadx, 2).ToString("0.00");
            }

            // The new Pcso is used when the difference reaches the threshold; otherwise the Mod
            // figure stands. E.g. Mod 500, new 540 and 15% give a threshold of 75 and a difference
            // of 40, so 500 stays. With a Mod of 0, both values are 0 and the new amount is used.
            if (actmomx >= sigmom) {
                pcsoxx = Convert.ToDecimal(step9MtPcsoMother.Text);
            }
            else {
                pcsoxx = modmomx;
            }
            if (actdadx >= sigdad) {
                pcsoyy = Convert.ToDecimal(step9MtPcsoFather.Text);
            }
            else {
                pcsoyy = moddadx;
            }

            // Deviations are added next, and a negative side moves its size to the other side as
            // in stansplit: −20 and 300 become 0 and 320.
            cso1x = decimal.Add(pcsoxx, devmom1x);
            cso2x = decimal.Add(pcsoyy, devdad1x);

            if (cso1x < 0) {
                cso2x = decimal.Subtract(cso2x, cso1x);
                cso1x = 0;
            }

            if (cso2x < 0) {
                cso1x = decimal.Subtract(cso1x, cso2x);
                cso2x = 0;
            }

            // Adding 0 and then rounding to cents away from zero gives the Fcso boxes.
            step9MtFcsoMother.Text = decimal.Add(cso1x, 0).ToString();
            step9MtFcsoMother.Text = Math.Round(
                Convert.ToDecimal(step9MtFcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtFcsoFather.Text = decimal.Add(cso2x, 0).ToString();
            step9MtFcsoFather.Text = Math.Round(
                Convert.ToDecimal(step9MtFcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString();

            decimal benmomx = Convert.ToDecimal(step9MtMotherBenefit.Text);
            decimal bendadx = Convert.ToDecimal(step9MtFatherBenefit.Text);

            // The final amount is Fcso minus the parent's benefit, floored at 0.00. A side whose
            // total is not positive shows 0, and no benefit is subtracted.
            if (cso1x > 0) {
                step9MtFinalcsoMother.Text = decimal.Subtract(
                    Convert.ToDecimal(step9MtFcsoMother.Text), benmomx).ToString();
                step9MtFinalcsoMother.Text = Math.Round(
                    Convert.ToDecimal(step9MtFinalcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
                if (Convert.ToDecimal(step9MtFinalcsoMother.Text) < 0) {
                    step9MtFinalcsoMother.Text = "0.00";
                }
            }
            else {
                step9MtFinalcsoMother.Text = "0";
            }
            if (cso2x > 0) {
                step9MtFinalcsoFather.Text = decimal.Subtract(
                    Convert.ToDecimal(step9MtFcsoFather.Text), bendadx).ToString();
                step9MtFinalcsoFather.Text = Math.Round(
                    Convert.ToDecimal(step9MtFinalcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
                if (Convert.ToDecimal(step9MtFinalcsoFather.Text) < 0) {
                    step9MtFinalcsoFather.Text = "0.00";
                }
            }
            else {
                step9MtFinalcsoFather.Text = "0";
            }
            padlower(); // Calling Pad Lower Function
        }
    }
}
