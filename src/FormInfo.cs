namespace WavCutter
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using global::WavCutter.Properties;
    using System.Diagnostics;

    public partial class FormInfo : Form
    {
        /// <summary>
        /// Current open form, or null after FormClosing; both the constructor and the Instance
        /// getter assign it.
        /// </summary>
        private static FormInfo _Instance;
        private Label label1;
        private Label lblVersion;
        private Label lblCopyright;
        private TextBox txReadMe;
        private Button btnOpenWeb;
        private Button btnOpenEmail;

        public static FormInfo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new FormInfo();
                }
                return _Instance;
            }
        }

        public FormInfo()
        {
            InitializeComponent();
            _Instance = this;
        }

        private void FormInfo_Load(object sender, EventArgs e)
        {

        }

        private void FormInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            _Instance = null;
        }

        private void FormInfo_Shown(object sender, EventArgs e)
        {
            // Texts are filled when the form is first shown rather than in the designer.
            lblCopyright.Text = "© 2017-18 Sample Studio";
            lblVersion.Text = Config.Version;
            btnOpenWeb.Text = Resources.msg_VisitSupportSite;
            btnOpenEmail.Text = Resources.msg_SendEmail + " (mailto:apps@sample-studio.example)";

            var appdir = new FileInfo(Assembly.GetEntryAssembly().Location).Directory.FullName;
            var readmepath = appdir + @"\ReadMe.txt";
            // When no ReadMe.txt lies beside the entry assembly, the text box keeps whatever the
            // designer gave it.
            if (File.Exists(readmepath))
            {
                this.txReadMe.Text = File.ReadAllText(readmepath);
            }
        }

        private void BtnOpenWeb_Click(object sender, EventArgs e)
        {
            // Any exception thrown by Process.Start is shown in a message box instead of leaving
            // the click handler.
            try
            {
                Process.Start("https://sample-studio.example/WavCutter/index.html");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void BtnOpenEmail_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("mailto:apps@sample-studio.example");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
