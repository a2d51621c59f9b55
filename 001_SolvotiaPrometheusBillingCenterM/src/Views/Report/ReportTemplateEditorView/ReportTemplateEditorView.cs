/*
 * Lets the user pick an .rdlc file, reads it into memory and sends it through the presenter to the
 * report template service as a new template item, showing any error text the service returns. The
 * presenter arrives through the Presenter setter and must be set before OnLoad. A second path
 * loads a stored template by id and points a report viewer either at its local file or at an
 * embedded report resource.
 */
using System;
using System.Windows.Forms;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.ReportTemplate;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using System.IO;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Report.ReportTemplateEditorView
{
    [SmartPart]
    public partial class ReportTemplateEditorView : PrometheusView, IReportTemplateEditorView
    {
        //--------------------------------------------------
        #region Constructors
        //--------------------------------------------------
        public ReportTemplateEditorView()
        {
            InitializeComponent();
        }
        #endregion
        //--------------------------------------------------

        //--------------------------------------------------
        #region Public fields

        public ReportTemplateItem CurrentReportTemplateItem;

        #endregion
        //--------------------------------------------------

        //--------------------------------------------------
        #region Private fields

        ReportTemplateEditorViewPresenter _presenter;

        /// <summary>
        /// Fixed address-object value stamped on every template this view uploads.
        /// </summary>
        private string _addressObjectLocal = "Приморский край, г.Артем";

        #endregion
        //--------------------------------------------------

        //--------------------------------------------------
        #region Constructors, Properties, Event Handlers        
        //--------------------------------------------------
        [CreateNew]
        public ReportTemplateEditorViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                // Back-link that lets the presenter reach this view through its View property.
                _presenter.View = this;
            }
        }
        //--------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            // Runs before the base load, so _presenter must already be injected or this throws.
            _presenter.OnViewReady();
            base.OnLoad(e);
            IsServiceView = true;
        }
        //------------------------------

        #endregion
        //--------------------------------------------------

        private void Inits()
        {
            
        }

        private void btnPathForNewFileChoose_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.FileName = "*.rdlc";
            
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                tbDirectoryForExport.Text = fileDialog.FileName;
            }
        }

        private void btnSubsidyFileGenerate_Click(object sender, EventArgs e)
        {
            // Uploads only when a path has been chosen; the text box is disabled, so its value
            // comes only from the file dialog.
            if (!string.IsNullOrEmpty(tbDirectoryForExport.Text))
            {
                Cursor.Current = Cursors.WaitCursor;
                
                PleaStatementReportTemplateAdd(tbDirectoryForExport.Text);
                
                // The cursor reset and completion message follow the upload call, which shows its
                // own warning if the service returned an error.
                Cursor.Current = Cursors.Default;
                Informant.ShowInformation("Выгрузка завершена.");
            }
            else
                if (!Directory.Exists(tbDirectoryForExport.Text))
                    Informant.ShowWarning("Неоходимо выбрать каталог для выгрузки файла.");
        }

        private void btnReturnView_Click(object sender, EventArgs e)
        {
            HideView();
        }

        private void PleaStatementReportTemplateAdd(string filePath)
        {
            FileInfo fileInfo = new FileInfo(filePath);
            // FileShare.ReadWrite lets the file be read even while another process has it open for
            // writing.
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            BinaryReader binaryReader = new BinaryReader(fs);
            // The buffer is sized from the stream length and filled one byte at a time, holding
            // the whole file in memory.
            byte[] inPutByteArray = new byte[fs.Length];

            for (int i = 0; i < fs.Length; i++)
                inPutByteArray[i] = binaryReader.ReadByte();
                     
            binaryReader.Close();
            fs.Close();
            
            string reportTemplateType = @"PleaStatement";
            string addressObject = _addressObjectLocal;
            string fileName = fileInfo.Name;
            string comment = textBoxFileComment.Text;

            // Every uploaded template gets type PleaStatement, the fixed address object, the
            // file's name without its folder, the typed comment and the current local time.
            ReportTemplateItem reportTemplateItem = new ReportTemplateItem(reportTemplateType, addressObject, fileName, inPutByteArray, comment, DateTime.Now);
            
            string result = _presenter.ReportTemplateItemAdd(reportTemplateItem);
            
            // A null or empty result means the service accepted the item; any other text is shown
            // as the error.
            if (!string.IsNullOrEmpty(result))
                Informant.ShowWarning(string.Format("Ошибка: {0}", result));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Loads the template with id 1 into CurrentReportTemplateItem, which
            // GetPathOfLocalFileWithReportTemplate reads next.
            CurrentReportTemplateItem = _presenter.GetReportTemplateItem(1);

            Microsoft.Reporting.WinForms.ReportViewer rv = new Microsoft.Reporting.WinForms.ReportViewer();
            
            GetPathOfLocalFileWithReportTemplate(rv, @"dd", @"PleaStatement");
        }

        public void GetPathOfLocalFileWithReportTemplate(Microsoft.Reporting.WinForms.ReportViewer rv, string requestedReportName, string reportTemplateType)
        {
            // CurrentReportTemplateItem must be set first; when it has a local path that file
            // drives the viewer, otherwise the embedded resource for requestedReportName is used.
            if (!string.IsNullOrEmpty(CurrentReportTemplateItem.LocalPathForTemplate))
            {
                rv.LocalReport.ReportPath = CurrentReportTemplateItem.LocalPathForTemplate;
            }
            else
            {
                rv.LocalReport.ReportEmbeddedResource = ReportConstants.GetReportLocation(requestedReportName);
            }
        }

    }
}
