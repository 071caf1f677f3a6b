using System;
using System.Windows.Forms;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// Picks an image of the catalogue and its alignment, for a logo or a coupon.
    /// </summary>
    public partial class FrmLogoAddImage : Form
    {
        string imageName = "";

        public FrmLogoAddImage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The image selected when Use was pressed.
        /// </summary>
        public string ImageName
        {
            get { return imageName; }
        }

        /// <summary>
        /// "centre", "left" or "right", as the configuration stores an alignment.
        /// </summary>
        public string Alignment
        {
            get
            {
                if (radioLeft.Checked)
                {
                    return "left";
                }
                if (radioRight.Checked)
                {
                    return "right";
                }
                return "centre";
            }
        }

        private void btnUse_Click(object sender, EventArgs e)
        {
            imageName = imagePanel1.SelectItemName;
        }
    }
}
