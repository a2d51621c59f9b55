/*
 * Lists debit types and edits one at a time. OnLoad asks the debit type service for all types and
 * fills the list with each type's code, name and linked account count, keeping the entity in the
 * row's Tag. Selecting a row passes that entity to ShowDebitType, which copies it into the editor
 * fields and into _debitType; New clears the selection and starts a blank entity. Save and delete
 * go through the presenter using _debitType, report the outcome in a message box and reload the
 * list, which also resets the editor.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Solvotia.Prometheus.BillingCenterModule.Constants;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.DebitTypeView
{
    /// <summary>
    /// Справочник типов дебиторской задолженности: список типов и редактор выбранного
    /// </summary>
    [SmartPart]
    public partial class DebitTypeView : PrometheusView, IDebitTypeView
    {
        private DebitTypeViewPresenter _presenter;
        /// <summary>
        /// The entity shown in the editor. Save writes the fields back into this same object, so a
        /// selected type is updated in place before the presenter is called.
        /// </summary>
        private DebitType _debitType = new DebitType();

        public DebitTypeView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public DebitTypeViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            _presenter.OnViewReady();
            base.OnLoad(e);
            ViewTitle = labelTitle.Text;
            ShowDebitTypes();
        }

        private void ShowDebitTypes()
        {
            lvDebitTypes.BeginUpdate();
            lvDebitTypes.Items.Clear();
            foreach (DebitType debitType in _presenter.GetDebitTypeService.GetDebitTypes())
            {
                ListViewItem row = lvDebitTypes.Items.Add(debitType.Code.ToString());
                row.SubItems.Add(debitType.Name);
                row.SubItems.Add(debitType.Debittype_Relationships_Quantity.ToString());
                row.Tag = debitType;
            }
            lvDebitTypes.EndUpdate();
            // After every reload the editor shows a blank type, so Delete stays disabled until a
            // row is picked.
            ShowDebitType(new DebitType());
        }

        private void ShowDebitType(DebitType debitType)
        {
            _debitType = debitType;
            numCode.Value = debitType.Code;
            tbName.Text = debitType.Name;
            tbNote.Text = debitType.Note;
            // Only a stored type can be deleted. For a blank type the button is disabled.
            buttonDelete.Enabled = !debitType.IsNew;
        }

        private void lvDebitTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDebitType(lvDebitTypes.SelectedItems.Count > 0
                              ? (DebitType)lvDebitTypes.SelectedItems[0].Tag
                              : new DebitType());
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            lvDebitTypes.SelectedItems.Clear();
            ShowDebitType(new DebitType());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The numeric editor's value is cast to long for the code.
            _debitType.Code = (long)numCode.Value;
            // Name and note are trimmed before saving, so leading and trailing spaces are never
            // stored.
            _debitType.Name = tbName.Text.Trim();
            _debitType.Note = tbNote.Text.Trim();
            string result = _presenter.SaveDebitType(_debitType);
            // Any non-empty message counts as a failure. The list is not reloaded, and the edited
            // values remain in the editor and in _debitType.
            if (result != string.Empty)
            {
                MessageBoxConstant.AddAbort("типа задолженности", result);
                return;
            }
            MessageBoxConstant.AddCompleted("типа задолженности '" + _debitType.Name + "'");
            ShowDebitTypes();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user confirms.
            if (!MessageBoxConstant.DeleteConfirm("тип задолженности '" + _debitType.Name + "'"))
            {
                return;
            }
            string result = _presenter.DeleteDebitType(_debitType);
            // On failure the type stays selected in the editor, so the user can retry or make
            // changes.
            if (!string.IsNullOrEmpty(result))
            {
                MessageBoxConstant.DeleteAbort("типа задолженности '" + _debitType.Name + "'", result);
                return;
            }
            MessageBoxConstant.DeleteCompleted("типа задолженности '" + _debitType.Name + "'");
            ShowDebitTypes();
        }

        private void btHide_Click(object sender, EventArgs e)
        {
            HideView();
        }
    }
}
