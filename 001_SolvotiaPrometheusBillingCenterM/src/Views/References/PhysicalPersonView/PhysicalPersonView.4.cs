/*
 * Backs the card-mode person view's cleanup and its storage agreement attachment buttons: choosing
 * a PDF path, opening that path, and deleting a saved document. The path text box is the shared
 * state: the load handler writes it, the view handler reads it, and the delete handler clears it.
 * Deletion replaces the document with a new DocumentPeriod, clears the fields, then runs the save
 * handler.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;
using Microsoft.Practices.CompositeUI.SmartParts;

using Solvotia.Prometheus.Infrastructure.Components;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.BillingCenterModule.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;


namespace Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView
{
    #region Представление в режиме карточки
    public partial class PhysicalPersonView : PrometheusView, IPhysicalPersonView
    {
        /// <summary>
        /// The presenter and designer components are disposed only when disposing is true; base
        /// disposal runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                    _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void helpIsGovernment_Click(object sender, EventArgs e)
        {
            Informant.ShowInformation(cbIsGovernment.Text, "Флаг, что физ. лицо замещает государственный орган управления, например мэрию");
        }

        private void btnStorageAgreementFileLoad_Click(object sender, EventArgs e)
        {
            // The filter lists only .pdf names, and the dialog starts in the documents folder from
            // the settings service.
            OpenFileDialog fd = new OpenFileDialog
            {
                Filter = "files (*.pdf)|*.PDF",
                InitialDirectory = _presenter.GetSettingService.GetFolder4Documents
            };
            if (fd.ShowDialog() == DialogResult.OK)
            {
                FileInfo srcFile = new FileInfo(fd.FileName);
                // Only the chosen path is kept; this handler does not read or copy the file.
                tbStorageAgreementFilePath.Text = srcFile.FullName;                       
            }
        }

        private void btnStorageAgreementFileView_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbStorageAgreementFilePath.Text))
            {
                Informant.ShowInformation("К этому документу файл не прикреплен");
                return;
            }
            FileInfo fi = new FileInfo(tbStorageAgreementFilePath.Text);            
            try
            {
                // Process.Start opens the path with the shell's associated program. A missing file
                // or a file type with no associated program ends in the catch and is shown as a
                // warning.
                System.Diagnostics.Process.Start(fi.FullName);
            }
            catch (System.Exception ex)
            {
                Informant.ShowWarning("Не удалось найти файл: " + ex.Message);
            }
        }

        private void btnStorageAgreementDelete_Click(object sender, EventArgs e)
        {
            // A document that was never saved is left alone, so the button does nothing for it.
            if (!_physicalPerson.StorageAgreementDocument.IsNew)
            {
                string err = _presenter.GetDocumentService.DeleteDocument(_physicalPerson.StorageAgreementDocument, true);
                // An empty string from DeleteDocument means success. Any other text is shown as a
                // warning, and the fields stay as they were.
                if (err != "")
                {
                    Informant.ShowWarning(err);
                    return;
                }
                _physicalPerson.StorageAgreementDocument = new DocumentPeriod();
                tbStorageAgreementNumber.Text = string.Empty;
                tbStorageAgreementFilePath.Text = string.Empty;
                tbStorageAgreementNote.Text = string.Empty;
                dtStorageAgreementDate.Value = System.DateTime.Now;
                // The save handler runs at once with the reset document and the cleared fields.
                btnSave_Click(btnSave, null);
            }
        }

    }
    #endregion
}
