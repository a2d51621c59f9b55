namespace Solvotia.Prometheus.JuristModule.ModuleDockingControls
{
    partial class mdcReservationToCourtManager
    {
        /// <summary>
        /// Контейнер компонентов
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить используемые ресурсы
        /// </summary>
        /// <param name="disposing">true, если управляемые ресурсы нужно освободить</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnReservationList = new _panelReservationList();
            this.SuspendLayout();
            // 
            // pnReservationList
            // 
            this.pnReservationList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.pnReservationList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnReservationList.EmptyListMessage = "Карантин не найден";
            this.pnReservationList.Location = new System.Drawing.Point(30, 24);
            this.pnReservationList.Name = "pnReservationList";
            this.pnReservationList.OldSearchResult = null;
            this.pnReservationList.Size = new System.Drawing.Size(1020, 332);
            this.pnReservationList.TabIndex = 14;
            this.pnReservationList.ViewPresenter = null;
            // 
            // mdcReservationToCourtManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(247)))), ((int)(((byte)(253)))));
            this.Controls.Add(this.pnReservationList);
            this.Name = "mdcReservationToCourtManager";
            this.Size = new System.Drawing.Size(1080, 380);
            this.Controls.SetChildIndex(this.pnReservationList, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
