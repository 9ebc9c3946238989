/*
 * Computes two child-credit amounts from the step 9 text boxes and the window's creditparent,
 * creditchildren and credittype fields. highincomecredit charges a percentage, chosen by child
 * count, on the chosen parent's gross income above 28250 and adds a flat amount. credcap returns a
 * fixed cap when that parent's gross income and credit figure both reach set thresholds. Both read
 * the fields and boxes when called, so those must be filled first.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace CalroTo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {
        /// <summary>
        /// The result is the flat amount plus percent times the income over 28250, rounded to
        /// cents. Example: creditparent "B", father's gross 30000 and two children give 1750 ×
        /// 0.0722 = 126.35, plus 2803, for 2929.35. Income below 28250 makes the excess negative,
        /// so the result falls below the flat amount.
        /// </summary>
        private decimal highincomecredit()  //schedule amount for the credit parent's income above the top of the schedule
        {
            // Stays 0 when creditparent is neither "A" nor "B", so the result is then just the
            // flat amount. The box text must parse as a number, or Convert.ToDecimal throws.
            Decimal abovetop = 0;

            if (creditparent == "A")
            {
                abovetop = Convert.ToDecimal(step9McGrossIncomeMother.Text) - 28250;
            }
            if (creditparent == "B")
            {
                abovetop = Convert.ToDecimal(step9McGrossIncomeFather.Text) - 28250;
            }

            // Child counts outside 1 to 5 leave both values at 0, so the method then returns 0
            // whatever the income.
            double percent = 0;
            int flatrate = 0;
            if (creditchildren == 1)
            {
                percent = 0.0681;
                flatrate = 2231;
            }
            if (creditchildren == 2)
            {
                percent = 0.0722;
                flatrate = 2803;
            }
            if (creditchildren == 3)
            {
                percent = 0.0777;
                flatrate = 2954;
            }
            if (creditchildren == 4)
            {
                percent = 0.0805;
                flatrate = 3294;
            }
            if (creditchildren == 5)
            {
                percent = 0.0866;
                flatrate = 3624;
            }

            // percent is converted from double to decimal first, so the multiplication and
            // addition run in decimal arithmetic.
            Decimal calcpercent = decimal.Multiply(abovetop, Convert.ToDecimal(percent));
            Decimal cprplusrate = decimal.Add(calcpercent, flatrate);

            // Math.Round on a decimal rounds midpoints to even by default, so 0.125 becomes 0.12.
            return Math.Round(cprplusrate, 2);

        }

        /// <summary>
        /// Returns 0 unless one of the nested branches sets a cap. It returns a double, while
        /// highincomecredit returns a decimal.
        /// </summary>
        private double credcap()    //calculate credit cap
        {
            // All six boxes are parsed before any test, so a non-numeric entry in any of them
            // throws, even for a parent or credit type that is not in use.
            Decimal ihcreditmother = Convert.ToDecimal(step9MtInHomeCreditMother.Text);
            Decimal ihcreditfather = Convert.ToDecimal(step9MtInHomeCreditFather.Text);
            Decimal nihcreditmother = Convert.ToDecimal(step9MtNotInHomeCreditMother.Text);
            Decimal nihcreditfather = Convert.ToDecimal(step9MtNotInHomeCreditFather.Text);
            double CCAP = 0;
            Decimal grossmother = Convert.ToDecimal(step9McGrossIncomeMother.Text);
            Decimal grossfather = Convert.ToDecimal(step9McGrossIncomeFather.Text);

            // Gross income must be strictly above 10000; at exactly 10000 the cap stays 0.
            if (creditparent == "A" && grossmother > 10000)
            {
                if (credittype == "IH")
                {
                    // Each threshold is three quarters of the cap it unlocks, e.g. 1575 of 2100. A
                    // credit below it leaves the cap at 0 and does not fall back to a smaller
                    // tier.
                    if (creditchildren == 1 && ihcreditmother >= 1575)
                    {
                        CCAP = 2100;
                    }
                    if (creditchildren == 2 && ihcreditmother >= 2400)
                    {
                        CCAP = 3200;
                    }
                    if (creditchildren == 3 && ihcreditmother >= 3075)
                    {
                        CCAP = 4100;
                    }
                    if (creditchildren == 4 && ihcreditmother >= 3450)
                    {
                        CCAP = 4600;
                    }
                    if (creditchildren == 5 && ihcreditmother >= 3750)
                    {
                        CCAP = 5000;
                    }
                }
                if (credittype == "NIH")
                {
                    if (creditchildren == 1 && nihcreditmother >= 1575)
                    {
                        CCAP = 2100;
                    }
                    if (creditchildren == 2 && nihcreditmother >= 2400)
                    {
                        CCAP = 3200;
                    }
                    if (creditchildren == 3 && nihcreditmother >= 3075)
                    {
                        CCAP = 4100;
                    }
                    if (creditchildren == 4 && nihcreditmother >= 3450)
                    {
                        CCAP = 4600;
                    }
                    if (creditchildren == 5 && nihcreditmother >= 3750)
                    {
                        CCAP = 5000;
                    }
                }
            }
            // Same table as the "A" branch, read from the father's boxes.
            if (creditparent == "B" && grossfather > 10000)
            {
                if (credittype == "IH")
                {
                    if (creditchildren == 1 && ihcreditfather >= 1575)
                    {
                        CCAP = 2100;
                    }
                    if (creditchildren == 2 && ihcreditfather >= 2400)
                    {
                        CCAP = 3200;
                    }
                    if (creditchildren == 3 && ihcreditfather >= 3075)
                    {
                        CCAP = 4100;
                    }
                    if (creditchildren == 4 && ihcreditfather >= 3450)
                    {
                        CCAP = 4600;
                    }
                    if (creditchildren == 5 && ihcreditfather >= 3750)
                    {
                        CCAP = 5000;
                    }
                }
                if (credittype == "NIH")
                {
                    if (creditchildren == 1 && nihcreditfather >= 1575)
                    {
                        CCAP = 2100;
                    }
                    if (creditchildren == 2 && nihcreditfather >= 2400)
                    {
                        CCAP = 3200;
                    }
                    if (creditchildren == 3 && nihcreditfather >= 3075)
                    {
                        CCAP = 4100;
                    }
                    if (creditchildren == 4 && nihcreditfather >= 3450)
                    {
                        CCAP = 4600;
                    }
                    if (creditchildren == 5 && nihcreditfather >= 3750)
                    {
                        CCAP = 5000;
                    }
                }
            }
            return CCAP;
        }



    }
}
