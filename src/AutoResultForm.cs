using System;
using System.Linq;
using System.Windows.Forms;
using RENDARIO.Applications.GenericInterface.Version2;

namespace GenericInterfaceSimulationStub
{
    /// <summary>
    /// Allows tester to choose results from the activity methods.
    /// </summary>
    public partial class AutoResultForm : Form
    {
        /// <summary>
        /// Only the Error and Stopped buttons set these. Success, or closing the window, leaves all
        /// three at their defaults, and PromptForAutoResult then returns null so the generated map
        /// result is kept.
        /// </summary>
        private ActivityResult result;
        private string messageText;
        private Exception exception;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AutoResultForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the result for the IAutomationActivity.Execute() call.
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
            // Sets nothing, so Result keeps the enum's default value and MessageText stays null.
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
            // Only the exception is set. The caller checks Exception before Result and throws it.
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
            // Like Error, PromptForAutoResult turns this choice into a replacement result.
            this.result = ActivityResult.Stopped;
            this.messageText = this.textBoxStop.Text;
            Close();
        }
    }
}
