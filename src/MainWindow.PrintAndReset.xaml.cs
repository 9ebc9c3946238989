/*
 * Prints the contents of TabControl2 through a paginator, hiding the tab headers and the
 * print/save buttons while the print dialog and printing run, then showing them again. HideTabs
 * and ShowTabs are a matched pair that toggle the same controls. A separate mouse-enter handler
 * restarts the application by launching its own assembly and shutting down the current instance.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using CalroTo;

namespace CalroTo
{
    public partial class MainWindow : Window
    {
        private void PrintStatements(object sender, RoutedEventArgs e)
        {
            var paginator = new ProgramPaginator(TabControl2);

            // The controls are hidden after the paginator is built but before the dialog opens, so
            // they stay hidden during printing.
            HideTabs();

            var pd = new PrintDialog();
            // ShowDialog returns a nullable bool, so a cancelled or closed dialog (false or null)
            // skips printing entirely.
            if (pd.ShowDialog() == true)
            {
                // The page size comes from the chosen printer's printable area, so the paginator
                // is set up only after the user confirms.
                paginator.PageSize = new Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight);
                pd.PrintDocument(paginator, "ISCalculatorV5");
            }

            // This runs whether or not the user printed, restoring the controls either way.
            ShowTabs();
        }

        /// <summary>
        /// Hidden rather than Collapsed keeps each control's layout space, so the surrounding
        /// content does not move while they are hidden.
        /// </summary>
        private void HideTabs()
        {
            TabWelcome.Visibility = Visibility.Hidden;
            Tab1.Visibility = Visibility.Hidden;
            Tab2.Visibility = Visibility.Hidden;
            Tab3.Visibility = Visibility.Hidden;
            Tab4.Visibility = Visibility.Hidden;
            Tab5.Visibility = Visibility.Hidden;
            Tab6.Visibility = Visibility.Hidden;
            Tab7.Visibility = Visibility.Hidden;
            Tab8.Visibility = Visibility.Hidden;
            TabReset.Visibility = Visibility.Hidden;
            Tab9.Visibility = Visibility.Hidden;
            btnPrintSave1.Visibility = Visibility.Hidden;
            btnPrintSave2.Visibility = Visibility.Hidden;
            btnPrintSave3.Visibility = Visibility.Hidden;
            btnPrintSave4.Visibility = Visibility.Hidden;
            btnPrintSave5.Visibility = Visibility.Hidden;
            btnPrintSave6.Visibility = Visibility.Hidden;
            btnPrintSave7.Visibility = Visibility.Hidden;
            btnPrintSave8.Visibility = Visibility.Hidden;
            btnPrintSave9.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// This must list the same controls as HideTabs, or a control would stay hidden after
        /// printing.
        /// </summary>
        private void ShowTabs()
        {
            TabWelcome.Visibility = Visibility.Visible;
            Tab1.Visibility = Visibility.Visible;
            Tab2.Visibility = Visibility.Visible;
            Tab3.Visibility = Visibility.Visible;
            Tab4.Visibility = Visibility.Visible;
            Tab5.Visibility = Visibility.Visible;
            Tab6.Visibility = Visibility.Visible;
            Tab7.Visibility = Visibility.Visible;
            Tab8.Visibility = Visibility.Visible;
            TabReset.Visibility = Visibility.Visible;
            Tab9.Visibility = Visibility.Visible;
            btnPrintSave1.Visibility = Visibility.Visible;
            btnPrintSave2.Visibility = Visibility.Visible;
            btnPrintSave3.Visibility = Visibility.Visible;
            btnPrintSave4.Visibility = Visibility.Visible;
            btnPrintSave5.Visibility = Visibility.Visible;
            btnPrintSave6.Visibility = Visibility.Visible;
            btnPrintSave7.Visibility = Visibility.Visible;
            btnPrintSave8.Visibility = Visibility.Visible;
            btnPrintSave9.Visibility = Visibility.Visible;
        }

        private void step10MouseEnter(object sender, MouseEventArgs e)
        {
            // A new process is started from the application assembly's path before the current one
            // shuts down, which restarts the program.
            System.Diagnostics.Process.Start(Application.ResourceAssembly.Location);
            Application.Current.Shutdown();
        }
    }
}
