using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TiffArchive.CustomControls
{
    public partial class SearchlightCombo : UserControl
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the SearchlightCombo control.
        /// </summary>
        public SearchlightCombo()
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

        /// <summary>
        /// gets or sets the name of the comboBox
        /// </summary>
        public string ComboBoxName
        {
            get { return SearchlightComboBox.Name; }
            set { SearchlightComboBox.Name = value; }
        }

        /// <summary>
        /// gets or sets the width of the label
        /// </summary>
        public double TextBlockWidth
        {
            // Width and Height default to NaN, which lets the label size to its text until a
            // number is set.
            get { return SearchlightTextBlock.Width; }
            set { SearchlightTextBlock.Width = value; }
        }

        /// <summary>
        /// gets or sets the height of the label
        /// </summary>
        public double TextBlockHeight
        {
            get { return SearchlightTextBlock.Height; }
            set { SearchlightTextBlock.Height = value; }
        }

        /// <summary>
        /// gets or sets the background of the label
        /// </summary>
        public Brush TextBlockBackground
        {
            // A null brush leaves the label background transparent.
            get { return SearchlightTextBlock.Background; }
            set { SearchlightTextBlock.Background = value; }
        }


        /// <summary>
        /// gets or sets the height of the combobox
        /// </summary>
        public double ComboBoxHeight
        {
            // Unlike MinWidth in the markup, these set a fixed size; NaN returns the combo box to
            // automatic sizing.
            get { return SearchlightComboBox.Height; }
            set { SearchlightComboBox.Height = value; }
        }

        /// <summary>
        /// gets or sets the width of the combobox
        /// </summary>
        public double ComboBoxWidth
        {
            get { return SearchlightComboBox.Width; }
            set { SearchlightComboBox.Width = value; }
        }

        /// <summary>
        /// -1 means no item is selected. A set that changes the selection also raises IndexChanged.
        /// </summary>
        public int ComboBoxSelectedIndex 
        {
            get { return SearchlightComboBox.SelectedIndex; }
            set { SearchlightComboBox.SelectedIndex = value; }
        }
        #endregion Properties

        #region Events
        public event RoutedEventHandler IndexChanged;
        /// <summary>
        /// The inner ComboBox is passed on as sender, and the args stay SelectionChangedEventArgs,
        /// so host handlers can cast to read the added and removed items.
        /// </summary>
        private void SearchlightComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.IndexChanged != null)
                this.IndexChanged(sender, e);
        }
        #endregion Events
    }
}
