/*
 * Runs DocumentAddPanel's save path with fakes. IDocumentService offers two document types and
 * records the DocumentPeriod passed to SaveDocument. It answers with a one-row table holding the
 * new id and an empty error text, and GetDocumentsById returns the saved document. After the
 * private save handler runs by reflection, the test checks what was sent and what the panel now
 * shows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureUI
{
    public class DocumentAddPanelTests
    {
        [Fact]
        public void SavingSendsTheEnteredDocumentWithItsAccountAndShowsTheSavedOne()
        {
            var world = new AddressWorld();
            // Overrides the world's default flat-6 answer, so the sent address must come from this
            // lookup.
            world.Service.On("GetAddressByAccount", args => world.Copy(AddressWorld.Flat5));
            DocumentPeriod sent = null;
            var documents = new Fake<IDocumentService>()
                .On("GetDocumentTypes", args => new List<DocumentType> { new DocumentType(3) { Name = "Акт" }, new DocumentType(5) { Name = "Приказ" } })
                .On("SaveDocument", args =>
                {
                    sent = (DocumentPeriod)args[0];
                    var result = new DataTable();
                    result.Columns.Add("id", typeof(long));
                    result.Columns.Add("text_error", typeof(string));
                    // Id 42 with an empty text_error is the success reply, and the panel is
                    // expected to reload document 42.
                    result.Rows.Add(42L, "");
                    return result;
                })
                .On("GetDocumentsById", args => new DocumentPeriod((long)args[0]) { Number = "N-1" });

            using (var panel = new DocumentAddPanel { DocumentService = documents.Object, AccountPickerService = world.Service.Object })
            {
                int saved = 0;
                panel.DocumentSaved += (sender, e) => saved++;
                // Limits the type list to id 5, so the sent type must be 5 and not 3.
                panel.FillDocumentTypesForOne(5);
                panel.OnNewDocument();
                panel.AccountFullNumber = new AccountFullNumber(7, 1, 1, "", "701", "");
                // The number is padded with spaces, and the sent number must arrive trimmed.
                panel.Controls["tbNumber"].Text = " N-1 ";
                panel.Controls["tbName"].Text = "Приказ о списании";

                typeof(DocumentAddPanel).GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(panel, new object[] { panel, EventArgs.Empty });

                Assert.Equal(5, sent.Type.Id);
                Assert.Equal("N-1", sent.Number);
                Assert.Equal("701", sent.AccountFullNumber);
                Assert.Equal(AddressWorld.Flat5, sent.Address);
                Assert.Equal(1, saved);
                Assert.Equal(42, panel.DocumentPeriod.Id);
            }
        }
    }
}
