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
        private decimal hiincome()  //calculate the highest gross income
        {
            Decimal Z41 = 0;

            if (findit == "A")
            {
                Z41 = Convert.ToDecimal(step9McGrossIncomeMother.Text) - 28250;
            }
            if (findit == "B")
            {
                Z41 = Convert.ToDecimal(step9McGrossIncomeFather.Text) - 28250;
            }

            double tempD41 = 0;
            int tempE41 = 0;
            if (tempfind == 1)
            {
                tempD41 = 0.0681;
                tempE41 = 2231;
            }
            if (tempfind == 2)
            {
                tempD41 = 0.0722;
                tempE41 = 2803;
            }
            if (tempfind == 3)
            {
                tempD41 = 0.0777;
                tempE41 = 2954;
            }
            if (tempfind == 4)
            {
                tempD41 = 0.0805;
                tempE41 = 3294;
            }
            if (tempfind == 5)
            {
                tempD41 = 0.0866;
                tempE41 = 3624;
            }

            Decimal tempX41 = decimal.Multiply(Z41, Convert.ToDecimal(tempD41));
            Decimal DZ43 = decimal.Add(tempX41, tempE41);

            return Math.Round(DZ43, 2);

        }

        private double credcap()    //calculate credit cap
        {
            Decimal DG39 = Convert.ToDecimal(step9MtInHomeCreditMother.Text);
            Decimal EG39 = Convert.ToDecimal(step9MtInHomeCreditFather.Text);
            Decimal DG44 = Convert.ToDecimal(step9MtNotInHomeCreditMother.Text);
            Decimal EG44 = Convert.ToDecimal(step9MtNotInHomeCreditFather.Text);
            double CCAP = 0;
            Decimal DX34 = Convert.ToDecimal(step9McGrossIncomeMother.Text);
            Decimal EX34 = Convert.ToDecimal(step9McGrossIncomeFather.Text);

            if (findit == "A" && DX34 > 10000)
            {
                if (amttemp == "IH")
                {
                    if (tempfind == 1 && DG39 >= 1575)
                    {
                        CCAP = 2100;
                    }
                    if (tempfind == 2 && DG39 >= 2400)
                    {
                        CCAP = 3200;
                    }
                    if (tempfind == 3 && DG39 >= 3075)
                    {
                        CCAP = 4100;
                    }
                    if (tempfind == 4 && DG39 >= 3450)
                    {
                        CCAP = 4600;
                    }
                    if (tempfind == 5 && DG39 >= 3750)
                    {
                        CCAP = 5000;
                    }
                }
                if (amttemp == "NIH")
                {
                    if (tempfind == 1 && DG44 >= 1575)
                    {
                        CCAP = 2100;
                    }
                    if (tempfind == 2 && DG44 >= 2400)
                    {
                        CCAP = 3200;
                    }
                    if (tempfind == 3 && DG44 >= 3075)
                    {
                        CCAP = 4100;
                    }
                    if (tempfind == 4 && DG44 >= 3450)
                    {
                        CCAP = 4600;
                    }
                    if (tempfind == 5 && DG44 >= 3750)
                    {
                        CCAP = 5000;
                    }
                }
            }
            if (findit == "B" && EX34 > 10000)
            {
                if (amttemp == "IH")
                {
                    if (tempfind == 1 && EG39 >= 1575)
                    {
                        CCAP = 2100;
                    }
                    if (tempfind == 2 && EG39 >= 2400)
                    {
                        CCAP = 3200;
                    }
                    if (tempfind == 3 && EG39 >= 3075)
                    {
                        CCAP = 4100;
                    }
                    if (tempfind == 4 && EG39 >= 3450)
                    {
                        CCAP = 4600;
                    }
                    if (tempfind == 5 && EG39 >= 3750)
                    {
                        CCAP = 5000;
                    }
                }
                if (amttemp == "NIH")
                {
                    if (tempfind == 1 && EG44 >= 1575)
                    {
                        CCAP = 2100;
                    }
                    if (tempfind == 2 && EG44 >= 2400)
                    {
                        CCAP = 3200;
                    }
                    if (tempfind == 3 && EG44 >= 3075)
                    {
                        CCAP = 4100;
                    }
                    if (tempfind == 4 && EG44 >= 3450)
                    {
                        CCAP = 4600;
                    }
                    if (tempfind == 5 && EG44 >= 3750)
                    {
                        CCAP = 5000;
                    }
                }
            }
            return CCAP;
        }



    }
}
