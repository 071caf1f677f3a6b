namespace Config_ValueAdd_UserInterface.UIPanels
{
    /// <summary>
    /// JavaPOS panel
    /// </summary>
    public partial class JavaPOSPanel
    {
        /// <summary>
        /// constructor
        /// </summary>
        public JavaPOSPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// panel title
        /// </summary>
        public override string getPanelTitle()
        {
            // Fixed title, not taken from resources.
            return "JavaPOS";
        }
    }
}
