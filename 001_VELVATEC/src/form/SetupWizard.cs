using System;
using System.Windows.Forms;
using VELVATEC.lib.tools;

namespace VELVATEC.form
{
    /// <summary>
    /// First run: SysParamForm on its database page, where the database file and password are
    /// chosen or a new database is made from GEM_DB.dat; Save tests and saves them and sets up
    /// Global.db. Closed without saving it returns Cancel, and the program quits.
    /// </summary>
    public class SetupWizard : SysParamForm
    {
        public SetupWizard()
        {
            // runs before Program opens the language database
            LangLoader.nLang = Global.nLanguage;
            this.ShowInTaskbar = true;
            SetupTabCtrl(2);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                this.DialogResult = DialogResult.Cancel;
            base.OnFormClosing(e);
        }
    }
}
