using System;
using System.Reflection;
using System.Windows;

namespace CalroTo
{
    /// <summary>
    /// The controls of MainWindow.xaml carry x:Uid, not x:Name: their fields are declared in MainWindow.Controls.xaml.cs
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Fields are filled before base.OnInitialized so that Initialized handlers already see
        /// them set.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            fillfields(this);
            base.OnInitialized(e);
        }

        private void fillfields(DependencyObject parent)   //set the field that each element's Uid names
        {
            foreach (object child in LogicalTreeHelper.GetChildren(parent))
            {
                UIElement element = child as UIElement;
                if (element != null && element.Uid != "")
                {
                    // Every non-empty Uid must name a non-public instance field of this class, or
                    // GetField returns null and SetValue throws.
                    GetType().GetField(element.Uid, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, element);
                }
                if (child is DependencyObject)
                {
                    fillfields((DependencyObject)child);
                }
            }
        }
    }
}
