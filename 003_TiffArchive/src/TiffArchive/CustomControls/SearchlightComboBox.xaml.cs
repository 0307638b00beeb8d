using System.Windows;
using System.Windows.Controls;

namespace TiffArchive.CustomControls
{
    public partial class SearchlightComboBox : UserControl
    {

        #region Construction
        /// <summary>
        /// Initializes a new instance of the SearchlightComboBox control.
        /// </summary>
        public SearchlightComboBox()
        {

            this.InitializeComponent();

        }
        #endregion Construction

        #region Properties
       /// <summary>
        /// gets or sets the name of the label
        /// </summary>
        public string TextBlockName
        {
            get { return SearchlightTextBlock.Name; }
            set { SearchlightTextBlock.Name = value; }
        }
        
        /// <summary>
        /// gets or sets the text of the label
        /// </summary>
        public string TextBlockText
        {
            get { return SearchlightTextBlock.Text; }
            set { SearchlightTextBlock.Text = value; }
        }
        #endregion Properties

        #region Events
        
        /// <summary>
        /// Hosts subscribe here rather than to the inner combo box, which is not exposed.
        /// </summary>
        public event RoutedEventHandler ComboBoxSelectionChanged;
        /// <summary>
        /// Typed with RoutedEventArgs so it can handle SelectionChanged; the args passed on are
        /// still SelectionChangedEventArgs, and sender is the inner ComboBox.
        /// </summary>
        private void SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (this.ComboBoxSelectionChanged != null)
                this.ComboBoxSelectionChanged(sender, e);
        }
        #endregion
    }
}
