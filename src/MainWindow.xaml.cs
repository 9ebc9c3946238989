/*
 * Holds the window's shared values, its constructor, and the help and validation handlers for the
 * first five steps. Help handlers replace a step's help text block with fixed guidance. Each
 * LostFocus validator resets its help block to the placeholder text and runs its checks in order,
 * so the last failing check's message is the one left. It then enables the later tabs only if the
 * placeholder survived. Mouse-over handlers rerun the previous step's validator, and
 * validateNumeric, toNumber, validateInteger and sum parse the text boxes for those checks.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace CalroTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// These are shared values used across the partial class. fillsummary stores its
        /// mother-to-father ratios in tempval, padlower passes totalchild, momequal and dadequal to
        /// fillsummary, and fillsummary reads momchild and dadchild directly.
        /// </summary>
        public decimal holdit { get; set; }
        public int rowval { get; set; }
        public decimal tempval { get; set; }
        public decimal findval { get; set; }
        public string creditparent { get; set; }
        public string credittype { get; set; }
        public int creditchildren { get; set; }
        public int totalchild { get; set; }
        public int momchild { get; set; }
        public int dadchild { get; set; }
        public decimal momequal { get; set; }
        public decimal dadequal { get; set; }
        public decimal momdays { get; set; }
        public decimal daddays { get; set; }
        public decimal shareA { get; set; }
        public decimal shareB { get; set; }
        /// <summary>
        /// InitializeComponent builds the controls declared in the XAML, so no text box can be read
        /// before it runs.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

        }
        private void TabItem_GotFocus_1(object sender, RoutedEventArgs e)
        {
            
        }
        /// <summary>
        /// Help-link handlers like this one only replace the text in HelpWindow1 and change no
        /// focus state.
        /// </summary>
        private void NonParentCareTaker_Click(object sender, RoutedEventArgs e)
        {
            HelpWindow1.Text = "The person or entity providing care and supervision of a child.  The non-parent caretaker is the child’s Primary Residential Parent.  The caretaker may be a non-parent relative of the child who voluntarily or, pursuant to tribunal order or other legal arrangement, is providing care and supervision of the child (for example, the child’s grandparent).  A caretaker may also be a private or public agency providing custodial care and supervision for the child through voluntary placement by the child’s parent, non-parent relative, or other designated caretaker, or by court order or other legal arrangement (for example, a foster parent).";
        }
        private void TcsesCaseNum_Click(object sender, RoutedEventArgs e)
        {
            HelpWindow1.Text = "TCSES stands for: Tennessee Child Support Enforcement System.  TCSES is the computerized system used by Tennessee’s IV-D program to track child support information.  Private cases may not have a TCSES number and should leave this space blank.";
        }
        /// <summary>
        /// Int32.TryParse accepts an optional sign and surrounding white space, so -5 and 12 pass.
        /// 3000000000 fails here because it exceeds the Int32 range, although validateInteger
        /// accepts it. An empty case number is allowed.
        /// </summary>
        private void TabItem_LostFocus_1(object sender, RoutedEventArgs e)
        {
            int val;
            if (Int32.TryParse(tcsesCaseNum.Text, out val)||tcsesCaseNum.Text == "")
            {
                // Tab2 is the only tab gated here; the later tabs are gated by the step
                // validators.
                Tab2.Focusable = true;
                HelpWindow1.Text = "Click any underlined phrase for help with a particular item";
            }
            else
            {
                // A failing case number replaces the general prompt with this message and leaves
                // Tab2 unfocusable until a later check passes.
                HelpWindow1.Text = "Please enter a valid case id";
                Tab2.Focusable = false;
            }
        }
        private void tcsesCaseNum_LostFocus(object sender, RoutedEventArgs e)
        {
            // validateInteger parses to Int64, so integers far beyond the Int32 range pass, and an
            // empty box also passes.
            if(validateInteger(tcsesCaseNum.Text)||tcsesCaseNum.Text == "")
            {
                Tab2.Focusable=true;
                HelpWindow1.Text="Click any underlined phrase for help with a particular item";
            }
            else
            {
                HelpWindow1.Text = "Please enter a valid case id";
                Tab2.Focusable=false;
            }

        }
        private void TabControl_LostFocus_1(object sender, RoutedEventArgs e)
        {
            // Whenever this handler runs, Tab2 becomes unfocusable again. step2MouseOver and a
            // passing case-number check are what turn it back on.
            Tab2.Focusable = false;
        }
        /// <summary>
        /// Rows are checked as ten parallel sets of boxes: a name, a birthdate, and day counts for
        /// the mother, father and caretaker. Each failing check overwrites HelpWindow2, so only the
        /// last failing message in this order is shown. The tab unlock at the end requires that
        /// none of the checks fired.
        /// </summary>
        private void Step2LostFocus(object sender, RoutedEventArgs e)
        {
            // This placeholder is also the pass marker compared at the end, so both strings must
            // stay identical.
            HelpWindow2.Text = "Text will appear here to assist you";

            // An empty first name box is flagged even when later rows hold names.
            if (step2Ch1.Text == "")
            {
                HelpWindow2.Text = "There must be at least one child listed for this order...";
            }


            // && binds tighter than ||, so each pair tests one row. This fires when any row has a
            // name but no birthdate.
            if (step2Ch1.Text != "" && step2D1.Text == "" || step2Ch2.Text != "" && step2D2.Text == "" || step2Ch3.Text != "" && step2D3.Text == "" || step2Ch4.Text != "" && step2D4.Text == "" || step2Ch5.Text != "" && step2D5.Text == "" || step2Ch6.Text != "" && step2D6.Text == "" || step2Ch7.Text != "" && step2D7.Text == "" || step2Ch8.Text != "" && step2D8.Text == "" || step2Ch9.Text != "" && step2D9.Text == "" || step2Ch10.Text != "" && step2D10.Text == "")
            {
                HelpWindow2.Text = "Please list a child's name for each birthdate listed...";
            }

            // This fires when any row has a birthdate but no name.
            if (step2Ch1.Text == "" && step2D1.Text != "" || step2Ch2.Text == "" && step2D2.Text != "" || step2Ch3.Text == "" && step2D3.Text != "" || step2Ch4.Text == "" && step2D4.Text != "" || step2Ch5.Text == "" && step2D5.Text != "" || step2Ch6.Text == "" && step2D6.Text != "" || step2Ch7.Text == "" && step2D7.Text != "" || step2Ch8.Text == "" && step2D8.Text != "" || step2Ch9.Text == "" && step2D9.Text != "" || step2Ch10.Text == "" && step2D10.Text != "")
            {
                HelpWindow2.Text = "Please list a birthdate for each child listed...";
            }

            // A day box passes when it is empty, parses as a whole Int64, or reads exactly 182.5.
            // So -3 and 12 pass, while 100.5 and 182.50 fail. The mother, father and caretaker
            // boxes of all ten rows are checked.
            if (!validateInteger(step2M1.Text) && step2M1.Text!="182.5" && step2M1.Text != "" || !validateInteger(step2M2.Text) && step2M2.Text != "182.5" && step2M2.Text != "" || !validateInteger(step2M3.Text) && step2M3.Text != "182.5" && step2M3.Text != "" || !validateInteger(step2M4.Text) && step2M4.Text != "182.5" && step2M4.Text != "" || !validateInteger(step2M5.Text) && step2M5.Text != "182.5" && step2M5.Text != "" || !validateInteger(step2M6.Text) && step2M6.Text != "182.5" && step2M6.Text != "" || !validateInteger(step2M7.Text) && step2M7.Text != "182.5" && step2M7.Text != "" || !validateInteger(step2M8.Text) && step2M8.Text != "182.5" && step2M8.Text != "" || !validateInteger(step2M9.Text) && step2M9.Text != "182.5" && step2M9.Text != "" || !validateInteger(step2M10.Text) && step2M10.Text != "182.5" && step2M10.Text != ""
                || !validateInteger(step2F1.Text) && step2F1.Text != "182.5" && step2F1.Text != "" || !validateInteger(step2F2.Text) && step2F2.Text != "182.5" && step2F2.Text != "" || !validateInteger(step2F3.Text) && step2F3.Text != "182.5" && step2F3.Text != "" || !validateInteger(step2F4.Text) && step2F4.Text != "182.5" && step2F4.Text != "" || !validateInteger(step2F5.Text) && step2F5.Text != "182.5" && step2F5.Text != "" || !validateInteger(step2F6.Text) && step2F6.Text != "182.5" && step2F6.Text != "" || !validateInteger(step2F7.Text) && step2F7.Text != "182.5" && step2F7.Text != "" || !validateInteger(step2F8.Text) && step2F8.Text != "182.5" && step2F8.Text != "" || !validateInteger(step2F9.Text) && step2F9.Text != "182.5" && step2F9.Text != "" || !validateInteger(step2F10.Text) && step2F10.Text != "182.5" && step2F10.Text != ""
                || !validateInteger(step2Ct1.Text) && step2Ct1.Text != "182.5" && step2Ct1.Text != "" || !validateInteger(step2Ct2.Text) && step2Ct2.Text != "182.5" && step2Ct2.Text != "" || !validateInteger(step2Ct3.Text) && step2Ct3.Text != "182.5" && step2Ct3.Text != "" || !validateInteger(step2Ct4.Text) && step2Ct4.Text != "182.5" && step2Ct4.Text != "" || !validateInteger(step2Ct5.Text) && step2Ct5.Text != "182.5" && step2Ct5.Text != "" || !validateInteger(step2Ct6.Text) && step2Ct6.Text != "182.5" && step2Ct6.Text != "" || !validateInteger(step2Ct7.Text) && step2Ct7.Text != "182.5" && step2Ct7.Text != "" || !validateInteger(step2Ct8.Text) && step2Ct8.Text != "182.5" && step2Ct8.Text != "" || !validateInteger(step2Ct9.Text) && step2Ct9.Text != "182.5" && step2Ct9.Text != "" || !validateInteger(step2Ct10.Text) && step2Ct10.Text != "182.5" && step2Ct10.Text != "")
            {
                HelpWindow2.Text = "Please only enter whole days...";
            }

            // For each named row the three day boxes must total exactly 365 through sum. 182.5,
            // 182.5 and an empty caretaker box give 365 and pass, while a named child with no days
            // at all sums to 0 and fails.
            if (step2Ch1.Text != "" && sum(step2M1.Text, step2F1.Text, step2Ct1.Text) != 365 || step2Ch2.Text != "" && sum(step2M2.Text, step2F2.Text, step2Ct2.Text) != 365 || step2Ch3.Text != "" && sum(step2M3.Text, step2F3.Text, step2Ct3.Text) != 365 || step2Ch4.Text != "" && sum(step2M4.Text, step2F4.Text, step2Ct4.Text) != 365 || step2Ch5.Text != "" && sum(step2M5.Text, step2F5.Text, step2Ct5.Text) != 365 || step2Ch6.Text != "" && sum(step2M6.Text, step2F6.Text, step2Ct6.Text) != 365 || step2Ch7.Text != "" && sum(step2M7.Text, step2F7.Text, step2Ct7.Text) != 365 || step2Ch8.Text != "" && sum(step2M8.Text, step2F8.Text, step2Ct8.Text) != 365 || step2Ch9.Text != "" && sum(step2M9.Text, step2F9.Text, step2Ct9.Text) != 365 || step2Ch10.Text != "" && sum(step2M10.Text, step2F10.Text, step2Ct10.Text) != 365)
            {
                HelpWindow2.Text = "For each child, the days spent with each parent must add up to 365...";
            }

            // The caretaker check only runs when a caretaker name was entered in step 1.
            if (nonParentCareTaker.Text != "")
            {
                // Each named child needs caretaker days that are neither empty nor the text 0.
                if (step2Ch1.Text != "" && (step2Ct1.Text == "" || step2Ct1.Text == "0") || step2Ch2.Text != "" && (step2Ct2.Text == "" || step2Ct2.Text == "0") || step2Ch3.Text != "" && (step2Ct3.Text == "" || step2Ct3.Text == "0") || step2Ch4.Text != "" && (step2Ct4.Text == "" || step2Ct4.Text == "0") || step2Ch5.Text != "" && (step2Ct5.Text == "" || step2Ct5.Text == "0") || step2Ch6.Text != "" && (step2Ct6.Text == "" || step2Ct6.Text == "0") || step2Ch7.Text != "" && (step2Ct7.Text == "" || step2Ct7.Text == "0") || step2Ch8.Text != "" && (step2Ct8.Text == "" || step2Ct8.Text == "0") || step2Ch9.Text != "" && (step2Ct9.Text == "" || step2Ct9.Text == "0") || step2Ch10.Text != "" && (step2Ct10.Text == "" || step2Ct10.Text == "0"))
                {
                    HelpWindow2.Text = "The caretaker must have at least 1 day with each child listed...";
                }
            }

            // Days entered for a mother, father or caretaker whose step 1 name box is empty fail
            // this check.
            if (mother.Text == "" && (step2M1.Text != "" || step2M2.Text != "" || step2M3.Text != "" || step2M4.Text != "" || step2M5.Text != "" || step2M6.Text != "" || step2M7.Text != "" || step2M8.Text != "" || step2M9.Text != "" || step2M10.Text != "") || father.Text == "" && (step2F1.Text != "" || step2F2.Text != "" || step2F3.Text != "" || step2F4.Text != "" || step2F5.Text != "" || step2F6.Text != "" || step2F7.Text != "" || step2F8.Text != "" || step2F9.Text != "" || step2F10.Text != "") || nonParentCareTaker.Text == "" && (step2Ct1.Text != "" || step2Ct2.Text != "" || step2Ct3.Text != "" || step2Ct4.Text != "" || step2Ct5.Text != "" || step2Ct6.Text != "" || step2Ct7.Text != "" || step2Ct8.Text != "" || step2Ct9.Text != "" || step2Ct10.Text != ""))
            {
                HelpWindow2.Text = "Please only enter days for parents/caretakers listed in Step 1...";
            }

            // A row with no name but any day count fails. Only the name box is tested here, not
            // the birthdate.
            if (step2Ch1.Text == "" && (step2M1.Text != "" || step2F1.Text != "" || step2Ct1.Text != "") || step2Ch2.Text == "" && (step2M2.Text != "" || step2F2.Text != "" || step2Ct2.Text != "") || step2Ch3.Text == "" && (step2M3.Text != "" || step2F3.Text != "" || step2Ct3.Text != "") || step2Ch4.Text == "" && (step2M4.Text != "" || step2F4.Text != "" || step2Ct4.Text != "") || step2Ch5.Text == "" && (step2M5.Text != "" || step2F5.Text != "" || step2Ct5.Text != "") || step2Ch6.Text == "" && (step2M6.Text != "" || step2F6.Text != "" || step2Ct6.Text != "") || step2Ch7.Text == "" && (step2M7.Text != "" || step2F7.Text != "" || step2Ct7.Text != "") || step2Ch8.Text == "" && (step2M8.Text != "" || step2F8.Text != "" || step2Ct8.Text != "") || step2Ch9.Text == "" && (step2M9.Text != "" || step2F9.Text != "" || step2Ct9.Text != "") || step2Ch10.Text == "" && (step2M10.Text != "" || step2F10.Text != "" || step2Ct10.Text != ""))
            {
               HelpWindow2.Text = "Please only enter days where a child's name and birthdate are listed...";
            }

                // Tabs 3 through 9 are switched together, so one failing check locks all of them.
                if (HelpWindow2.Text == "Text will appear here to assist you")
                {
                    Tab3.Focusable = true;
                    Tab4.Focusable = true;
                    Tab5.Focusable = true;
                    Tab6.Focusable = true;
                    Tab7.Focusable = true;
                    Tab8.Focusable = true;
                    Tab9.Focusable = true;
                }
                else
                {
                    Tab3.Focusable = false;
                    Tab4.Focusable = false;
                    Tab5.Focusable = false;
                    Tab6.Focusable = false;
                    Tab7.Focusable = false;
                    Tab8.Focusable = false;
                    Tab9.Focusable = false;
                }
            
        }
        /// <summary>
        /// Each TryParse sets its output to 0 on failure, so unparsable or empty boxes count as
        /// zero: 200, 165 and abc give 365. When none of the three parse, the result is 0. Parsing
        /// uses the current culture's decimal separator.
        /// </summary>
        private decimal sum(string a, string b, string c)
        {
            decimal aa, bb, cc;
            bool afix = Decimal.TryParse(a, out aa);
            bool bfix = Decimal.TryParse(b, out bb);
            bool cfix = Decimal.TryParse(c, out cc);
            if (afix || bfix || cfix)
            {
                return aa + bb + cc;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Step 2 help handlers write into HelpWindow2 and replace the placeholder. The next
        /// Step2LostFocus resets it first, so showing help does not change which tabs are enabled.
        /// </summary>
        private void step2DateContent(object sender, RoutedEventArgs e)
        {
            HelpWindow2.Text = "A day means that a child spends the majority of a twenty-four (24) hour calendar day with or under the control of a parent and that parent expends a reasonable amount of resources on the child during this time period (such as the cost of a meal or other such costs directly related to the care and supervision of the child).  Partial days of parenting time that are not consistent with this definition shall not be considered a day under these Guidelines.  A day under the control of a parent includes a day the child is not in the parent’s home, but is under the parent’s control, for example, with the parent’s permission at camp or with friends.";
        }
        private void Step2CareTakerContent(object sender, RoutedEventArgs e)
        {
            HelpWindow2.Text = "The person or entity providing care and supervision of a child.  The non-parent caretaker is the child’s Primary Residential Parent.  The caretaker may be a non-parent relative of the child who voluntarily or, pursuant to tribunal order or other legal arrangement, is providing care and supervision of the child (for example, the child’s grandparent).  A caretaker may also be a private or public agency providing custodial care and supervision for the child through voluntary placement by the child’s parent, non-parent relative, or other designated caretaker, or by court order or other legal arrangement (for example, a foster parent).If there are two parents present before the tribunal with a non-parent caretaker for the calculation of support obligations, the days spent with each parent plus the days spent with the non-parent caretaker should equal 365.";
        }
        /// <summary>
        /// Hovering over step 2 re-enables Tab2 regardless of the case-number check.
        /// </summary>
        private void step2MouseOver(object sender, MouseEventArgs e)
        {
            Tab2.Focusable = true;
        }
        /// <summary>
        /// This follows the same reset, check and unlock pattern as step 2, for the income page.
        /// validateNumeric fails on empty text, so all six income, self-employment tax and benefit
        /// boxes need a number such as 0 before tabs 4 to 9 unlock.
        /// </summary>
        private void step3LostFocus(object sender, RoutedEventArgs e)
        {
            HelpWindow3.Text = "Text will appear here to assist you";

            if (!validateNumeric(motherIncome.Text) || !validateNumeric(fatherIncome.Text))
            {
                HelpWindow3.Text = "Monthly incomes listed must be numeric values...also, no commas please...";
            }

            if (!validateNumeric(motherSelfTax.Text) || !validateNumeric(fatherSelfTax.Text))
            {
                HelpWindow3.Text = "Self-employment tax amounts must be numeric values...also, no commas please...";
            }

            if (!validateNumeric(motherFederalBenefit.Text) || !validateNumeric(fatherFederalBenefit.Text))
            {
                HelpWindow3.Text = "Social Security Benefit amounts must be numeric values...also, no commas please...";
            }

            // toNumber turns empty or unparsable text into 0, so only a real nonzero amount
            // entered for a missing parent triggers this message. 0 or a blank box is accepted.
            if (mother.Text == "" && (toNumber(motherIncome.Text) != 0 || toNumber(motherSelfTax.Text) != 0 || toNumber(motherFederalBenefit.Text) != 0) || father.Text == "" && (toNumber(fatherIncome.Text) != 0 || toNumber(fatherSelfTax.Text) != 0 || toNumber(fatherFederalBenefit.Text) != 0))
            {
                HelpWindow3.Text = "Please only enter incomes for parents/caretakers listed in Step 1...";
            }

                // Only Tab4 through Tab9 are set here; Tab3 keeps whatever Step2LostFocus last
                // set.
                if (HelpWindow3.Text == "Text will appear here to assist you")
                {
                    Tab4.Focusable = true;
                    Tab5.Focusable = true;
                    Tab6.Focusable = true;
                    Tab7.Focusable = true;
                    Tab8.Focusable = true;
                    Tab9.Focusable = true;
                }
                else
                {
                    Tab4.Focusable = false;
                    Tab5.Focusable = false;
                    Tab6.Focusable = false;
                    Tab7.Focusable = false;
                    Tab8.Focusable = false;
                    Tab9.Focusable = false;
                }
            
        }
        /// <summary>
        /// The income help handlers only replace HelpWindow3 text and leave every tab as it is.
        /// </summary>
        private void step3GrossIncomeContent(object sender, RoutedEventArgs e)
        {
            HelpWindow3.Text = "Enter each parent’s monthly gross income in the appropriate blank.  Do not include child support payments received on behalf of other children or benefits received from means-tested public assistance programs.";
        }
        private void step3SelfEmpTaxContent(object sender, RoutedEventArgs e)
        {
            HelpWindow3.Text = "Self-employment tax is the amount of federal taxes that would otherwise be paid by the parent's employer if the parent were not self-employed.  The parent gets credit against gross income for the monthly average of self-employment taxes actually paid over the prior twelve months. For self-employed parents who are actually paying self-employment tax, a deduction of FICA six and two-tenths percent (6.2%) Social Security + one and forty-five hundredths (1.45%) Medicare is deducted from a parent’s gross income earned from self employment, up to $2,697 FICA annually, and the full 1.45% Medicare tax on all self employment earnings.";
        }
        private void step3FederalBenefitContent(object sender, RoutedEventArgs e)
        {
            HelpWindow3.Text = "Enter in the parent's column the amount of money provided under Title II of the Social Security Act for the child's benefit which is drawn from that parent's account, if any.";
        }
        /// <summary>
        /// This reruns the step 2 checks with the window as sender and null event args, which that
        /// handler never reads. Moving over step 3 therefore refreshes the step 2 message and tabs
        /// 3 to 9.
        /// </summary>
        private void step3MouseOver(object sender, MouseEventArgs e)
        {
            Step2LostFocus(this, null);
        }
        /// <summary>
        /// This help text is shared word for word with the step 5 handler, and it only changes
        /// HelpWindow4.
        /// </summary>
        private void step4QualifiedOtherChildContent(object sender, RoutedEventArgs e)
        {
            HelpWindow4.Text = "A child is qualified for the credit available in this part if the parent is legally responsible for the child’s support, the parent is actually supporting the child, the child is not subject to a pre-existing order of support, and the child is not included in the current order under consideration.";
        }
        private void step4InHomeContent(object sender, RoutedEventArgs e)
        {
            HelpWindow4.Text = "Children residing with the parent seeking credit more than 50% of the time.";
        }
        /// <summary>
        /// Checks the twenty other-children rows, ten per parent, in three passes: a name without a
        /// birthdate, a birthdate without a name, and children entered for a parent missing from
        /// step 1. Tabs 5 to 9 follow the result.
        /// </summary>
        private void step4LostFocus(object sender, RoutedEventArgs e)
        {
            HelpWindow4.Text = "Text will appear here to assist you";
            if (step4ChM1.Text != "" && step4DM1.Text == "" || step4ChM2.Text != "" && step4DM2.Text == "" || step4ChM3.Text != "" && step4DM3.Text == "" || step4ChM4.Text != "" && step4DM4.Text == "" || step4ChM5.Text != "" && step4DM5.Text == "" || step4ChM6.Text != "" && step4DM6.Text == "" || step4ChM7.Text != "" && step4DM7.Text == "" || step4ChM8.Text != "" && step4DM8.Text == "" || step4ChM9.Text != "" && step4DM9.Text == "" || step4ChM10.Text != "" && step4DM10.Text == "" || step4ChF1.Text != "" && step4DF1.Text == "" || step4ChF2.Text != "" && step4DF2.Text == "" || step4ChF3.Text != "" && step4DF3.Text == "" || step4ChF4.Text != "" && step4DF4.Text == "" || step4ChF5.Text != "" && step4DF5.Text == "" || step4ChF6.Text != "" && step4DF6.Text == "" || step4ChF7.Text != "" && step4DF7.Text == "" || step4ChF8.Text != "" && step4DF8.Text == "" || step4ChF9.Text != "" && step4DF9.Text == "" || step4ChF10.Text != "" && step4DF10.Text == "")
            {
                HelpWindow4.Text = "Please enter each birthdate for each child listed...";
            }

            if (step4ChM1.Text == "" && step4DM1.Text != "" || step4ChM2.Text == "" && step4DM2.Text != "" || step4ChM3.Text == "" && step4DM3.Text != "" || step4ChM4.Text == "" && step4DM4.Text != "" || step4ChM5.Text == "" && step4DM5.Text != "" || step4ChM6.Text == "" && step4DM6.Text != "" || step4ChM7.Text == "" && step4DM7.Text != "" || step4ChM8.Text == "" && step4DM8.Text != "" || step4ChM9.Text == "" && step4DM9.Text != "" || step4ChM10.Text == "" && step4DM10.Text != "" || step4ChF1.Text == "" && step4DF1.Text != "" || step4ChF2.Text == "" && step4DF2.Text != "" || step4ChF3.Text == "" && step4DF3.Text != "" || step4ChF4.Text == "" && step4DF4.Text != "" || step4ChF5.Text == "" && step4DF5.Text != "" || step4ChF6.Text == "" && step4DF6.Text != "" || step4ChF7.Text == "" && step4DF7.Text != "" || step4ChF8.Text == "" && step4DF8.Text != "" || step4ChF9.Text == "" && step4DF9.Text != "" || step4ChF10.Text == "" && step4DF10.Text != "")
            {
                HelpWindow4.Text = "Please list a child's name for each birthdate listed...";
            }

            // Any child name in a parent's list fails here when that parent's step 1 name box is
            // empty; birthdates alone are not tested in this pass.
            if (mother.Text == "" && (step4ChM1.Text != "" || step4ChM2.Text != "" || step4ChM3.Text != "" || step4ChM4.Text != "" || step4ChM5.Text != "" || step4ChM6.Text != "" || step4ChM7.Text != "" || step4ChM8.Text != "" || step4ChM9.Text != "" || step4ChM10.Text != "") || father.Text == "" && (step4ChF1.Text != "" || step4ChF2.Text != "" || step4ChF3.Text != "" || step4ChF4.Text != "" || step4ChF5.Text != "" || step4ChF6.Text != "" || step4ChF7.Text != "" || step4ChF8.Text != "" || step4ChF9.Text != "" || step4ChF10.Text != ""))
            {
                HelpWindow4.Text = "Please only enter children for parents listed in Step 1...";
            }
                // Tab3 and Tab4 are left as earlier validators set them.
                if (HelpWindow4.Text == "Text will appear here to assist you")
                {
                    Tab5.Focusable = true;
                    Tab6.Focusable = true;
                    Tab7.Focusable = true;
                    Tab8.Focusable = true;
                    Tab9.Focusable = true;
                }
                else
                {
                    Tab5.Focusable = false;
                    Tab6.Focusable = false;
                    Tab7.Focusable = false;
                    Tab8.Focusable = false;
                    Tab9.Focusable = false;
                }
            
        }
        /// <summary>
        /// Hovering over step 4 reruns the step 3 income checks and so may switch tabs 4 to 9.
        /// </summary>
        private void step4MouseOver(object sender, MouseEventArgs e)
        {
            step3LostFocus(this, null);
        }
        /// <summary>
        /// Runs the same row checks as step 4 on the step 5 lists, plus checks on the two
        /// documented monthly support amounts.
        /// </summary>
        private void step5LostFocus(object sender, RoutedEventArgs e)
        {
            HelpWindow5.Text = "Text will appear here to assist you";
            if (step5ChM1.Text != "" && step5DM1.Text == "" || step5ChM2.Text != "" && step5DM2.Text == "" || step5ChM3.Text != "" && step5DM3.Text == "" || step5ChM4.Text != "" && step5DM4.Text == "" || step5ChM5.Text != "" && step5DM5.Text == "" || step5ChM6.Text != "" && step5DM6.Text == "" || step5ChM7.Text != "" && step5DM7.Text == "" || step5ChM8.Text != "" && step5DM8.Text == "" || step5ChM9.Text != "" && step5DM9.Text == "" || step5ChM10.Text != "" && step5DM10.Text == "" || step5ChF1.Text != "" && step5DF1.Text == "" || step5ChF2.Text != "" && step5DF2.Text == "" || step5ChF3.Text != "" && step5DF3.Text == "" || step5ChF4.Text != "" && step5DF4.Text == "" || step5ChF5.Text != "" && step5DF5.Text == "" || step5ChF6.Text != "" && step5DF6.Text == "" || step5ChF7.Text != "" && step5DF7.Text == "" || step5ChF8.Text != "" && step5DF8.Text == "" || step5ChF9.Text != "" && step5DF9.Text == "" || step5ChF10.Text != "" && step5DF10.Text == "")
                {
                    HelpWindow5.Text = "Please enter each birthdate for each child listed...";
                }

            if (step5ChM1.Text == "" && step5DM1.Text != "" || step5ChM2.Text == "" && step5DM2.Text != "" || step5ChM3.Text == "" && step5DM3.Text != "" || step5ChM4.Text == "" && step5DM4.Text != "" || step5ChM5.Text == "" && step5DM5.Text != "" || step5ChM6.Text == "" && step5DM6.Text != "" || step5ChM7.Text == "" && step5DM7.Text != "" || step5ChM8.Text == "" && step5DM8.Text != "" || step5ChM9.Text == "" && step5DM9.Text != "" || step5ChM10.Text == "" && step5DM10.Text != "" || step5ChF1.Text == "" && step5DF1.Text != "" || step5ChF2.Text == "" && step5DF2.Text != "" || step5ChF3.Text == "" && step5DF3.Text != "" || step5ChF4.Text == "" && step5DF4.Text != "" || step5ChF5.Text == "" && step5DF5.Text != "" || step5ChF6.Text == "" && step5DF6.Text != "" || step5ChF7.Text == "" && step5DF7.Text != "" || step5ChF8.Text == "" && step5DF8.Text != "" || step5ChF9.Text == "" && step5DF9.Text != "" || step5ChF10.Text == "" && step5DF10.Text != "")
            {
                HelpWindow5.Text = "Please list a child's name for each birthdate listed...";
            }

                // Empty support boxes fail validateNumeric, so each needs a number such as 0.
                if (!validateNumeric(step5Mdms.Text) || !validateNumeric(step5Fdms.Text))
                {
                    HelpWindow5.Text = "All documented monthly support amounts must be numeric values...also, no commas please...";
                }

            // Unparsable text counts as 0 through toNumber, so this only flags a real nonzero
            // amount for a parent with no step 1 name.
            if (mother.Text == "" && toNumber(step5Mdms.Text) != 0 || father.Text == "" && toNumber(step5Fdms.Text) != 0)
            {
                HelpWindow5.Text = "Please only enter documented support amounts for parents listed in Step 1...";
            }

            // This is the last check, so a child listed for an unnamed parent shows this message
            // even when the support amount checks above also failed.
            if (mother.Text == "" && (step5ChM1.Text != "" || step5ChM2.Text != "" || step5ChM3.Text != "" || step5ChM4.Text != "" || step5ChM5.Text != "" || step5ChM6.Text != "" || step5ChM7.Text != "" || step5ChM8.Text != "" || step5ChM9.Text != "" || step5ChM10.Text != "") || father.Text == "" && (step5ChF1.Text != "" || step5ChF2.Text != "" || step5ChF3.Text != "" || step5ChF4.Text != "" || step5ChF5.Text != "" || step5ChF6.Text != "" || step5ChF7.Text != "" || step5ChF8.Text != "" || step5ChF9.Text != "" || step5ChF10.Text != ""))
            {
                HelpWindow5.Text = "Please only enter children for parents listed in Step 1...";
            }

                // Tabs 6 to 9 unlock only when no check above changed the placeholder.
                if (HelpWindow5.Text=="Text will appear here to assist you")
                {
                    Tab6.Focusable = true;
                    Tab7.Focusable = true;
                    Tab8.Focusable = true;
                    Tab9.Focusable = true;
                }
                else
                {
                    Tab6.Focusable = false;
                    Tab7.Focusable = false;
                    Tab8.Focusable = false;
                    Tab9.Focusable = false;
                }
            
        }
        private void step5OtherQualifiedChildContent(object sender, RoutedEventArgs e)
        {
            HelpWindow5.Text = "A child is qualified for the credit available in this part if the parent is legally responsible for the child’s support, the parent is actually supporting the child, the child is not subject to a pre-existing order of support, and the child is not included in the current order under consideration.";
        }
        private void step5OutsideHomeContent(object sender, RoutedEventArgs e)
        {
            HelpWindow5.Text = "Children residing with the parent seeking credit less than 50% of the time.";
        }
        private void step5DocMonSupportContent(object sender, RoutedEventArgs e)
        {
            HelpWindow5.Text = "The dollar amount of documented monetary support actually provided by the parent to the caretaker, such as canceled checks or money orders, over the most recent twelve (12) month period, expressed as a monthly average.  'In kind' remuneration such as food, clothing, diapers or formula is not acceptable for this credit.";
        }
        /// <summary>
        /// Reruns step 4's checks when the pointer moves over step 5.
        /// </summary>
        private void step5MouseOver(object sender, MouseEventArgs e)
        {
            step4LostFocus(this, null);
        }
        /// <summary>
        /// Returns true when Double.TryParse accepts the text under the current culture, such as
        /// 12.5 or -3. Empty text and letters return false.
        /// </summary>
        private bool validateNumeric(string number)
        {
            double aa;
            if (Double.TryParse(number, out aa))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the parsed value or 0, so 12.5 gives 12.5 and abc or an empty box gives 0.
        /// Callers use it to tell nonzero amounts apart from blanks.
        /// </summary>
        private double toNumber(string number)
        {
            double aa;
            if (Double.TryParse(number, out aa))
            {
                return aa;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Int64.TryParse accepts whole numbers with an optional sign and surrounding white space.
        /// 12.0, 182.5 and empty text return false, which is why callers test for empty text and
        /// 182.5 separately.
        /// </summary>
        private bool validateInteger(string text)
        {
            long aa;
            if (Int64.TryParse(text, out aa))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The step 6 help handlers only write HelpWindow6 and touch no tab.
        /// </summary>
        private void step6HealthInsuranceContent(object sender, RoutedEventArgs e)
        {
            HelpWindow6.Text = "If the health insurance premium being paid by the parent covers more than just the children for whom support is being calculated, the amount of the premium should be pro-rated among all individuals covered by the policy and an appropriate amount of the premium should be allocated to the children for whom support is being calculated.";
        }
        private void step6RecurringMedicalExpContent(object sender, RoutedEventArgs e)
        {
            HelpWindow6.Text = "Recurring uninsured medical expenses - amounts of uninsured medical expenses that are paid on a regular basis and can be determined at the time the child support order is being calculated.  The child’s uninsured medical expenses (expressed as a monthly amount) include, but are not limited to, health insurance co-payments, deductibles, and such other costs as are reasonably necessary for orthodontia, dental treatment, asthma treatments, physical therapy, vision care, and any acute or chronic medical/health problem, or mental health illness, including counseling and other medical or mental health expenses, that are not covered by insurance.";
        }
        private void step6WorkRelatedChildcareContent(object sender, RoutedEventArgs e)
        {
            HelpWindow6.Text = "Work-related childcare monthly costs are expenses for the care of the child for whom support is being determined which are due to employment of either parent. In some cases, the tribunal may consider the childcare costs associated with a parent’s job search or the training or education of either parent necessary to obtain a job or enhance earning potential, not to exceed a reasonable time as determined by the tribunal, if the parent proves by a preponderance of the evidence that the job search, job training, or education will benefit the children being supported.";
        }
    }
}
