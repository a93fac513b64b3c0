using System;
using System.Windows.Forms;
using RENDARIO.Applications.GenericInterface.Version2;

namespace GenericInterfaceSimulationStub
{
    /// <summary>
    /// Takes user input to craft a result for the IDetectorInfo.IsDetectorReady method.
    /// </summary>
    public partial class DetectorReadyForm : Form
    {
        /// <summary>
        /// Typed as object so it can hold either a DetectorReadyResult or an Exception, and the
        /// caller tells them apart by type. It starts as a default result, so Ready or closing the
        /// window hands that back unchanged.
        /// </summary>
        private object result = new DetectorReadyResult();

        /// <summary>
        /// Constructor.
        /// </summary>
        public DetectorReadyForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Result.
        /// </summary>
        public object Result
        {
            get
            {
                return result;
            }
        }

        /// <summary>
        /// Hands back a good "ready" result.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonReady_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Warning result.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonWarning_Click(object sender, EventArgs e)
        {
            this.result = new DetectorReadyResult(DetectorReadyState.ReadyWithWarning, textBoxWarning.Text);
            this.Close();
        }

        /// <summary>
        /// Error result.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonError_Click(object sender, EventArgs e)
        {
            this.result = new DetectorReadyResult(DetectorReadyState.Error, textBoxError.Text);
            this.Close();
        }

        /// <summary>
        /// Let the driver handle an exception.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonException_Click(object sender, EventArgs e)
        {
            // The exception is stored rather than thrown here, so it surfaces in the caller after
            // the dialog has closed.
            this.result = new Exception(textBoxException.Text);
            this.Close();
        }
    }
}
