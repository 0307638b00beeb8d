/*
 * Wraps a toggle switch in a user control, passing its header text and checked state straight
 * through and re-raising its click as the control's own Click event.
 */
using System.Windows;
using System.Windows.Controls;

namespace Searchlight.UI.CustomControls
{
    /// <summary>
    /// Interaction logic for SearchlightToggleSwitch.xaml
    /// </summary>
    public partial class SearchlightToggleSwitch : UserControl
    {
        public SearchlightToggleSwitch()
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

        /// <summary>
        /// Forwards the inner click with its original sender and arguments, and does nothing when
        /// Click has no listeners.
        /// </summary>
        private void ToggleSwitchClick(object sender, RoutedEventArgs e) => Click?.Invoke(sender, e);
    }
}
