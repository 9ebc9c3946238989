/*
 * Works out which parent is primary, alternate or split from the timesharing day entries, then
 * each parent's average days per counted child and each parent's in-home and not-in-home child
 * credits, and writes every result into step 9 text boxes. daycheck reads its inputs straight from
 * the text boxes of earlier steps and adds into class fields (momdays, daddays, momchild,
 * dadchild, momequal, dadequal, totalchild) that it never resets. Credits come from the table
 * returned by Schedule. Each credit block resets the shared fields rowval, tempval and findval.
 * When income is non-zero it also sets creditparent, credittype and creditchildren before calling
 * highincomecredit and credcap, so those calls see whichever block ran last. The method ends by
 * capping each parent's not-in-home credit at that parent's step 5 support amount and then calling
 * ptacalc.
 */
using System;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace CalroTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Reads every input from controls and writes every result to controls; it returns nothing.
        /// Every numeric box it converts (day entries, incomes, self tax, step 5 support) must hold
        /// text Convert.ToDecimal can parse. Otherwise a FormatException stops the method partway,
        /// with earlier outputs already written and later ones unchanged.
        /// </summary>
        private void daycheck()
        {
            // An empty name is the only test of whether a person takes part. The comparison is
            // against the exact empty string, so a name made only of spaces counts as present.
            String caretakername = nonParentCareTaker.Text, momname = mother.Text, dadname = father.Text;
            // Each designation string ends up either "X" or empty. Only the branches below set
            // them, and the same values are copied into both the Mt and Mc groups of step 9 boxes.
            String fatherprp = "", caretakerprp = "", motherprp = "",
                    motherarp = "", fatherarp = "", mothersplit = "", fathersplit = "";
            // The three arrays are index-aligned: slot i of each holds the same child's day entry
            // for mother, father and caretaker, for ten children at most.
            String[] momdaylist = { step9Mtdm1.Text, step9Mtdm2.Text, step9Mtdm3.Text, step9Mtdm4.Text, step9Mtdm5.Text, step9Mtdm6.Text, step9Mtdm7.Text, step9Mtdm8.Text, step9Mtdm9.Text, step9Mtdm10.Text };
            String[] daddaylist = { step9Mtdf1.Text, step9Mtdf2.Text, step9Mtdf3.Text, step9Mtdf4.Text, step9Mtdf5.Text, step9Mtdf6.Text, step9Mtdf7.Text, step9Mtdf8.Text, step9Mtdf9.Text, step9Mtdf10.Text };
            String[] caretakerdaylist = { step9Mtdct1.Text, step9Mtdct2.Text, step9Mtdct3.Text, step9Mtdct4.Text, step9Mtdct5.Text, step9Mtdct6.Text, step9Mtdct7.Text, step9Mtdct8.Text, step9Mtdct9.Text, step9Mtdct10.Text };
            int i;
            // With a caretaker named, the caretaker is always marked primary and each named parent
            // is marked alternate. The parent-versus-parent comparison in the else branch is then
            // skipped.
            if (caretakername != "")
            {
                caretakerprp = "X";
                if (momname != "")
                {
                    motherarp = "X";
                }
                if (dadname != "")
                {
                    fatherarp = "X";
                }
                // Every slot is visited and a child is counted for each person whose entry in that
                // slot is non-empty. One child can therefore add to totalchild, momchild and
                // dadchild at once.
                for (i = 0; i < (caretakerdaylist.Length); i++)
                {
                    //IF CHILDREN ARE MOVING TO NCP THEN PARENTS NEED 100% NIGHTS TO GET DAYS.
                    if (caretakerdaylist[i] != "")
                    {
                        //ONCE IT IS DETERMINED THAT THE TIMESHARING PLAN HAS NC THEN I CAN TALLY UP NO. OF CHILDREN IN NC PER PARENT
                        totalchild += 1;
                    }
                    if (momdaylist[i] != "")
                    {
                        // The text "182.5" is matched literally. An entry such as "182.50" is
                        // converted and summed as ordinary days instead of being counted in
                        // momequal. Equal-time days are not summed here and are only added back
                        // later when a parent is primary or split, which never happens in the
                        // caretaker case.
                        momchild += 1;
                        //HELPS PARENTS THAT HAVE MORE THAN 1 CYCLE IN 14 DAYS
                        //IF IT EQUALS 182.5 DO NOTHING BUT FIND OUT NUMBER OF 182.5 DAYS
                        ///IN THEORY YOU CAN'T HAVE MORE THAN ONE CHILD w/ 182.5 DAYS BUT TO RETURN AN INTEGER OR
                        ///KEEP UP W/ CHILDREN OF 182.5 IN INCASE OF SPLIT CUST. CAN HAVE 182.5 FOR SEPARATE CHILDREN.
                        if (momdaylist[i] != "182.5") //REGULAR CALCULATION FOR NON 182.5 DAYS
                        {
                            momdays = Convert.ToDecimal(momdaylist[i]) + momdays;
                        }
                        else
                            momequal++;
                    }
                    // Same tally for the father, using dadchild, daddays and dadequal.
                    if (daddaylist[i] != "")
                    {
                        dadchild += 1;
                        if (daddaylist[i] != "182.5")
                        {
                            daddays = Convert.ToDecimal(daddaylist[i]) + daddays;
                        }
                        else
                            dadequal++;
                    }
                }
            }
            else
            {
                // Without a caretaker, each child in a slot is counted for exactly one parent, the
                // one with fewer days, and only that parent's days are summed. Example: mother 250
                // and father 115 gives dadchild + 1 and daddays + 115. On a tie such as 200 and
                // 200, the else branch counts the child for the mother.
                for (i = 0; i < (momdaylist.Length); i++)
                {
                    // A slot is skipped when the mother's entry is empty or exactly "182.5", or
                    // when the father's entry is empty. A slot with only one parent filled in is
                    // never counted in this loop.
                    if (momdaylist[i] != "" && momdaylist[i] != "182.5" && daddaylist[i] != "")
                    {
                        if (Convert.ToDecimal(momdaylist[i]) > Convert.ToDecimal(daddaylist[i]))
                        {
                            dadchild += 1;
                            daddays += Convert.ToDecimal(daddaylist[i]);
                        }
                        else
                        {
                            momchild += 1;
                            momdays += Convert.ToDecimal(momdaylist[i]);
                        }
                    }
                }
                // Equal-time children are placed after the first loop so its counts decide who
                // gets them. They go to the father when the mother has none counted or both
                // parents already have children, and to the mother only when she alone has
                // children counted. Example: momchild 1 and dadchild 0 gives the 182.5 child to
                // the mother, and a second one follows her too.
                for (i = 0; i < (momdaylist.Length); i++)
                {
                    if (momdaylist[i] == "182.5")
                    {
                        if (momchild == 0 || (momchild != 0 && dadchild != 0))
                        {
                            dadchild += 1;
                            dadequal++;
                        }
                        else
                        {
                            momchild += 1;
                            momequal++;
                        }
                    }
                }
            }
            // With no caretaker, children counted for both parents means split custody; otherwise
            // the parent counted for fewer children is primary. Example: momchild 0 and dadchild 2
            // makes the mother primary and the father alternate. When both counts are 0, the last
            // branch makes the father primary.
            if (caretakername == "")
            {
                if (momchild > 0 && dadchild > 0)
                {
                    if (dadchild > 0)
                    {
                        mothersplit = "X"; fathersplit = "X";
                    }
                    else
                    {
                        fatherprp = "X"; motherarp = "X";
                    }
                }
                else if (momchild < dadchild)
                {
                    motherprp = "X"; fatherarp = "X";
                }
                else
                { fatherprp = "X"; motherarp = "X"; }
            }
            //CONSIDERING THE GROUNDRULES THE CHILDREN ARE SPLIT BY EVEN ONLY UNDER THE FOLLOWING CIRCUMSTANCES WHICH IS A 182.5 ONLY NO NIGHTS
            if (motherprp == "X" || mothersplit == "X")
            {
                // The 182.5 days held back from the sums are restored here. With the mother
                // primary or split, the father's days gain 182.5 for each dadequal child. Example:
                // dadequal 1 and daddays 115 gives 297.5.
                if (dadequal != 0 || momequal != 0)
                {
                    //IF DAD IS PRIMARY THEN DAD WOULD HAVE MORE NO. OF CHILDREN WHICH IS 182.5  MOM WOULD HAVE FEWER CHILDREN BY COMPARISON
                    daddays += (182.5m * dadequal);
                }
            }
            // With the father primary, the mother's days gain 182.5 per momequal child instead.
            // Equal-time counts on the other parent's side are not added in either branch.
            if (fatherprp == "X")
            {
                if (dadequal != 0 || momequal != 0)
                {
                    momdays += (182.5m * momequal);
                }
            }
            // The Mt and Mc groups of step 9 receive identical designation flags.
            step9MtMotherPrp.Text = motherprp;//PRIMARY PARENT CALCULATIONS
            step9MtCareTakerPrp.Text = caretakerprp;
            step9MtFatherPrp.Text = fatherprp;
            step9MtMotherArp.Text = motherarp;
            step9MtFatherArp.Text = fatherarp;
            step9MtMotherSplit.Text = mothersplit;
            step9MtFatherSplit.Text = fathersplit;
            step9McMotherPrp.Text = motherprp;
            step9McCareTakerPrp.Text = caretakerprp;
            step9McFatherPrp.Text = fatherprp;
            step9McMotherArp.Text = motherarp;
            step9McFatherArp.Text = fatherarp;
            step9McMotherSplit.Text = mothersplit;
            step9McFatherSplit.Text = fathersplit;

            step9MtMotherAvgDays.Text = "0";
            step9MtFatherAvgDays.Text = "0";
            // The raw day totals are written first and then replaced below by the per-child
            // average read back from the same box. The box holds the total only between these
            // statements.
            step9MtMotherAvgDays.Text = momdays.ToString();
            step9MtFatherAvgDays.Text = daddays.ToString();
            //IN THEORY IN THE SYSTEM WE MAKE HALF OF THE CHILD DAYS IF ITS ONLY 182.5 SPLIT...BUT IN THE EXCEL CALC YOU CALC THE AVG DAYS FIRST THEN SPLIT DIVIDED INTO 2
            if (momdays != 0)
            {
                // If any of the 30 step 2 entries for mother, father or children is exactly
                // "182.5", the average is left unrounded. Otherwise Math.Round rounds it to a
                // whole number, sending halves to the even neighbour. Example: 229 days over 2
                // children is 114.5, kept as is in the first case and 114 in the second.
                if (step2M1.Text == "182.5" || step2M2.Text == "182.5" || step2M3.Text == "182.5" || step2M4.Text == "182.5" || step2M5.Text == "182.5" || step2M6.Text == "182.5" || step2M7.Text == "182.5" || step2M8.Text == "182.5" || step2M9.Text == "182.5" || step2M10.Text == "182.5" || step2F1.Text == "182.5" || step2F2.Text == "182.5" || step2F3.Text == "182.5" || step2F4.Text == "182.5" || step2F5.Text == "182.5" || step2F6.Text == "182.5" || step2F7.Text == "182.5" || step2F8.Text == "182.5" || step2F9.Text == "182.5" || step2F10.Text == "182.5" || step2Ch1.Text == "182.5" || step2Ch2.Text == "182.5" || step2Ch3.Text == "182.5" || step2Ch4.Text == "182.5" || step2Ch5.Text == "182.5" || step2Ch6.Text == "182.5" || step2Ch7.Text == "182.5" || step2Ch8.Text == "182.5" || step2Ch9.Text == "182.5" || step2Ch10.Text == "182.5")
                {
                    // momchild includes equal-time children counted above, even when their 182.5
                    // days were not added to momdays.
                    decimal m = Convert.ToDecimal(step9MtMotherAvgDays.Text) / momchild;
                    step9MtMotherAvgDays.Text = m.ToString();
                }
                else
                {
                    decimal m = Math.Round(Convert.ToDecimal(step9MtMotherAvgDays.Text) / momchild);

                    step9MtMotherAvgDays.Text = m.ToString();
                }
            }
            // The father's average follows the same rule with daddays and dadchild. A zero total
            // skips the division and leaves the total as written.
            if (daddays != 0)
            {
                if (step2M1.Text == "182.5" || step2M2.Text == "182.5" || step2M3.Text == "182.5" || step2M4.Text == "182.5" || step2M5.Text == "182.5" || step2M6.Text == "182.5" || step2M7.Text == "182.5" || step2M8.Text == "182.5" || step2M9.Text == "182.5" || step2M10.Text == "182.5" || step2F1.Text == "182.5" || step2F2.Text == "182.5" || step2F3.Text == "182.5" || step2F4.Text == "182.5" || step2F5.Text == "182.5" || step2F6.Text == "182.5" || step2F7.Text == "182.5" || step2F8.Text == "182.5" || step2F9.Text == "182.5" || step2F10.Text == "182.5" || step2Ch1.Text == "182.5" || step2Ch2.Text == "182.5" || step2Ch3.Text == "182.5" || step2Ch4.Text == "182.5" || step2Ch5.Text == "182.5" || step2Ch6.Text == "182.5" || step2Ch7.Text == "182.5" || step2Ch8.Text == "182.5" || step2Ch9.Text == "182.5" || step2Ch10.Text == "182.5")
                {
                    decimal m = Convert.ToDecimal(step9MtFatherAvgDays.Text) / dadchild;
                    step9MtFatherAvgDays.Text = m.ToString();
                }
                else
                {
                    decimal m = Math.Round(Convert.ToDecimal(step9MtFatherAvgDays.Text) / dadchild);
                    step9MtFatherAvgDays.Text = m.ToString();
                }
            }

            // Each parent's amount is income minus the self tax box, each rounded to cents before
            // subtracting. The same value is recomputed just below as momgross and dadgross for
            // the credit lookups and may be negative.
            step9McGrossIncomeMother.Text = (Math.Round(Convert.ToDecimal(motherIncome.Text), 2) - Math.Round(Convert.ToDecimal(motherSelfTax.Text), 2)).ToString("0.00");
            step9McGrossIncomeFather.Text = (Math.Round(Convert.ToDecimal(fatherIncome.Text), 2) - Math.Round(Convert.ToDecimal(fatherSelfTax.Text), 2)).ToString("0.00");

            decimal momgross = Math.Round(Convert.ToDecimal(motherIncome.Text), 2) - Math.Round(Convert.ToDecimal(motherSelfTax.Text), 2);
            decimal dadgross = Math.Round(Convert.ToDecimal(fatherIncome.Text), 2) - Math.Round(Convert.ToDecimal(fatherSelfTax.Text), 2);

            // These four counts are how many of the ten step 4 (in home) and step 5 (not in home)
            // child slots are non-empty for each parent. Each count later selects the schedule
            // column.
            int momih = 0, dadih = 0, momnih = 0, dadnih = 0;
            String[] momihchildren = { step4ChM1.Text, step4ChM2.Text, step4ChM3.Text, step4ChM4.Text, step4ChM5.Text, step4ChM6.Text, step4ChM7.Text, step4ChM8.Text, step4ChM9.Text, step4ChM10.Text }; //child is in home
            String[] momnihchildren = { step5ChM1.Text, step5ChM2.Text, step5ChM3.Text, step5ChM4.Text, step5ChM5.Text, step5ChM6.Text, step5ChM7.Text, step5ChM8.Text, step5ChM9.Text, step5ChM10.Text }; //child is not in homec
            String[] dadihchildren = { step4ChF1.Text, step4ChF2.Text, step4ChF3.Text, step4ChF4.Text, step4ChF5.Text, step4ChF6.Text, step4ChF7.Text, step4ChF8.Text, step4ChF9.Text, step4ChF10.Text }; //child is in home
            String[] dadnihchildren = { step5ChF1.Text, step5ChF2.Text, step5ChF3.Text, step5ChF4.Text, step5ChF5.Text, step5ChF6.Text, step5ChF7.Text, step5ChF8.Text, step5ChF9.Text, step5ChF10.Text }; //child is not in homec
            for (i = 0; i < (momihchildren.Length); i++)
            {
                if (momihchildren[i] != "")
                    momih = momih + 1;//this is for moms inhome children
            }
            for (i = 0; i < (momnihchildren.Length); i++)
            {
                if (momnihchildren[i] != "")
                    momnih = momnih + 1;//this is for moms not in home
            }
            for (i = 0; i < (dadihchildren.Length); i++)
            {
                if (dadihchildren[i] != "")
                    dadih = dadih + 1;//this is for dads in home
            }
            for (i = 0; i < (dadnihchildren.Length); i++)
            {
                if (dadnihchildren[i] != "")
                    dadnih = dadnih + 1;//this is for dads not in home
            }
            // Step 5 support amounts rounded to cents. They are shown in the not-in-home blocks,
            // and the same step 5 boxes, read again at the end, cap the not-in-home credits.
            decimal momdocsupport = Math.Round(Convert.ToDecimal(step5Mdms.Text), 2);
            decimal daddocsupport = Math.Round(Convert.ToDecimal(step5Fdms.Text), 2);
            // The step 4 and step 5 child and DB entries are copied slot for slot into the
            // matching step 9 boxes. None of them is parsed here.
            step9IHC1Mom.Text = step4ChM1.Text;
            step9IHC2Mom.Text = step4ChM2.Text;
            step9IHC3Mom.Text = step4ChM3.Text;
            step9IHC4Mom.Text = step4ChM4.Text;
            step9IHC5Mom.Text = step4ChM5.Text;
            step9IHC6Mom.Text = step4ChM6.Text;
            step9IHC7Mom.Text = step4ChM7.Text;
            step9IHC8Mom.Text = step4ChM8.Text;
            step9IHC9Mom.Text = step4ChM9.Text;
            step9IHC10Mom.Text = step4ChM10.Text;
            step9IHDB1Mom.Text = step4DM1.Text;
            step9IHDB2Mom.Text = step4DM2.Text;
            step9IHDB3Mom.Text = step4DM3.Text;
            step9IHDB4Mom.Text = step4DM4.Text;
            step9IHDB5Mom.Text = step4DM5.Text;
            step9IHDB6Mom.Text = step4DM6.Text;
            step9IHDB7Mom.Text = step4DM7.Text;
            step9IHDB8Mom.Text = step4DM8.Text;
            step9IHDB9Mom.Text = step4DM9.Text;
            step9IHDB10Mom.Text = step4DM10.Text;
            step9NIHC1Mom.Text = step5ChM1.Text;
            step9NIHC2Mom.Text = step5ChM2.Text;
            step9NIHC3Mom.Text = step5ChM3.Text;
            step9NIHC4Mom.Text = step5ChM4.Text;
            step9NIHC5Mom.Text = step5ChM5.Text;
            step9NIHC6Mom.Text = step5ChM6.Text;
            step9NIHC7Mom.Text = step5ChM7.Text;
            step9NIHC8Mom.Text = step5ChM8.Text;
            step9NIHC9Mom.Text = step5ChM9.Text;
            step9NIHC10Mom.Text = step5ChM10.Text;
            step9NIHDB1Mom.Text = step5DM1.Text;
            step9NIHDB2Mom.Text = step5DM2.Text;
            step9NIHDB3Mom.Text = step5DM3.Text;
            step9NIHDB4Mom.Text = step5DM4.Text;
            step9NIHDB5Mom.Text = step5DM5.Text;
            step9NIHDB6Mom.Text = step5DM6.Text;
            step9NIHDB7Mom.Text = step5DM7.Text;
            step9NIHDB8Mom.Text = step5DM8.Text;
            step9NIHDB9Mom.Text = step5DM9.Text;
            step9NIHDB10Mom.Text = step5DM10.Text;
            step9IHC1Dad.Text = step4ChF1.Text;
            step9IHC2Dad.Text = step4ChF2.Text;
            step9IHC3Dad.Text = step4ChF3.Text;
            step9IHC4Dad.Text = step4ChF4.Text;
            step9IHC5Dad.Text = step4ChF5.Text;
            step9IHC6Dad.Text = step4ChF6.Text;
            step9IHC7Dad.Text = step4ChF7.Text;
            step9IHC8Dad.Text = step4ChF8.Text;
            step9IHC9Dad.Text = step4ChF9.Text;
            step9IHC10Dad.Text = step4ChF10.Text;
            step9IHDB1Dad.Text = step4DF1.Text;
            step9IHDB2Dad.Text = step4DF2.Text;
            step9IHDB3Dad.Text = step4DF3.Text;
            step9IHDB4Dad.Text = step4DF4.Text;
            step9IHDB5Dad.Text = step4DF5.Text;
            step9IHDB6Dad.Text = step4DF6.Text;
            step9IHDB7Dad.Text = step4DF7.Text;
            step9IHDB8Dad.Text = step4DF8.Text;
            step9IHDB9Dad.Text = step4DF9.Text;
            step9IHDB10Dad.Text = step4DF10.Text;
            step9NIHC1Dad.Text = step5ChF1.Text;
            step9NIHC2Dad.Text = step5ChF2.Text;
            step9NIHC3Dad.Text = step5ChF3.Text;
            step9NIHC4Dad.Text = step5ChF4.Text;
            step9NIHC5Dad.Text = step5ChF5.Text;
            step9NIHC6Dad.Text = step5ChF6.Text;
            step9NIHC7Dad.Text = step5ChF7.Text;
            step9NIHC8Dad.Text = step5ChF8.Text;
            step9NIHC9Dad.Text = step5ChF9.Text;
            step9NIHC10Dad.Text = step5ChF10.Text;
            step9NIHDB1Dad.Text = step5DF1.Text;
            step9NIHDB2Dad.Text = step5DF2.Text;
            step9NIHDB3Dad.Text = step5DF3.Text;
            step9NIHDB4Dad.Text = step5DF4.Text;
            step9NIHDB5Dad.Text = step5DF5.Text;
            step9NIHDB6Dad.Text = step5DF6.Text;
            step9NIHDB7Dad.Text = step5DF7.Text;
            step9NIHDB8Dad.Text = step5DF8.Text;
            step9NIHDB9Dad.Text = step5DF9.Text;
            step9NIHDB10Dad.Text = step5DF10.Text;
            //WHOLE NEW WORLD is In Home Credit
            System.Data.DataTable dt = Schedule();
            // dt is read with column 0 as an income key, scanned top to bottom, and columns 1 to 5
            // as the credit for that many children. That is why each child count is capped at 5
            // before indexing.
            if (momih > 0)
            {
                // rowval, tempval and findval are shared fields, so each of the four blocks resets
                // them before its own lookup.
                rowval = 0;
                tempval = 0;
                findval = 0;
                findval = momgross;


                step9McInHomeQualChildMother.Text = "# " + momih.ToString();

                // More than five children uses the five-child column, while the count displayed
                // above keeps the real number.
                if (momih > 5)
                {
                    momih = 5;
                    step9McInHomePlus.Text = "5+ Children";
                }
                // A gross of exactly zero skips the lookup. The three mother in-home credit boxes
                // then keep their earlier text unless credcap below returns non-zero.
                if (findval != 0)
                {
                    // creditparent, credittype and creditchildren are set only inside this lookup
                    // branch. When income is zero they keep the values from the previous block
                    // while highincomecredit and credcap run.
                    creditparent = "A";
                    credittype = "IH";

                    // Reads rows until a key reaches or passes the income, or equals 28250, and
                    // the step back then lands on the last row read. Example with keys 0, 100, 200
                    // and income 150: rows 0 to 2 are read, rowval ends at 3 and steps back to 2,
                    // the row keyed 200. An income above every key relies on a row keyed 28250 to
                    // stop the scan. A negative income never enters the loop, and Math.Max keeps
                    // the row at 0.
                    while (tempval != 28250 && tempval < findval)
                    {
                        tempval = Convert.ToDecimal(dt.Rows[rowval][0]);
                        rowval += 1;
                    }
                    rowval = Math.Max(rowval - 1, 0);
                    // momih is at most 5 here, so it always selects a credit column and never
                    // column 0.
                    holdit = Convert.ToDecimal(dt.Rows[rowval][momih]);
                    creditchildren = momih;
                    step9MctcsoMother.Text = holdit.ToString("0.00");
                    // A negative gross still shows the table value, but the credit carried forward
                    // is zeroed.
                    if(momgross < 0)
                    {
                        holdit = 0;
                    }
                    // Only 75 percent of the table value becomes the credit, e.g. 400.00 becomes
                    // 300.00. The adjusted box and the step 9 Mt box receive the same rounded
                    // value.
                    holdit = holdit * 0.75m;
                    step9McadjtcsoMother.Text = Math.Round(holdit, 2).ToString();
                    step9MtInHomeCreditMother.Text = Math.Round(holdit, 2).ToString();
                }
                // Above 28250, the highincomecredit result replaces whatever the table lookup
                // wrote, with the same 75 percent factor applied.
                if (momgross > 28250)
                {
                    decimal h = highincomecredit();//bascially plugs in rowval 0 col 1 while holding onto hi income in case user specified
                    step9MctcsoMother.Text = Math.Round(h, 2).ToString("0.00");
                    decimal hh = h * 0.75m;
                    step9McadjtcsoMother.Text = Math.Round(hh, 2).ToString();
                    step9MtInHomeCreditMother.Text = Math.Round(hh, 2).ToString();
                }
                // A non-zero credcap result overrides both earlier results for this parent; a zero
                // result leaves them in place.
                double cc = credcap();
                if (cc != 0) //checks to see if the 80% award caused more total credits than 0.  IF so then result will be greater or less than 0.
                {
                    holdit = Convert.ToDecimal(cc);
                    step9MctcsoMother.Text = Math.Round(holdit, 2).ToString("0.00");
                    holdit = holdit * 0.75m;
                    step9McadjtcsoMother.Text = Math.Round(holdit, 2).ToString();
                    step9MtInHomeCreditMother.Text = Math.Round(holdit, 2).ToString();
                }
            }
            else
            {
                // With no in-home children, every mother in-home output is set to zero so no
                // earlier value remains.
                step9McInHomeQualChildMother.Text = "0";
                step9MctcsoMother.Text = "0.00";
                step9McadjtcsoMother.Text = "0.00";
                step9MtInHomeCreditMother.Text = "0.00";
            }
            // Repeats the mother's in-home steps with dadgross, dadih and creditparent "B".
            // Because it runs after her block, the shared fields now describe the father when
            // highincomecredit and credcap are called.
            if (dadih > 0)
            {
                rowval = 0;
                tempval = 0;
                findval = 0;
                findval = dadgross;
                step9McInHomeQualChildFather.Text = "# " + dadih.ToString();
                // Both parents write the same step9McInHomePlus box; this method only sets it and
                // never clears it.
                if (dadih > 5)
                {
                    dadih = 5;
                    step9McInHomePlus.Text = "5+ Children";
                }
                if (findval != 0)
                {
                    creditparent = "B";
                    credittype = "IH";
                    while (tempval != 28250 && tempval < findval)
                    {
                        tempval = Convert.ToDecimal(dt.Rows[rowval][0]);
                        rowval += 1;
                    }
                    rowval = Math.Max(rowval - 1, 0);
                    holdit = 0;
                    holdit = Convert.ToDecimal(dt.Rows[rowval][dadih]);
                    creditchildren = dadih;
                    step9MctcsoFather.Text = Math.Round(holdit, 2).ToString("0.00");
                    if(dadgross < 0)
                    {
                        holdit = 0;
                    }
                    holdit = holdit * 0.75m;
                    step9McadjtcsoFather.Text = Math.Round(holdit, 2).ToString();
                    step9MtInHomeCreditFather.Text = Math.Round(holdit, 2).ToString();
                }
                if (dadgross > 28250)
                {
                    decimal h = highincomecredit();//bascially plugs in rowval 0 col 1 while holding onto hi income in case user specified
                    step9MctcsoFather.Text = Math.Round(h, 2).ToString("0.00");
                    decimal hh = h * 0.75m;
                    step9McadjtcsoFather.Text = Math.Round(hh, 2).ToString();
                    step9MtInHomeCreditFather.Text = Math.Round(hh, 2).ToString();
                }
                double cc = credcap();
                if (cc != 0) //checks to see if the 80% award caused more total credits than 0.  IF so then result will be greater or less than 0.
                {
                    holdit = Convert.ToDecimal(cc);
                    step9MctcsoFather.Text = Math.Round(holdit, 2).ToString("0.00");
                    holdit = holdit * 0.75m;
                    step9McadjtcsoFather.Text = Math.Round(holdit, 2).ToString();
                    step9MtInHomeCreditFather.Text = Math.Round(holdit, 2).ToString();
                }
            }
            else
            {
                step9McInHomeQualChildFather.Text = "0";
                step9MctcsoFather.Text = "0.00";
                step9McadjtcsoFather.Text = "0.00";
                step9MtInHomeCreditFather.Text = "0.00";
            }
            // The mother's not-in-home block uses credittype "NIH" and momnih and shows her step 5
            // support. It also fills the allowable-credit box that the cap at the end compares
            // against that support.
            if (momnih > 0)
            {
                rowval = 0;
                tempval = 0;
                findval = 0;
                findval = momgross;

                step9McNotInHomeQualChildMother.Text = "# " + momnih.ToString();
                if (momnih > 5)
                {
                    step9McNotInHomePlus.Text = "5+ Children";
                    momnih = 5;
                }
                step9McdocMother.Text = momdocsupport.ToString("0.00");
                if (findval != 0)
                {
                    creditparent = "A";
                    credittype = "NIH";
                    while (tempval != 28250 && tempval < findval)
                    {
                        tempval = Convert.ToDecimal(dt.Rows[rowval][0]);
                        rowval += 1;
                    }
                    rowval = Math.Max(rowval - 1, 0);
                    holdit = 0;
                    holdit = Convert.ToDecimal(dt.Rows[rowval][momnih]);
                    creditchildren = momnih;
                    step9McNIHMother.Text = Math.Round(holdit, 2).ToString("0.00");
                    if(momgross < 0)
                    {
                        holdit = 0;
                    }
                    holdit = holdit * 0.75m;
                    step9McAdjNIHMother.Text = Math.Round(holdit, 2).ToString();
                    step9McNihAllowableCreditMother.Text = Math.Round(holdit, 2).ToString("0.00");
                    step9MtNotInHomeCreditMother.Text = Math.Round(holdit, 2).ToString("0.00");
                }
                if (momgross > 28250)
                {
                    decimal h = highincomecredit();//bascially plugs in rowval 0 col 1 while holding onto hi income in case user specified
                    step9McNIHMother.Text = Math.Round(h, 2).ToString("0.00");
                    decimal hh = h * 0.75m;
                    step9McAdjNIHMother.Text = Math.Round(hh, 2).ToString();
                    step9McNihAllowableCreditMother.Text = Math.Round(hh, 2).ToString("0.00");
                    step9MtNotInHomeCreditMother.Text = Math.Round(hh, 2).ToString("0.00");
                }
                double cc = credcap();
                if (cc != 0) //checks to see if the 80% award caused more total credits than 0.  IF so then result will be greater or less than 0.
                {
                    // The double from credcap is rounded directly for display and converted to
                    // decimal only for the 75 percent step.
                    step9McNIHMother.Text = Math.Round(cc, 2).ToString("0.00");
                    decimal adjusted = Convert.ToDecimal(cc) * 0.75m;
                    step9McAdjNIHMother.Text = Math.Round(adjusted, 2).ToString();

                    step9McNihAllowableCreditMother.Text = Math.Round(adjusted, 2).ToString("0.00");
                    step9MtNotInHomeCreditMother.Text = Math.Round(adjusted, 2).ToString("0.00");

                }

            }
            else
            {
                // All mother not-in-home outputs, including the support display, are zeroed when
                // she has no such children.
                step9McNotInHomeQualChildMother.Text = "0";
                step9McdocMother.Text = "0.00";
                step9McNIHMother.Text = "0.00";
                step9McAdjNIHMother.Text = "0.00";
                step9McNihAllowableCreditMother.Text = "0.00";
                step9MtNotInHomeCreditMother.Text = "0.00";
            }
            // Mirrors the mother's not-in-home block with dadnih, dadgross and creditparent "B",
            // writing the father's counterparts of her boxes.
            if (dadnih > 0)
            {
                rowval = 0;
                tempval = 0;
                findval = 0;
                findval = dadgross;
                step9McNotInHomeQualChildFather.Text = "# " + dadnih.ToString();
                if (dadnih > 5)
                {
                    step9McNotInHomePlus.Text = "5+ Children";
                    dadnih = 5;
                }
                step9McdocFather.Text = daddocsupport.ToString("0.00");
                if (findval != 0)
                {
                    creditparent = "B";
                    credittype = "NIH";
                    while (tempval != 28250 && tempval < findval)
                    {
                        tempval = Convert.ToDecimal(dt.Rows[rowval][0]);
                        rowval += 1;
                    }
                    rowval = Math.Max(rowval - 1, 0);
                    holdit = 0;
                    holdit = Convert.ToDecimal(dt.Rows[rowval][dadnih]);

                    step9MtNotInHomeCreditFather.Text = Math.Round(holdit, 2).ToString();

                    creditchildren = dadnih;
                    step9McNIHFather.Text = Math.Round(holdit, 2).ToString("0.00");
                    if(dadgross < 0)
                    {
                        holdit = 0;
                    }
                    holdit = holdit * 0.75m;
                    step9McAdjNIHFather.Text = Math.Round(holdit, 2).ToString();
                    step9McNihAllowableCreditFather.Text = Math.Round(holdit, 2).ToString();
                    step9MtNotInHomeCreditFather.Text = Math.Round(holdit, 2).ToString();
                }
                if (dadgross > 28250)
                {
                    decimal h = highincomecredit();//bascially plugs in rowval 0 col 1 while holding onto hi income in case user specified
                    step9McNIHFather.Text = Math.Round(h, 2).ToString("0.00");
                    decimal hh = h * 0.75m;
                    step9McAdjNIHFather.Text = Math.Round(hh, 2).ToString();
                    step9McNihAllowableCreditFather.Text = Math.Round(hh, 2).ToString();
                    step9MtNotInHomeCreditFather.Text = Math.Round(hh, 2).ToString();
                }
                double cc = credcap();
                if (cc != 0) //checks to see if the 80% award caused more total credits than 0.  IF so then result will be greater or less than 0.
                {
                    holdit = Convert.ToDecimal(cc);
                    step9McNIHFather.Text = Math.Round(holdit, 2).ToString("0.00");
                    holdit = holdit * 0.75m;
                    step9McAdjNIHFather.Text = Math.Round(holdit, 2).ToString();
                    step9McNihAllowableCreditFather.Text = Math.Round(holdit, 2).ToString();
                    step9MtNotInHomeCreditFather.Text = Math.Round(holdit, 2).ToString();
                }
            }
            else
            {
                // Zeroes every father not-in-home output when he has no such children.
                step9McNotInHomeQualChildFather.Text = "0";
                step9McdocFather.Text = "0.00";
                step9McNIHFather.Text = "0.00";
                step9McAdjNIHFather.Text = "0.00";
                step9McNihAllowableCreditFather.Text = "0.00";
                step9MtNotInHomeCreditFather.Text = "0.00";
            }
            // Normalizes the mother's not-in-home boxes to two decimals. A blank box becomes
            // "0.00" so the conversions below do not throw on empty text.
            if (step9MtNotInHomeCreditMother.Text.Trim() != "")
                step9MtNotInHomeCreditMother.Text = Math.Round(Convert.ToDecimal(step9MtNotInHomeCreditMother.Text), 2).ToString();
            else
                step9MtNotInHomeCreditMother.Text = "0.00";
            step9MtNotInHomeCreditMother.Text = Math.Round(Convert.ToDecimal(step9MtNotInHomeCreditMother.Text), 2).ToString("0.00");
            if (step9McNihAllowableCreditMother.Text.Trim() != "")
                step9McNihAllowableCreditMother.Text = Math.Round(Convert.ToDecimal(step9McNihAllowableCreditMother.Text), 2).ToString();
            else
                step9McNihAllowableCreditMother.Text = "0.00";
            step9McNihAllowableCreditMother.Text = Math.Round(Convert.ToDecimal(step9McNihAllowableCreditMother.Text), 2).ToString("0.00");
            //totalcost
            step5Mdms.Text = Math.Round(Convert.ToDecimal(step5Mdms.Text), 2).ToString();
            // ct1 to ct4 pair each parent's not-in-home credit with that parent's step 5 support.
            // Each support value is rounded to cents and written back to its step 5 box first.
            decimal ct1;
            if (step9MtNotInHomeCreditMother.Text != "")
                ct1 = Convert.ToDecimal(step9MtNotInHomeCreditMother.Text);
            else
                ct1 = 0;
            decimal ct2 = Convert.ToDecimal(step5Mdms.Text);
            // The father's credit box is parsed without a blank check, so it must already hold a
            // number here.
            step9MtNotInHomeCreditFather.Text = Math.Round(Convert.ToDecimal(step9MtNotInHomeCreditFather.Text), 2).ToString();
            step9McNihAllowableCreditMother.Text = Math.Round(Convert.ToDecimal(step9McNihAllowableCreditMother.Text), 2).ToString("0.00");
            step5Fdms.Text = Math.Round(Convert.ToDecimal(step5Fdms.Text), 2).ToString();
            decimal ct3 = Convert.ToDecimal(step9MtNotInHomeCreditFather.Text);
            decimal ct4 = Convert.ToDecimal(step5Fdms.Text);
            // Each not-in-home credit is capped at the support amount. When the credit is at least
            // the support, both the allowable box and the step 9 credit box become the support.
            // Example: credit 300.00 and support 250.00 leave 250.00, while a credit of 200.00
            // stays. tempval is the shared field, reused here only as scratch.
            if (ct1 >= ct2)
            {
                tempval = Math.Round(ct2, 2);
                step9McNihAllowableCreditMother.Text = tempval.ToString("0.00");
                step9MtNotInHomeCreditMother.Text = tempval.ToString("0.00");
            }
            if (ct3 >= ct4)
            {
                tempval = Math.Round(ct4, 2);
                step9McNihAllowableCreditFather.Text = tempval.ToString("0.00");
                step9MtNotInHomeCreditFather.Text = tempval.ToString("0.00");
            }

            // ptacalc runs last, after every designation, average and credit box above has been
            // written.
            ptacalc();

        }
    }
}
