/*
 * Shows the About dialog, whose controls and layout the designer part builds.
 */
namespace ultraDMX_Configuration
{
    public partial class FormAbout : System.Windows.Forms.Form
    {
        public FormAbout()
        {
            InitializeComponent();
        }
    }
}
