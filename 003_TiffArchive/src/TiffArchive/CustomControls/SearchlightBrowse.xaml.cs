using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.IO;

namespace TiffArchive.CustomControls
{
    public partial class SearchlightBrowse : UserControl
    {
        #region Member Variables
        // keeps track of the selected directory for working across usage of the
        // browse control
        private static string selectedPath = string.Empty;
        #endregion Member Variables
        
        #region Construction
        /// <summary>
        /// Initializes a new instance of the SearchlightBrowse control.
        /// </summary>
        public SearchlightBrowse()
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
            // Renaming changes only the inner element's Name; the new name is not registered in a
            // XAML namescope, so FindName will not find it.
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
            get { return SearchlightTextBoxcustom.Name; }
            set { SearchlightTextBoxcustom.Name = value; }
        }


        /// <summary>
        /// gets or sets the text of the text box
        /// </summary>
        public string TextBoxText
        {
            get { return SearchlightTextBoxcustom.Text; }
            set { SearchlightTextBoxcustom.Text = value; }
        }


        #endregion Properties


        #region Events
        public event RoutedEventHandler BrowseButtonClick;

        public void btnBrowseFileClick(object sender, RoutedEventArgs e)
        {
            // Only a Tag that is exactly the string "folder" opens the folder picker; any other
            // Tag, null included, opens the TIFF file picker.
            if (this.Tag as string == "folder")
            {
                System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
                // Only a folder that still exists is preselected, so a folder removed since the
                // last pick does not seed the dialog.
                if (Directory.Exists(selectedPath))
                    fbd.SelectedPath = selectedPath;
                System.Windows.Forms.DialogResult res = fbd.ShowDialog();
                if (res == System.Windows.Forms.DialogResult.OK)
                {
                    this.SearchlightTextBoxcustom.Text = Helper.ResolveToUNC(fbd.SelectedPath);
                    // selectedPath is static, so every instance of this control starts its next
                    // folder browse here.
                    selectedPath = Helper.ResolveToUNC(fbd.SelectedPath);
                }
            }
            else
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.DefaultExt = ".tif.tiff";
                ofd.Filter = "Tif files (*.tif)|*.tif|Tiff files (*.Tiff)|*.Tiff";
                bool? result = ofd.ShowDialog();
                // ShowDialog returns a nullable bool; the text box keeps its old text unless a
                // file was actually chosen.
                if (result == true)
                {
                    this.SearchlightTextBoxcustom.Text = Helper.ResolveToUNC(ofd.FileName);
                }
            }
            // Raised after the text box is set for both pickers, and also when either dialog was
            // cancelled.
            if (BrowseButtonClick != null)
                this.BrowseButtonClick(sender, e);

        }
        
        
        public event RoutedEventHandler TextChanged;
        /// <summary>
        /// The inner TextBox is passed on as sender, not this control.
        /// </summary>
        private void SearchlightTextChanged(object sender, RoutedEventArgs e)
        {
            if (this.TextChanged != null)
                this.TextChanged(sender, e);
        }

        #endregion Events
    }
}
