/*
 * Wraps a toggle switch in a user control whose header text and checked state pass straight
 * through, re-raising both the inner click and the inner checked notification as the control's own
 * Click and Checked events.
 */
using System.Windows;
using System.Windows.Controls;

namespace Searchlight.UI.CustomControls
{
    /// <summary>
    /// Interaction logic for SearchlightToggleSwitchYesNo.xaml
    /// </summary>
    public partial class SearchlightToggleSwitchYesNo : UserControl
    {
        public SearchlightToggleSwitchYesNo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets and sets the toggle switch header text
        /// </summary>
        public string TextBlockText
        {
            get => ToggleSwitch.Header.ToString();
            set => ToggleSwitch.Header = value;
        }

        public bool ToggleSwitchIsChecked
        {
            // Reads the nullable IsChecked through Value, so it expects the switch to hold true or
            // false.
            get => ToggleSwitch.IsChecked.Value;
            set => ToggleSwitch.IsChecked = value;
        }

        public event RoutedEventHandler Click;
        private void ToggleSwitchClick(object sender, RoutedEventArgs e) => Click?.Invoke(sender, e);

        public event RoutedEventHandler Checked;
        /// <summary>
        /// Forwards the inner Checked notification with its original sender and arguments, and does
        /// nothing when Checked has no listeners.
        /// </summary>
        private void ToggleSwitchChecked(object s, RoutedEventArgs e) => Checked?.Invoke(s, e);
    }
}
