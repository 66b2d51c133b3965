/*
 * Manages stored communication link records, each with a link ID, a description and a COM port
 * number, through a toolbar of add, edit, search, save, undo and delete buttons. The form tracks
 * its mode only through which text boxes and toolbar items are enabled: SetItemStatus and
 * EnableToolItem set those flags, and the save, undo and closing handlers read them back to tell
 * adding from editing. A save goes through SaveLinkSet, which checks the required fields and port
 * conflicts against Global.db, opens the port first when running as server, then hands off to
 * SaveToDB to insert or update.
 */
using VELVATEC.lib.dll;
using VELVATEC.lib.entity;
using VELVATEC.lib.forms;
using VELVATEC.lib.tools;
using System;
using System.Windows.Forms;
using log4net;
using System.Reflection;

namespace VELVATEC.form
{
    public partial class LinkSetForm : Form
    {
        #region log define and initial

        readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        #endregion

        #region Load Data

        public LinkSetForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts in browse mode, with every field locked and only Add and Search enabled.
        /// </summary>
        private void LinkSetForm_Load(object sender, EventArgs e)
        {
            LangLoader.ApplyResource(this);

            SetItemStatus(false, false, false);
            EnableToolItem(true, false, true, false, false, false);
            if (Global.RunMode != RunMode.Server)
                this.Text = this.Text + LangLoader.LoadString("M025");
        }

        #endregion

        #region Private method

        private void SetItemStatus(bool link_id_enable, bool com_port_enable, bool link_desc_enable)
        {
            txtLinkID.Enabled = link_id_enable;
            txtComPort.Enabled = com_port_enable;
            txtLinkDesc.Enabled = link_desc_enable;
        }

        /// <summary>
        /// Items are looked up by name, so these strings must match the Name values given to the
        /// buttons in InitializeComponent. The parameter order differs from the toolbar order:
        /// Delete comes before Undo and Save.
        /// </summary>
        private void EnableToolItem(bool add_enable, bool edit_enable, bool search_enable, bool delete_enable, bool undo_enable, bool save_enable)
        {
            toolStrip.Items["AddNew"].Enabled = add_enable;
            toolStrip.Items["Edit"].Enabled = edit_enable;
            toolStrip.Items["Search"].Enabled = search_enable;
            toolStrip.Items["Delete"].Enabled = delete_enable;
            toolStrip.Items["Undo"].Enabled = undo_enable;
            toolStrip.Items["Save"].Enabled = save_enable;
        }

        private void CleanAllItemText()
        {
            txtLinkID.Text = "";
            txtLinkDesc.Text = "";
            txtComPort.Text = "";
        }

        /// <summary>
        /// Called only from SaveLinkSet, after it has checked that both the ID and port boxes hold
        /// text. A failed open shows a message but does not stop SaveLinkSet from going on to save.
        /// </summary>
        private void OpenComPort()
        {
            int com_port = Convert.ToInt32(txtComPort.Text);

            if (txtLinkID.Text != "" && txtComPort.Text != "")
            {
                if (!VELVATECComm.OpenComport(com_port))
                {
                    logger.Error(LangLoader.LoadString("M046") + com_port + LangLoader.LoadString("M047"));
                    Global.ShowMessage(this, LangLoader.LoadString("M054"));
                }
                else
                {
                    logger.Error(LangLoader.LoadString("M046") + com_port + LangLoader.LoadString("M055"));
                    MessageBox.Show(this, LangLoader.LoadString("M056"), "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); 
                }
            }
        }

        /// <summary>
        /// Add and update are told apart by control state: Add leaves Edit off and the ID box on,
        /// so it inserts, while Edit leaves Edit off and the ID box off, so it updates. If the
        /// database call fails, fields and buttons stay as they were, so the user can correct the
        /// values and save again.
        /// </summary>
        private void SaveToDB()
        {
            bool edit_disabled = !toolStrip.Items["Edit"].Enabled;
            CommLink comLink = new CommLink(txtLinkID.Text, txtLinkDesc.Text, Convert.ToInt32(txtComPort.Text),true,false);

            
            if (edit_disabled && txtLinkID.Enabled)
            {
                if (Global.db.AddLink(comLink))
                {
                    SetItemStatus(false, false, false);
                    EnableToolItem(true, true, true, true, false, false);
                    logger.Info("Add new link successful!--Link ID:" + comLink.link_id + ",port:" + comLink.com_port);
                }
                else
                {
                    logger.Info("Add new link failed,Link ID had already exist!--LinkID:" + comLink.link_id + ",port:" + comLink.com_port);
                    Global.ShowMessage(this, LangLoader.LoadString("M057"));
                }
            }
            else
            {
                if (Global.db.UpdateLink(comLink))
                {
                    SetItemStatus(false, false, false);
                    EnableToolItem(true, true, true, true, false, false);
                    logger.Info("Update link information successful!--Link ID:" + comLink.link_id + ",port:" + comLink.com_port);
                }
                else
                {
                    logger.Info("Update link information failed!--LinkID:" + comLink.link_id + ",port:" + comLink.com_port);
                    Global.ShowMessage(this, LangLoader.LoadString("M058"));
                }
            }
        }

        private void SaveLinkSet()
        {
            if (txtLinkID.Text != "" && txtComPort.Text != "" )
            {
                // A port already in use shows a message, and nothing is opened or saved.
                if (Global.db.IsPortUsed(txtLinkID.Text, Convert.ToInt32(txtComPort.Text)))
                {
                    Global.ShowMessage(this, LangLoader.LoadString("M060"));
                }
                else
                {
                    if (Global.RunMode == RunMode.Server)
                    {
                        // Only the server opens the port here; in other run modes the record is
                        // saved without touching the port.
                        OpenComPort();
                    }

                    SaveToDB();
                }
            }
            else
            {
                Global.ShowMessage(this, LangLoader.LoadString("M059"));
            }
        }  

        #endregion

        #region The method of handle event

        /// <summary>
        /// Unlocking the ID box is what makes SaveToDB insert rather than update.
        /// </summary>
        private void toolAddNew_Click(object sender, EventArgs e)
        {
            SetItemStatus(true, true, true);
            EnableToolItem(false, false, false, false, true, true);
            CleanAllItemText();

        }

        private void Save_Click(object sender, EventArgs e)
        {
            SaveLinkSet();
        }

        /// <summary>
        /// If the dialog is cancelled or the lookup returns null, the fields and buttons stay as
        /// they were. Loaded values stay read-only until Edit is pressed.
        /// </summary>
        private void Search_Click(object sender, EventArgs e)
        {
            CommLink comLink = null;
            using (LinkSearchForm linkSearchForm = new LinkSearchForm())
            {
                if (linkSearchForm.ShowDialog() == DialogResult.OK)
                {
                    comLink = Global.db.GetLink(linkSearchForm.LinkID);
                    if (comLink != null)
                    {
                        txtLinkID.Text = comLink.link_id;
                        txtLinkDesc.Text = comLink.link_desc;
                        txtComPort.Text = comLink.com_port.ToString();
                        EnableToolItem(true, true, true, true, false, false);
                    }
                }
            }
        }

        private void Undo_Click(object sender, EventArgs e)
        {
            CommLink comLink = null;
            // The ID and the Edit flag are read before CleanAllItemText and SetItemStatus run,
            // because the reload below needs the ID that is about to be wiped.
            string linkID = txtLinkID.Text;
            bool edit_disabled = !toolStrip.Items["Edit"].Enabled;

            SetItemStatus(false, false, false);
            CleanAllItemText();
            // After Add or Edit the Edit button is off, so the stored values are reloaded and the
            // browse buttons return. If no record matches, the boxes stay empty and Edit and
            // Delete stay off.
            if (edit_disabled)
            {
                comLink = Global.db.GetLink(linkID);
                if (comLink != null)
                {
                    txtLinkID.Text = comLink.link_id;
                    txtLinkDesc.Text = comLink.link_desc;
                    txtComPort.Text = comLink.com_port.ToString();
                }
                EnableToolItem(true, comLink != null, true, comLink != null, false, false);
            }
            else
            {
                // Edit was on, so a stored record was only being viewed, and Undo just returns to
                // the starting state with empty boxes.
                EnableToolItem(true, false, true, false,false,false);
            }
        }

        /// <summary>
        /// Deletes by whatever ID the box shows. On failure the record stays on screen with its
        /// buttons unchanged, while success returns the form to the starting state.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, LangLoader.LoadString("M052"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == System.Windows.Forms.DialogResult.Yes)
            {
                if (!Global.db.DeleteLink(txtLinkID.Text))
                {
                    logger.Error("Delete link from database failed!--Link ID:" + txtLinkID.Text);
                    Global.ShowMessage(this, LangLoader.LoadString("M061"));
                }
                else
                {
                    logger.Warn("Delete link from database successful!--Link ID:" + txtLinkID.Text);
                    CleanAllItemText();
                    SetItemStatus(false, false, false);
                    EnableToolItem(true, false, true, false,false,false);
                }
            }
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        
        /// <summary>
        /// The save prompt appears only when the ID and port are both filled and the port box is
        /// editable, which happens only after Add or Edit. Closing is never cancelled, so the form
        /// closes even if that save is refused or fails.
        /// </summary>
        private void LinkSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool edit_enable = toolStrip.Items["Edit"].Enabled;
            bool add_disabled = !toolStrip.Items["AddNew"].Enabled;

            if ((this.txtLinkID.Text != "" && this.txtComPort.Text != "" && this.txtComPort.Enabled) && (edit_enable || add_disabled))
            {
                if (Global.ShowQuestion(this, LangLoader.LoadString("M036")) == DialogResult.Yes)
                {
                    SaveLinkSet();
                }
            }
        }

        #endregion

        /// <summary>
        /// The ID box stays locked, so the key cannot change during an edit and SaveToDB takes the
        /// update path.
        /// </summary>
        private void Edit_Click(object sender, EventArgs e)
        {
            SetItemStatus(false, true, true);
            EnableToolItem(false, false, false, false, true, true);
        }

    }
}
