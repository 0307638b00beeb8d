using System.Windows.Controls;
namespace TiffArchive.CustomControls
{
    public partial class SearchlightTextBox : UserControl
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the SearchlightTextBox control.
        /// </summary>
        public SearchlightTextBox()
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
        /// gets or sets the name of the text box
        /// </summary>
        public string TextBoxName
        {
            // Renaming changes only the inner TextBox's Name; the new name is not registered in a
            // XAML namescope, so FindName will not find it.
            get { return SearchlightTextBoxcustom.Name; }
            set { SearchlightTextBoxcustom.Name = value; }
        }

        /// <summary>
        /// gets or sets the text of the text box
        /// </summary>
        public string TextBoxText
        {
            // No text change is raised to the host, so the host reads this property whenever it
            // needs the current value.
            get { return SearchlightTextBoxcustom.Text; }
            set { SearchlightTextBoxcustom.Text = value; }
        }
        #endregion Properties
    }
}
