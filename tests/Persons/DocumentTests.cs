/*
 * Adds, lists and deletes documents with their attached files through the document screen and
 * through the storage agreement on the person screen. Each test writes a small PDF-like file to
 * the temp folder and attaches it by path. After saving, the path box must show the file's stored
 * location, built from the document and the documents folder setting, and the file must exist
 * there. Deletion is checked through the document service, where a lookup of a removed document
 * returns an Id of -1. The stored copy is then deleted from disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solvotia.Prometheus.BillingCenterModule.Views.References.DocumentView;
using Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Solvotia.Prometheus.Tests.Addresses;
using Xunit;

namespace Solvotia.Prometheus.Tests.Persons
{
    public class DocumentTests
    {
        [Fact]
        public void AnAccountsDocumentIsAddedWithItsFileListedAndDeletedFileFirst()
        {
            string file = Path.Combine(Path.GetTempPath(), "db22-replanning.pdf");
            File.WriteAllText(file, "%PDF-1.4 заявление");
            var dialogs = ScreenWorld.Run(world =>
            {
                world.Dialogs.Answer = DialogResult.Yes;
                var view = (DocumentView)world.Open("ReferencesWorkItemController", "DocumentView");
                var presenter = Screens.Presenter<DocumentViewPresenter>(view);
                // Filters to documents dated in 2024. The list must contain these numbers,
                // possibly among others, and must not contain К-2.
                ScreenWorld.Find<DateTimePicker>(view, "dtpDocumentDateStartFilter").Value = new DateTime(2024, 1, 1);
                ScreenWorld.Find<DateTimePicker>(view, "dtpDocumentDateEndFilter").Value = new DateTime(2024, 12, 31);
                Screens.Click(view, "btnFilter_Click");
                var documents = ScreenWorld.Find<ListView>(view, "lvDocuments");
                Assert.Subset(new HashSet<string>(documents.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text)),
                    new HashSet<string> { "25-25/001-25/001/2014-1", "45/1", "И-1", "К-1", "П-3", "С-1" });
                Assert.DoesNotContain(documents.Items.Cast<ListViewItem>(), item => item.SubItems[1].Text == "К-2");

                // The new document is started while П-3 is selected.
                documents.Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == "П-3").Selected = true;
                var panel = ScreenWorld.Find<DocumentAddPanel>(view, "documentAddPanel1");
                Screens.Click(panel, "btnNew_Click");
                // Saving the blank new document is refused with the message asking for a type and
                // number, which is checked after the run.
                Screens.Click(panel, "btnSave_Click");
                ScreenWorld.Find<TextBox>(panel, "tbNumber").Text = "П-4";
                ScreenWorld.Find<TextBox>(panel, "tbName").Text = "Заявление о перепланировке";
                // Binding the panel to account 010000100001 is what gives the document the account
                // number and address asserted below.
                panel.AccountFullNumber = presenter.GetAcccounPickerService.GetAccountFullNumberByFullNumber("010000100001");
                ScreenWorld.Find<TextBox>(panel, "tbFilePath").Text = file;
                Screens.Click(panel, "btnSave_Click");
                DocumentPeriod saved = panel.DocumentPeriod;
                string stored = saved.GetFullFileName(presenter.GetSettingService.GetFolder4Documents);
                // Expects type 8, the account number and its address. The path box is rewritten to
                // the stored file's full name, and that file must exist.
                Assert.Equal(new object[] { 8L, "010000100001", "Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5,кв. 12", stored, true },
                    new object[] { saved.Type.Id, saved.AccountFullNumber, saved.Address, ScreenWorld.Find<TextBox>(panel, "tbFilePath").Text, File.Exists(stored) });
                // The saved document must appear in the list and be selected.
                Assert.Contains(documents.Items.Cast<ListViewItem>(), item => item.SubItems[1].Text == "П-4" && item.Selected);

                // The file is removed first, which leaves an empty path on the still-existing
                // document. Only then is the document itself deleted.
                Screens.Click(panel, "btnFileDelete_Click");
                Assert.Equal("", presenter.GetDocumentService.GetDocumentsById(saved.Id).FilePath);
                Screens.Click(panel, "btnDelete_Click");
                Assert.Equal(-1, presenter.GetDocumentService.GetDocumentsById(saved.Id).Id);
                Assert.DoesNotContain(documents.Items.Cast<ListViewItem>(), item => item.SubItems[1].Text == "П-4");
                File.Delete(stored);
            });
            Assert.Contains("Укажите тип и номер документа", dialogs.Texts);
        }

        [Fact]
        public void APersonsConsentIsKeptWithItsFileAndDeletedWithIt()
        {
            string file = Path.Combine(Path.GetTempPath(), "db22-consent.pdf");
            File.WriteAllText(file, "%PDF-1.4 согласие");
            ScreenWorld.Run(world =>
            {
                world.Dialogs.Answer = DialogResult.Yes;
                var view = (PhysicalPersonView)world.Open("ReferencesWorkItemController", "PhysicalPersonView");
                var presenter = Screens.Presenter<PhysicalPersonViewPresenter>(view);
                ScreenWorld.Find<SearchObjectPanel>(view, "searchObjectPanel1").SearchObjectByText("Орлов Виктор");
                // Saving with a number and a file creates a storage agreement document for the
                // found person, 2204, which is read back below.
                ScreenWorld.Find<TextBox>(view, "tbStorageAgreementNumber").Text = "С-2";
                ScreenWorld.Find<TextBox>(view, "tbStorageAgreementFilePath").Text = file;
                Screens.Click(view, "btnSave_Click");
                var consent = presenter.GetDocumentService.GetDocumentsById(presenter.GetPhysicalPersonService.GetPhysicalPerson(2204).StorageAgreementDocument.Id);
                string stored = consent.GetFullFileName(presenter.GetSettingService.GetFolder4Documents);
                // Expects type 22, the typed number, and a path box pointing at the stored copy,
                // which must exist.
                Assert.Equal(new object[] { 22L, "С-2", stored, true },
                    new object[] { consent.Type.Id, consent.Number, ScreenWorld.Find<TextBox>(view, "tbStorageAgreementFilePath").Text, File.Exists(stored) });

                // Deleting the agreement both unlinks it from the person, whose link Id becomes
                // -1, and removes the document.
                Screens.Click(view, "btnStorageAgreementDelete_Click");
                Assert.Equal(-1, presenter.GetPhysicalPersonService.GetPhysicalPerson(2204).StorageAgreementDocument.Id);
                Assert.Equal(-1, presenter.GetDocumentService.GetDocumentsById(consent.Id).Id);
                File.Delete(stored);
            });
        }
    }
}
