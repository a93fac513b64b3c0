using System;
using System.Linq;
using System.Windows.Forms;
using RENDARIO.Applications.GenericInterface.Version2;

namespace GenericInterfaceSimulationStub
{
    /// <summary>
    /// Allows tester to choose results from the setup activity methods.
    /// </summary>
    public partial class SetupResultForm : Form
    {
        /// <summary>
        /// Only Error and Stopped set these; Success or closing the window keeps the defaults.
        /// PromptForSetupResult copies Result and MessageText across every time, so those defaults
        /// reach the host too.
        /// </summary>
        private ActivityResult result;
        private string messageText;
        private Exception exception;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SetupResultForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the result for the ISetupActivity.Execute() call.
        /// </summary>
        public ActivityResult Result
        {
            get
            {
                return this.result;
            }
        }

        /// <summary>
        /// Gets the text of the returned message.
        /// </summary>
        public string MessageText
        {
            get
            {
                return this.messageText;
            }
        }

        /// <summary>
        /// Gets the exception, if any.
        /// </summary>
        public Exception Exception
        {
            get
            {
                return this.exception;
            }
        }

        /// <summary>
        /// OK.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSuccess_Click(object sender, EventArgs e)
        {
            // Leaves Result at the enum's default value. The caller attaches resolution and field
            // width only when Result equals ActivityResult.Success.
            this.Close();
        }

        /// <summary>
        /// Error.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonError_Click(object sender, EventArgs e)
        {
            this.result = ActivityResult.Failure;
            this.messageText = textBoxError.Text;
            this.Close();
        }

        /// <summary>
        /// Exception.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonException_Click(object sender, EventArgs e)
        {
            // This takes precedence, because the caller throws it before Result is read.
            exception = new Exception(textBoxException.Text);
            this.Close();
        }

        /// <summary>
        /// Stopped
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            this.result = ActivityResult.Stopped;
            this.messageText = this.textBoxStop.Text;
            Close();
        }
    }
}
