/*
 * Finalizes the step 9 figures and copies them onto the summary and ISCS display tabs. padlower
 * runs first: it reads the mother's and father's average-day and PTA boxes, swaps some of them for
 * N/A, and rewrites a long run of step 9 amounts at two decimals. It then hands the numeric day
 * counts to fillsummary. fillsummary reads text from the step 2 to step 9 controls plus the
 * totalchild, momequal, dadequal, momchild and dadchild values, fills the summary labels, and
 * packs up to fifty child rows into the ISCS boxes. highincome is a standalone formula that turns
 * a column number and an amount into a rounded figure.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace CalroTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The step 9 boxes must already hold numeric text when this runs, because every
        /// Convert.ToDecimal here throws a FormatException on empty or non-numeric text. The two
        /// PTA boxes are read before any check. The method both edits the display and supplies
        /// fillsummary with numeric day counts. After it runs, the average-day and PTA boxes may
        /// read N/A and no longer parse as numbers.
        /// </summary>
        private void padlower()
        {
            // initial values
            decimal momavgd = 0;
            // Both day counts stay 0 when their box is empty, and that 0 is what fillsummary
            // receives and prints as the day count.
            decimal dadavgd = 0;
            // The PTA values are read once into locals, so the N/A checks below still use the
            // numbers after the PTA boxes themselves are overwritten with N/A further down.
            decimal momptai = Convert.ToDecimal(step9MtPtaMother.Text);
            decimal dadptai = Convert.ToDecimal(step9MtPtaFather.Text);
        
            // IsNullOrEmpty only skips empty boxes; any other non-numeric text, including N/A,
            // reaches Convert.ToDecimal and throws.
            if (!String.IsNullOrEmpty(step9MtMotherAvgDays.Text))
            {
                // Math.Round with no digits argument rounds to the nearest whole number and sends
                // ties to the even neighbour, so 90.5 becomes 90 and 91.5 becomes 92.
                momavgd = Math.Round(Convert.ToDecimal(step9MtMotherAvgDays.Text));
            }
            // The father's count is rounded the same way, to a whole number with ties to even.
            if (!String.IsNullOrEmpty(step9MtFatherAvgDays.Text))
            {
                dadavgd = Math.Round(Convert.ToDecimal(step9MtFatherAvgDays.Text));
            }
            // This restores the exact half-year value that the rounding above turns into 182,
            // since 182.5 ties to the even 182. Only the literal text 182.5 is matched, so 182.50
            // keeps the rounded 182.
            if (step9MtMotherAvgDays.Text == "182.5")
            {
                momavgd = Convert.ToDecimal(step9MtMotherAvgDays.Text);
            }
            if (step9MtFatherAvgDays.Text == "182.5")
            {
                dadavgd = Convert.ToDecimal(step9MtFatherAvgDays.Text);
            }
            // The average-day box shows N/A in three cases: the mother's PRP box is marked X, the
            // rounded count lies strictly between 68 and 92 (69 through 91, so 70 is hidden while
            // 68 and 92 stay visible), or her PTA is zero. Only the text changes; momavgd keeps
            // the number and is still passed to fillsummary.
            if (step9MtMotherPrp.Text == "X" || (momavgd > 68 && momavgd < 92) || (momptai == 0))
            {
                step9MtMotherAvgDays.Text = "N/A";
            }
            // The same three tests apply to the father, using his PRP box, dadavgd and dadptai.
            if (step9MtFatherPrp.Text == "X" || (dadavgd > 68 && dadavgd < 92) || (dadptai == 0))
            {
                step9MtFatherAvgDays.Text = "N/A";
            }
            // The PTA box is hidden on a PRP mark or a zero PTA, but not on the day range. A count
            // of 80 therefore hides the days while the PTA value stays visible.
            if (step9MtMotherPrp.Text == "X" || (momptai == 0))
            {
                step9MtPtaMother.Text = "N/A";
            }
            // The father's PTA box uses the same rule, which runs after his day test, so the zero
            // check above still saw the number and not N/A.
            if (step9MtFatherPrp.Text == "X" || (dadptai == 0))
            {
                step9MtPtaFather.Text = "N/A";
            }

            // below only used to change rounding
 
            step9MtDevMother.Text = Math.Round(Convert.ToDecimal(step9MtDevMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            // Each amount is reparsed and rounded to cents with ties away from zero, so 10.125
            // becomes 10.13 where banker's rounding would give 10.12. Boxes written with
            // ToString() keep only the digits the rounded value has (5 stays 5, 5.1 stays 5.1).
            // Those written with ToString("0.00") always show two places, so 5 becomes 5.00. Both
            // forms use the current culture's decimal separator.
            step9MtDevFather.Text = Math.Round(Convert.ToDecimal(step9MtDevFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            // Every box in this run must hold numeric text. One empty box throws partway through,
            // leaving the earlier boxes already rewritten and skipping the call to fillsummary.
            step9MtPcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtPcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtPcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtPcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtFcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtFcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtFcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtFcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString(); 
            step9MtModMother.Text = Math.Round(Convert.ToDecimal(step9MtModMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtModFather.Text = Math.Round(Convert.ToDecimal(step9MtModFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtSigvarMother.Text = Math.Round(Convert.ToDecimal(step9MtSigvarMother.Text), 2, MidpointRounding.AwayFromZero).ToString(); 
            step9MtSigvarFather.Text = Math.Round(Convert.ToDecimal(step9MtSigvarFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtActvarMother.Text = Math.Round(Convert.ToDecimal(step9MtActvarMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtActvarFather.Text = Math.Round(Convert.ToDecimal(step9MtActvarFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            // Adjusted amounts are rounded the same way. Whether two places are forced depends
            // only on the format string on each line, not on the parent.
            step9MtAdjbcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtAdjbcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MthiMother.Text = Math.Round(Convert.ToDecimal(step9MthiMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtrmeMother.Text = Math.Round(Convert.ToDecimal(step9MtrmeMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtccMother.Text = Math.Round(Convert.ToDecimal(step9MtccMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtAddexpMother.Text = Math.Round(Convert.ToDecimal(step9MtAddexpMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtTotalAddExpMother.Text = Math.Round(Convert.ToDecimal(step9MtTotalAddExpMother.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtAsoMother.Text = Math.Round(Convert.ToDecimal(step9MtAsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString(); 
            step9MtbcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtbcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtbcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtbcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtsbcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtsbcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtsbcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtsbcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtAdjbcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtAdjbcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MthiFather.Text = Math.Round(Convert.ToDecimal(step9MthiFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtrmeFather.Text = Math.Round(Convert.ToDecimal(step9MtrmeFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtccFather.Text = Math.Round(Convert.ToDecimal(step9MtccFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtAddexpFather.Text = Math.Round(Convert.ToDecimal(step9MtAddexpFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtTotalAddExpFather.Text = Math.Round(Convert.ToDecimal(step9MtTotalAddExpFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtAsoFather.Text = Math.Round(Convert.ToDecimal(step9MtAsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString();
            // The caretaker boxes in this run cover the bcso, hi, rme, cc and total additional
            // expense amounts, all rounded to cents like the parents' boxes.
            step9MtbcsoCaretaker.Text = Math.Round(Convert.ToDecimal(step9MtbcsoCaretaker.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MthiCaretaker.Text = Math.Round(Convert.ToDecimal(step9MthiCaretaker.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtrmeCaretaker.Text = Math.Round(Convert.ToDecimal(step9MtrmeCaretaker.Text), 2, MidpointRounding.AwayFromZero).ToString();
            step9MtccCaretaker.Text = Math.Round(Convert.ToDecimal(step9MtccCaretaker.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtTotalAddExpCareTaker.Text = Math.Round(Convert.ToDecimal(step9MtTotalAddExpCareTaker.Text), 2, MidpointRounding.AwayFromZero).ToString();
            // The final amounts are rounded last; nothing in this method reads them after
            // rounding.
            step9MtFinalcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtFinalcsoMother.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");
            step9MtFinalcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtFinalcsoFather.Text), 2, MidpointRounding.AwayFromZero).ToString("0.00");

            // totalchild, momequal and dadequal are the window's properties; totalchild is an int
            // widened to decimal. momavgd and dadavgd are the numeric counts kept above, even when
            // their boxes now say N/A. fillsummary reads the DEV, PCSO, FCSO and variance boxes
            // just rounded here, so this rounding pass has to come first.
            fillsummary(totalchild, momequal, dadequal, momavgd, dadavgd);
        }

        /// <summary>
        /// The parameters totalchild, momequal and dadequal share names with the window's
        /// properties and hide them inside this method, so those names mean the passed values here.
        /// momchild and dadchild are not parameters and are read from the properties. daysA and
        /// daysB are the mother's and father's day counts. Besides filling labels, the method can
        /// write 0.00 back into step 9 boxes and assigns the tempval property.
        /// </summary>
        private void fillsummary(decimal totalchild,decimal momequal,decimal dadequal,decimal daysA,decimal daysB)
        {
            // this subroutine is used to fill in the summary/iscs page after calculations on page 9 summary are complete

            step9MsCaseid.Text = tcsesCaseNum.Text;
            // The case and docket numbers are copied as typed, with no parsing, so an empty case
            // number gives an empty summary field.
            step9MsDocketNum.Text = docketNum.Text;
            // The date uses the custom format MM/dd/yyyy from the local clock. The slash stands
            // for the current culture's date separator, so some cultures print a different
            // character.
            string now = DateTime.Now.ToString("MM/dd/yyyy");
            step9MsSumDate.Text = now;
            // A decimal widened from an int prints with no decimal places, for example 3.
            step9MsNumOfChildren.Text = totalchild.ToString();   
            // tester adds momequal to the dadchild property, and the combination check below
            // compares it with totalchild.
            decimal tester = momequal + dadchild;
            // ST is the default, and the two checks below can replace it. They cannot both apply,
            // because one needs both equal counts at zero and the other needs at least one of them
            // above zero.
            step9MsParentType.Text = "ST  -  STANDARD PARENTING";                      
            // Split parenting needs both equal counts at zero, at least one child with each
            // parent, and a caretaker PRP box that is not marked X.
            if (momequal == 0 && dadequal == 0 && momchild > 0 && dadchild > 0 && step9MtCareTakerPrp.Text != "X")
            {
                step9MsParentType.Text = "SP  -  SPLIT PARENTING";
            }
            // With momequal 1, dadchild 1 and totalchild 3, tester is 2, which differs from 3, so
            // CO is shown. With totalchild 2 the label stays ST.
            if (momequal > 0 || dadequal > 0)
            {
                if (tester != totalchild)
                {
                    step9MsParentType.Text = "CO  -  COMBINATION PARENTING";
                }
            }
            // The percentages are copied as typed with a % suffix; nothing is parsed or rounded
            // here.
            step9MsPiMother.Text = step9PercentShareIncMother.Text + "%";
            step9MsPiFather.Text = step9PercentShareIncFather.Text + "%";
            step9MsLowInc.Text = step9MtLowIncome.Text;
            step9MsChildCare.Text = "";
            // B is shown when any one of the three work-related childcare amounts is above zero;
            // otherwise the box stays empty. The boxes are parsed left to right and parsing stops
            // at the first amount above zero, so an unparsable later box only throws when the
            // earlier ones are zero or less.
            if (Convert.ToDecimal(step6WorkRelatedCareMother.Text) > 0 || Convert.ToDecimal(step6WorkRelatedCareFather.Text) > 0 || Convert.ToDecimal(step6WorkRelatedCareCareTaker.Text) > 0)
            {
                step9MsChildCare.Text = "B";
            }

            // 182.5 is shown exactly, and any other count is rounded to a whole day with ties to
            // even. Counts coming from padlower are already whole, so this leaves them unchanged;
            // an empty box that became 0 prints as 0.
            if (daysA != 182.5m)
            {
                step9MsSumDaysMother.Text = Math.Round(daysA, 0).ToString();    
            }
            else
            {
                step9MsSumDaysMother.Text = daysA.ToString();
            }
            if (daysB != 182.5m)
            {
                step9MsSumDaysFather.Text = Math.Round(daysB, 0).ToString();
            }
            else
            {
                step9MsSumDaysFather.Text = daysB.ToString();
            }
            // From here on Math.Round uses its default banker's rounding, unlike the
            // away-from-zero rounding in padlower, so 1.005 becomes 1.00 here but 1.01 there.
            // Boxes that padlower already rounded pass through unchanged.
            step9MsSubTotalMother.Text = Math.Round(Convert.ToDecimal(step9MtMotherSubtotal.Text),2).ToString();
            step9MsSubTotalFather.Text = Math.Round(Convert.ToDecimal(step9MtFatherSubtotal.Text),2).ToString();
            // The credit is the sum of the in-home and not-in-home credits, rounded after adding.
            // For example, 12.50 plus 7.255 gives 19.755, which rounds to 19.76 because the tie
            // goes to the even digit 6.
            step9MsCreditMother.Text = Math.Round(decimal.Add(Convert.ToDecimal(step9MtInHomeCreditMother.Text), Convert.ToDecimal(step9MtNotInHomeCreditMother.Text)), 2).ToString();
            step9MsCreditFather.Text = Math.Round(decimal.Add(Convert.ToDecimal(step9MtInHomeCreditFather.Text), Convert.ToDecimal(step9MtNotInHomeCreditFather.Text)), 2).ToString();
            // The health insurance, recurring medical and childcare amounts come straight from the
            // step 6 boxes and always show two decimals, so 45 becomes 45.00.
            step9MsHiMother.Text = Math.Round(Convert.ToDecimal(step6HealthInsuMother.Text), 2).ToString("0.00");
            step9MsHiFather.Text = Math.Round(Convert.ToDecimal(step6HealthInsuFather.Text), 2).ToString("0.00");
            step9MsHiCareTaker.Text = Math.Round(Convert.ToDecimal(step6HealthInsuCareTaker.Text), 2).ToString("0.00");
            stp9MsRecMedMother.Text = Math.Round(Convert.ToDecimal(step6RecurUnInsurMother.Text), 2).ToString("0.00");
            stp9MsRecMedFather.Text = Math.Round(Convert.ToDecimal(step6RecurUnInsurFather.Text), 2).ToString("0.00");
            stp9MsRecMedCareTaker.Text = Math.Round(Convert.ToDecimal(step6RecurUnInsurCareTaker.Text), 2).ToString("0.00");
            step9MsChildCareMother.Text = Math.Round(Convert.ToDecimal(step6WorkRelatedCareMother.Text), 2).ToString("0.00");
            step9MsChildCareFather.Text = Math.Round(Convert.ToDecimal(step6WorkRelatedCareFather.Text), 2).ToString("0.00");
            step9MsChildCareCareTaker.Text = Math.Round(Convert.ToDecimal(step6WorkRelatedCareCareTaker.Text), 2).ToString("0.00");
            // Convert.ToDecimal keeps the trailing zeros padlower wrote, so 45.00 reparsed and
            // printed with ToString() still shows 45.00.
            step9MsPcsoMother.Text = Math.Round(Convert.ToDecimal(step9MtPcsoMother.Text), 2).ToString();
            step9MsPcsoFather.Text = Math.Round(Convert.ToDecimal(step9MtPcsoFather.Text), 2).ToString();
            
            // These three summary boxes default to 0.00. They are filled from whichever parent has
            // a nonzero FCSO or benefit, and the mother is checked first.
            step9MsDev.Text = "0.00";
            step9MsSsa.Text = "0.00";
            step9MsFcso.Text = "0.00";
            // When the mother has a nonzero FCSO or benefit, her DEV, benefit and FCSO are shown.
            // If the father also has one, each box can become a mother/father pair.
            if (Convert.ToDecimal(step9MtFcsoMother.Text) != 0 || Convert.ToDecimal(step9MtMotherBenefit.Text) != 0)
            {
                step9MsDev.Text = Math.Round(Convert.ToDecimal(step9MtDevMother.Text), 2).ToString();
                step9MsSsa.Text = Math.Round(Convert.ToDecimal(step9MtMotherBenefit.Text), 2).ToString();
                step9MsFcso.Text = Math.Round(Convert.ToDecimal(step9MtFcsoMother.Text), 2).ToString();
                // The father's FCSO is parsed first, and a nonzero value skips parsing his
                // benefit.
                if (Convert.ToDecimal(step9MtFcsoFather.Text) != 0 || Convert.ToDecimal(step9MtFatherBenefit.Text) != 0)
                {
                    // Any of the six step 9 boxes found empty is set to 0.00. For the mother's
                    // three, the matching summary box is reset to 0.00 as well.
                    if (step9MtDevMother.Text == "")
                    {
                        step9MtDevMother.Text = "0.00";
                        step9MsDev.Text = "0.00";
                    }
                    if (step9MtMotherBenefit.Text == "")
                    {
                        step9MtMotherBenefit.Text = "0.00";
                        step9MsSsa.Text = "0.00";
                    }
                    if (step9MtFcsoMother.Text == "")
                    {
                        step9MtFcsoMother.Text = "0.00";
                        step9MsFcso.Text = "0.00";
                    }
                    if (step9MtDevFather.Text == "")
                    {
                        step9MtDevFather.Text = "0.00";
                    }
                    if (step9MtFatherBenefit.Text == "")
                    {
                        step9MtFatherBenefit.Text = "0.00";
                    }
                    if (step9MtFcsoFather.Text == "")
                    {
                        step9MtFcsoFather.Text = "0.00";
                    }

                    // A father value that reads exactly 0.00 or 0 leaves the mother's value alone.
                    // Otherwise the box shows both numbers separated by a slash, with the father's
                    // rounded to cents: mother 100 and father 50.25 give 100/50.25. tempval
                    // receives the mother's value divided by the father's.
                    if (step9MtDevFather.Text != "0.00" && step9MtDevFather.Text != "0")
                    {
                        tempval = Convert.ToDecimal(step9MsDev.Text) / Math.Round(Convert.ToDecimal(step9MtDevFather.Text), 2);
                        step9MsDev.Text = String.Format("{0}/{1}", Convert.ToDecimal(step9MsDev.Text), Math.Round(Convert.ToDecimal(step9MtDevFather.Text), 2));
                    }
                    // The benefit amounts are paired the same way. tempval is overwritten each
                    // time, so after this block it holds the last ratio computed.
                    if (step9MtFatherBenefit.Text != "0.00" && step9MtFatherBenefit.Text != "0")
                    {
                        tempval = Convert.ToDecimal(step9MsSsa.Text) / Math.Round(Convert.ToDecimal(step9MtFatherBenefit.Text), 2); 
                        step9MsSsa.Text = String.Format("{0}/{1}", Convert.ToDecimal(step9MsSsa.Text),Math.Round(Convert.ToDecimal(step9MtFatherBenefit.Text), 2));   
                    }
                    // The FCSO pair is computed last. When it runs, tempval ends as the mother's
                    // FCSO divided by the father's.
                    if (step9MtFcsoFather.Text != "0.00" && step9MtFcsoFather.Text != "0")
                    {
                        tempval = Convert.ToDecimal(step9MsFcso.Text) / Math.Round(Convert.ToDecimal(step9MtFcsoFather.Text), 2); 
                        step9MsFcso.Text = String.Format("{0}/{1}", Convert.ToDecimal(step9MsFcso.Text), Math.Round(Convert.ToDecimal(step9MtFcsoFather.Text), 2));  
                    }
                }
            }
            else if (Convert.ToDecimal(step9MtFcsoFather.Text) != 0 || Convert.ToDecimal(step9MtFatherBenefit.Text) != 0)
            {
                // When only the father has an FCSO or benefit, his values are shown alone. DEV and
                // FCSO are forced to two decimals, while the benefit keeps its own digits.
                step9MsDev.Text = Math.Round(Convert.ToDecimal(step9MtDevFather.Text), 2).ToString("0.00");
                step9MsSsa.Text = Math.Round(Convert.ToDecimal(step9MtFatherBenefit.Text), 2).ToString();
                step9MsFcso.Text = Math.Round(Convert.ToDecimal(step9MtFcsoFather.Text), 2).ToString("0.00");
            }
            
            // Y is the default. Either parent can turn it to N, and once it is N nothing here
            // turns it back.
            step9MsSigVar.Text = "Y";
            // N needs all three conditions for the same parent: nonzero current child support from
            // step 7, the ARP box marked X, and an actual variance below the significant variance,
            // such as 10.00 against 15.00. An equal variance keeps Y. The variance boxes are
            // parsed only when the first two conditions hold.
            if (Convert.ToDecimal(step7CurrChildSuppMother.Text) != 0 && step9MtMotherArp.Text == "X" && Convert.ToDecimal(step9MtActvarMother.Text) < Convert.ToDecimal(step9MtSigvarMother.Text))
            {
                step9MsSigVar.Text = "N";
            }
            // The father is tested independently, so his result can set N even after the mother's
            // test left Y.
            if (Convert.ToDecimal(step7CurrChildSuppFather.Text) != 0 && step9MtFatherArp.Text == "X" && Convert.ToDecimal(step9MtActvarFather.Text) < Convert.ToDecimal(step9MtSigvarFather.Text))
            {
                step9MsSigVar.Text = "N";
            }
            
            // The following section of code is used to assign data from the property section to the ISCS tab
            // Here an array is used to reduce the amount of coding needed
            // The following arrays hold the names and birth dates of the children of the case and of the other children by mother/father

            string[] firstChild = new string[10];
            // Slot i of each name array pairs with slot i of its birthdate array. The five name
            // groups are the step 2 children and the step 4 and step 5 children of each parent,
            // each with ten slots.
            firstChild[0] = step2Ch1.Text;
            firstChild[1] = step2Ch2.Text;
            firstChild[2] = step2Ch3.Text;
            firstChild[3] = step2Ch4.Text;
            firstChild[4] = step2Ch5.Text;
            firstChild[5] = step2Ch6.Text;
            firstChild[6] = step2Ch7.Text;
            firstChild[7] = step2Ch8.Text;
            firstChild[8] = step2Ch9.Text;
            firstChild[9] = step2Ch10.Text;

            string[] firstChildDob = new string[10];
            firstChildDob[0] = step2D1.Text;
            firstChildDob[1] = step2D2.Text;
            firstChildDob[2] = step2D3.Text;
            firstChildDob[3] = step2D4.Text;
            firstChildDob[4] = step2D5.Text;
            firstChildDob[5] = step2D6.Text;
            firstChildDob[6] = step2D7.Text;
            firstChildDob[7] = step2D8.Text;
            firstChildDob[8] = step2D9.Text;
            firstChildDob[9] = step2D10.Text;

            // The step 4 lists come next, so their rows follow every step 2 child in the output.
            string[] secondChildMother = new string[10];
            secondChildMother[0] = step4ChM1.Text;
            secondChildMother[1] = step4ChM2.Text;
            secondChildMother[2] = step4ChM3.Text;
            secondChildMother[3] = step4ChM4.Text;
            secondChildMother[4] = step4ChM5.Text;
            secondChildMother[5] = step4ChM6.Text;
            secondChildMother[6] = step4ChM7.Text;
            secondChildMother[7] = step4ChM8.Text;
            secondChildMother[8] = step4ChM9.Text;
            secondChildMother[9] = step4ChM10.Text;

            string[] secondChildMotherDob = new string[10];
            secondChildMotherDob[0] = step4DM1.Text;
            secondChildMotherDob[1] = step4DM2.Text;
            secondChildMotherDob[2] = step4DM3.Text;
            secondChildMotherDob[3] = step4DM4.Text;
            secondChildMotherDob[4] = step4DM5.Text;
            secondChildMotherDob[5] = step4DM6.Text;
            secondChildMotherDob[6] = step4DM7.Text;
            secondChildMotherDob[7] = step4DM8.Text;
            secondChildMotherDob[8] = step4DM9.Text;
            secondChildMotherDob[9] = step4DM10.Text;

            string[] secondChildFather = new string[10];
            secondChildFather[0] = step4ChF1.Text;
            secondChildFather[1] = step4ChF2.Text;
            secondChildFather[2] = step4ChF3.Text;
            secondChildFather[3] = step4ChF4.Text;
            secondChildFather[4] = step4ChF5.Text;
            secondChildFather[5] = step4ChF6.Text;
            secondChildFather[6] = step4ChF7.Text;
            secondChildFather[7] = step4ChF8.Text;
            secondChildFather[8] = step4ChF9.Text;
            secondChildFather[9] = step4ChF10.Text;

            string[] secondChildFatherDob = new string[10];
            secondChildFatherDob[0] = step4DF1.Text;
            secondChildFatherDob[1] = step4DF2.Text;
            secondChildFatherDob[2] = step4DF3.Text;
            secondChildFatherDob[3] = step4DF4.Text;
            secondChildFatherDob[4] = step4DF5.Text;
            secondChildFatherDob[5] = step4DF6.Text;
            secondChildFatherDob[6] = step4DF7.Text;
            secondChildFatherDob[7] = step4DF8.Text;
            secondChildFatherDob[8] = step4DF9.Text;
            secondChildFatherDob[9] = step4DF10.Text;

            // The step 5 lists are packed last, after both step 4 lists.
            string[] thirdChildMother = new string[10];
            thirdChildMother[0] = step5ChM1.Text;
            thirdChildMother[1] = step5ChM2.Text;
            thirdChildMother[2] = step5ChM3.Text;
            thirdChildMother[3] = step5ChM4.Text;
            thirdChildMother[4] = step5ChM5.Text;
            thirdChildMother[5] = step5ChM6.Text;
            thirdChildMother[6] = step5ChM7.Text;
            thirdChildMother[7] = step5ChM8.Text;
            thirdChildMother[8] = step5ChM9.Text;
            thirdChildMother[9] = step5ChM10.Text;

            string[] thirdChildMotherDob = new string[10];
            thirdChildMotherDob[0] = step5DM1.Text;
            thirdChildMotherDob[1] = step5DM2.Text;
            thirdChildMotherDob[2] = step5DM3.Text;
            thirdChildMotherDob[3] = step5DM4.Text;
            thirdChildMotherDob[4] = step5DM5.Text;
            thirdChildMotherDob[5] = step5DM6.Text;
            thirdChildMotherDob[6] = step5DM7.Text;
            thirdChildMotherDob[7] = step5DM8.Text;
            thirdChildMotherDob[8] = step5DM9.Text;
            thirdChildMotherDob[9] = step5DM10.Text;

            string[] thirdChildFather = new string[10];
            thirdChildFather[0] = step5ChF1.Text;
            thirdChildFather[1] = step5ChF2.Text;
            thirdChildFather[2] = step5ChF3.Text;
            thirdChildFather[3] = step5ChF4.Text;
            thirdChildFather[4] = step5ChF5.Text;
            thirdChildFather[5] = step5ChF6.Text;
            thirdChildFather[6] = step5ChF7.Text;
            thirdChildFather[7] = step5ChF8.Text;
            thirdChildFather[8] = step5ChF9.Text;
            thirdChildFather[9] = step5ChF10.Text;

            string[] thirdChildFatherDob = new string[10];
            thirdChildFatherDob[0] = step5DF1.Text;
            thirdChildFatherDob[1] = step5DF2.Text;
            thirdChildFatherDob[2] = step5DF3.Text;
            thirdChildFatherDob[3] = step5DF4.Text;
            thirdChildFatherDob[4] = step5DF5.Text;
            thirdChildFatherDob[5] = step5DF6.Text;
            thirdChildFatherDob[6] = step5DF7.Text;
            thirdChildFatherDob[7] = step5DF8.Text;
            thirdChildFatherDob[8] = step5DF9.Text;
            thirdChildFatherDob[9] = step5DF10.Text;

            // ok now we declare the arrays for the values that we are assigning

            string[] stringArrayValue = new string[50];
            // Every slot starts as an empty string rather than null. The assignments at the end
            // therefore write empty text to each unused ISCS row, which clears rows left from an
            // earlier run.
            stringArrayValue[0] = "";
            stringArrayValue[1] = "";
            stringArrayValue[2] = "";
            stringArrayValue[3] = "";
            stringArrayValue[4] = "";
            stringArrayValue[5] = "";
            stringArrayValue[6] = "";
            stringArrayValue[7] = "";
            stringArrayValue[8] = "";
            stringArrayValue[9] = "";
            stringArrayValue[10] = "";
            stringArrayValue[11] = "";
            stringArrayValue[12] = "";
            stringArrayValue[13] = "";
            stringArrayValue[14] = "";
            stringArrayValue[15] = "";
            stringArrayValue[16] = "";
            stringArrayValue[17] = "";
            stringArrayValue[18] = "";
            stringArrayValue[19] = "";
            stringArrayValue[20] = "";
            stringArrayValue[21] = "";
            stringArrayValue[22] = "";
            stringArrayValue[23] = "";
            stringArrayValue[24] = "";
            stringArrayValue[25] = "";
            stringArrayValue[26] = "";
            stringArrayValue[27] = "";
            stringArrayValue[28] = "";
            stringArrayValue[29] = "";
            stringArrayValue[30] = "";
            stringArrayValue[31] = "";
            stringArrayValue[32] = "";
            stringArrayValue[33] = "";
            stringArrayValue[34] = "";
            stringArrayValue[35] = "";
            stringArrayValue[36] = "";
            stringArrayValue[37] = "";
            stringArrayValue[38] = "";
            stringArrayValue[39] = "";
            stringArrayValue[40] = "";
            stringArrayValue[41] = "";
            stringArrayValue[42] = "";
            stringArrayValue[43] = "";
            stringArrayValue[44] = "";
            stringArrayValue[45] = "";
            stringArrayValue[46] = "";
            stringArrayValue[47] = "";
            stringArrayValue[48] = "";
            stringArrayValue[49] = "";

            string[] stringDValue = new string[50];
            // The birthdate column is filled in step with stringArrayValue, so both columns share
            // the same row index.
            stringDValue[0] = "";
            stringDValue[1] = "";
            stringDValue[2] = "";
            stringDValue[3] = "";
            stringDValue[4] = "";
            stringDValue[5] = "";
            stringDValue[6] = "";
            stringDValue[7] = "";
            stringDValue[8] = "";
            stringDValue[9] = "";
            stringDValue[10] = "";
            stringDValue[11] = "";
            stringDValue[12] = "";
            stringDValue[13] = "";
            stringDValue[14] = "";
            stringDValue[15] = "";
            stringDValue[16] = "";
            stringDValue[17] = "";
            stringDValue[18] = "";
            stringDValue[19] = "";
            stringDValue[20] = "";
            stringDValue[21] = "";
            stringDValue[22] = "";
            stringDValue[23] = "";
            stringDValue[24] = "";
            stringDValue[25] = "";
            stringDValue[26] = "";
            stringDValue[27] = "";
            stringDValue[28] = "";
            stringDValue[29] = "";
            stringDValue[30] = "";
            stringDValue[31] = "";
            stringDValue[32] = "";
            stringDValue[33] = "";
            stringDValue[34] = "";
            stringDValue[35] = "";
            stringDValue[36] = "";
            stringDValue[37] = "";
            stringDValue[38] = "";
            stringDValue[39] = "";
            stringDValue[40] = "";
            stringDValue[41] = "";
            stringDValue[42] = "";
            stringDValue[43] = "";
            stringDValue[44] = "";
            stringDValue[45] = "";
            stringDValue[46] = "";
            stringDValue[47] = "";
            stringDValue[48] = "";
            stringDValue[49] = "";

            // countarray is the last filled row, so it starts at -1 and is raised before each
            // write. Five groups of ten give at most 50 rows, exactly the 50 slots, so the index
            // never goes past 49.
            int countarray = -1;
            int tempcount;
            // Only rows with a name are copied and empty ones are skipped, which packs the list.
            // With names in Ch1 and Ch3 and one in the mother's step 4 list, rows 0, 1 and 2 are
            // used. A name made only of spaces is not empty and is copied.
            for(tempcount = 0; tempcount < firstChild.Length; tempcount++)
            {
                if (firstChild[tempcount] != "")
                {
                    countarray++;
                    // O marks the children of this order. The leading spaces and the gap are part
                    // of the stored text and set where the name sits in the row.
                    stringArrayValue[countarray] = "     O                " + firstChild[tempcount];
                    stringDValue[countarray] = firstChildDob[tempcount];
                }
            }
            int tempcount2;
            string newstr;
            // Children from the mother's step 4 list get a C marker and a Y in the birthdate
            // column, followed by ARP or PRP.
            for (tempcount2 = 0; tempcount2 < secondChildMother.Length; tempcount2++)
            {
                if (secondChildMother[tempcount2] != "")
                {
                    countarray++;
                    stringArrayValue[countarray] = "     C                " + secondChildMother[tempcount2];
                    newstr = secondChildMotherDob[tempcount2];
                    // The row gets ARP when the mother's ARP box is X, or when her split box is X
                    // and her FCSO is above zero; otherwise it gets PRP. The FCSO box is parsed
                    // only when the split box is X. The test reads no per-row data, so every row
                    // in the group gets the same label.
                    if (step9MtMotherArp.Text == "X" || (step9MtMotherSplit.Text == "X" && Convert.ToDecimal(step9MtFcsoMother.Text) > 0))
                    {
                        newstr += "                           Y                                            ARP";
                    }
                    else
                    {
                        newstr +="                           Y                                            PRP";
                    }
                    stringDValue[countarray] = newstr;
                }
            }

            int tempcount3;
            string newstr2;
            // The father's step 4 list uses the same layout, tested against his own ARP, split and
            // FCSO boxes.
            for (tempcount3 = 0; tempcount3 < secondChildFather.Length; tempcount3++)
            {
                if (secondChildFather[tempcount3] != "")
                {
                    countarray++;
                    stringArrayValue[countarray] = "     C                " + secondChildFather[tempcount3];
                    newstr2 = secondChildFatherDob[tempcount3];
                    if (step9MtFatherArp.Text == "X" || (step9MtFatherSplit.Text == "X" && Convert.ToDecimal(step9MtFcsoFather.Text) > 0))
                    {
                        newstr2 += "                           Y                                            ARP";
                    }
                    else
                    {
                        newstr2 += "                           Y                                            PRP";
                    }
                    stringDValue[countarray] = newstr2;
                }
            }
            int tempcount4;
            string newstr3;
            // The step 5 lists put N instead of Y in the birthdate column. The ARP or PRP choice
            // is made the same way as for step 4.
            for (tempcount4 = 0; tempcount4 < thirdChildMother.Length; tempcount4++)
            {
                if (thirdChildMother[tempcount4] != "")
                {
                    countarray++;
                    stringArrayValue[countarray] = "     C                " + thirdChildMother[tempcount4];
                    newstr3 = thirdChildMotherDob[tempcount4];
                    if (step9MtMotherArp.Text == "X" || (step9MtMotherSplit.Text == "X" && Convert.ToDecimal(step9MtFcsoMother.Text) > 0))
                    {
                        newstr3 += "                           N                                            ARP";
                    }
                    else
                    {
                        newstr3 += "                           N                                            PRP";
                    }
                    stringDValue[countarray] = newstr3;
                }
            }

            int tempcount5;
            string newstr4;
            // The father's step 5 list is handled last. Its rows follow every other group, using
            // the father's ARP, split and FCSO test.
            for (tempcount5 = 0; tempcount5 < thirdChildFather.Length; tempcount5++)
            {
                if (thirdChildFather[tempcount5] != "")
                {
                    countarray++;
                    stringArrayValue[countarray] = "     C                " + thirdChildFather[tempcount5];
                    newstr4 = thirdChildFatherDob[tempcount5];
                    if (step9MtFatherArp.Text == "X" || (step9MtFatherSplit.Text == "X" && Convert.ToDecimal(step9MtFcsoFather.Text) > 0))
                    {
                        newstr4 += "                           N                                            ARP";
                    }
                    else
                    {
                        newstr4 += "                           N                                            PRP";
                    }
                    stringDValue[countarray] = newstr4;
                }
            }

            // this is writing the values to the display ISCS tab
            step9IscsN1.Text = stringArrayValue[0];
            step9IscsN2.Text = stringArrayValue[1];
            step9IscsN3.Text = stringArrayValue[2];
            step9IscsN4.Text = stringArrayValue[3];
            step9IscsN5.Text = stringArrayValue[4];
            step9IscsN6.Text = stringArrayValue[5];
            step9IscsN7.Text = stringArrayValue[6];
            step9IscsN8.Text = stringArrayValue[7];
            step9IscsN9.Text = stringArrayValue[8];
            step9IscsN10.Text = stringArrayValue[9];
            step9IscsN11.Text = stringArrayValue[10];
            step9IscsN12.Text = stringArrayValue[11];
            step9IscsN13.Text = stringArrayValue[12];
            step9IscsN14.Text = stringArrayValue[13];
            step9IscsN15.Text = stringArrayValue[14];
            step9IscsN16.Text = stringArrayValue[15];
            step9IscsN17.Text = stringArrayValue[16];
            step9IscsN18.Text = stringArrayValue[17];
            step9IscsN19.Text = stringArrayValue[18];
            step9IscsN20.Text = stringArrayValue[19];
            step9IscsN21.Text = stringArrayValue[20];
            step9IscsN22.Text = stringArrayValue[21];
            step9IscsN23.Text = stringArrayValue[22];
            step9IscsN24.Text = stringArrayValue[23];
            step9IscsN25.Text = stringArrayValue[24];
            step9IscsN26.Text = stringArrayValue[25];
            step9IscsN27.Text = stringArrayValue[26];
            step9IscsN28.Text = stringArrayValue[27];
            step9IscsN29.Text = stringArrayValue[28];
            step9IscsN30.Text = stringArrayValue[29];
            step9IscsN31.Text = stringArrayValue[30];
            step9IscsN32.Text = stringArrayValue[31];
            step9IscsN33.Text = stringArrayValue[32];
            step9IscsN34.Text = stringArrayValue[33];
            step9IscsN35.Text = stringArrayValue[34];
            step9IscsN36.Text = stringArrayValue[35];
            step9IscsN37.Text = stringArrayValue[36];
            step9IscsN38.Text = stringArrayValue[37];
            step9IscsN39.Text = stringArrayValue[38];
            step9IscsN40.Text = stringArrayValue[39];
            step9IscsN41.Text = stringArrayValue[40];
            step9IscsN42.Text = stringArrayValue[41];
            step9IscsN43.Text = stringArrayValue[42];
            step9IscsN44.Text = stringArrayValue[43];
            step9IscsN45.Text = stringArrayValue[44];
            step9IscsN46.Text = stringArrayValue[45];
            step9IscsN47.Text = stringArrayValue[46];
            step9IscsN48.Text = stringArrayValue[47];
            step9IscsN49.Text = stringArrayValue[48];
            step9IscsN50.Text = stringArrayValue[49];
            // The birthdate column uses the same mapping, so a child's name and date always land
            // on the same row number.
            step9IscsD1.Text = stringDValue[0];
            step9IscsD2.Text = stringDValue[1];
            step9IscsD3.Text = stringDValue[2];
            step9IscsD4.Text = stringDValue[3];
            step9IscsD5.Text = stringDValue[4];
            step9IscsD6.Text = stringDValue[5];
            step9IscsD7.Text = stringDValue[6];
            step9IscsD8.Text = stringDValue[7];
            step9IscsD9.Text = stringDValue[8];
            step9IscsD10.Text = stringDValue[9];
            step9IscsD11.Text = stringDValue[10];
            step9IscsD12.Text = stringDValue[11];
            step9IscsD13.Text = stringDValue[12];
            step9IscsD14.Text = stringDValue[13];
            step9IscsD15.Text = stringDValue[14];
            step9IscsD16.Text = stringDValue[15];
            step9IscsD17.Text = stringDValue[16];
            step9IscsD18.Text = stringDValue[17];
            step9IscsD19.Text = stringDValue[18];
            step9IscsD20.Text = stringDValue[19];
            step9IscsD21.Text = stringDValue[20];
            step9IscsD22.Text = stringDValue[21];
            step9IscsD23.Text = stringDValue[22];
            step9IscsD24.Text = stringDValue[23];
            step9IscsD25.Text = stringDValue[24];
            step9IscsD26.Text = stringDValue[25];
            step9IscsD27.Text = stringDValue[26];
            step9IscsD28.Text = stringDValue[27];
            step9IscsD29.Text = stringDValue[28];
            step9IscsD30.Text = stringDValue[29];
            step9IscsD31.Text = stringDValue[30];
            step9IscsD32.Text = stringDValue[31];
            step9IscsD33.Text = stringDValue[32];
            step9IscsD34.Text = stringDValue[33];
            step9IscsD35.Text = stringDValue[34];
            step9IscsD36.Text = stringDValue[35];
            step9IscsD37.Text = stringDValue[36];
            step9IscsD38.Text = stringDValue[37];
            step9IscsD39.Text = stringDValue[38];
            step9IscsD40.Text = stringDValue[39];
            step9IscsD41.Text = stringDValue[40];
            step9IscsD42.Text = stringDValue[41];
            step9IscsD43.Text = stringDValue[42];
            step9IscsD44.Text = stringDValue[43];
            step9IscsD45.Text = stringDValue[44];
            step9IscsD46.Text = stringDValue[45];
            step9IscsD47.Text = stringDValue[46];
            step9IscsD48.Text = stringDValue[47];
            step9IscsD49.Text = stringDValue[48];
            step9IscsD50.Text = stringDValue[49];
        }

        /// <summary>
        /// The result adds the column's rate times the amount above 28250 to the column's flat
        /// amount. For column 1 and 30000, the excess is 1750, times 0.0681 gives 119.175, and
        /// adding 2231 gives 2350.175, which rounds to 2350.18 with ties to even. A findval below
        /// 28250 makes the excess negative, so the result falls below the flat amount. A colval
        /// outside 1 to 5 returns 0. The findval parameter hides the property of the same name.
        /// </summary>
        private decimal highincome(int colval, decimal findval)
        {
            decimal abovetop = findval - 28250; 
            double percent = 0;
            double flatrate = 0;
            if (colval == 1)
            {
                percent = 0.0681;
                flatrate = 2231;
            }
            if (colval == 2)
            {
                percent = 0.0722;
                flatrate = 2803;
            }
            if (colval == 3)
            {
                percent = 0.0777;
                flatrate = 2954;
            }
            if (colval == 4)
            {
                percent = 0.0805;
                flatrate = 3294;
            }
            if (colval == 5)
            {
                percent = 0.0866;
                flatrate = 3624;
            }
            // The double rate and flat amount are converted to decimal before the arithmetic, so
            // the multiply and add run in decimal. The conversion keeps these short constants
            // exact.
            decimal calcpercent = decimal.Multiply(abovetop,(decimal)percent);
            decimal cprplusrate = decimal.Add(calcpercent, (decimal)flatrate);
            decimal cprplusrateround = Math.Round(cprplusrate, 2);
            return cprplusrateround;
        } 
    }
}
