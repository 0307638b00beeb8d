/*
 * Holds a name and a value string pair; both start as null and are stored unchecked.
 */
namespace TiffArchive.CustomControls
{
    public class ComboBoxItem
    {
        string name;
        string value;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Value
        {
            get { return value; }
            // The field needs "this." here because the setter's implicit value parameter hides the
            // field of the same name.
            set { this.value = value; }
        }
    }

    
}
