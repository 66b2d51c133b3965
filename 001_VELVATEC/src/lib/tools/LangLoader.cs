/*
 * Translates the visible captions of a Windows Forms form from a language table held in memory,
 * and offers a second path that applies compiled form resources. Setting nLang reloads the display
 * table with one language column. Every lookup then filters that cached DataTable by form name and
 * control id, returning the language text or an empty string. ApplyResource(Form) starts at the
 * form caption and walks the control tree, dispatching on the runtime type name to helpers for tab
 * pages, tool strip items, and grid, list and tree columns; these build ids and hand them to the
 * LoadString overloads. All state is static, so a language change affects every later lookup, and
 * translation must run after the table has been loaded or every text comes back empty.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using VELVATEC.res;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Data;
using DevExpress.XtraEditors;

namespace VELVATEC.lib.tools
{
    public class LangLoader
    {
        /// <summary>
        /// Cached result of OpenLangDB. Table 0 has the columns ID, Lang{n}, Lang3 and FormName in
        /// that order, so ItemArray[1] below is always the selected language. It stays null until a
        /// load succeeds; until then every lookup falls into its catch and yields an empty string.
        /// </summary>
        public static DataSet dsDisplay = null;
        /// <summary>
        /// Shared by all lookups; every nLang assignment calls Open on it again.
        /// </summary>
        public static LangDBServer langDB = new LangDBServer();
        /// <summary>
        /// Language number spliced into the column name; the default 0 makes the first load read
        /// column Lang0.
        /// </summary>
        private static int m_nLang = 0;
        private static ResourceManager _rm = null;
        private static string _ResPathName;

        /// <summary>
        /// Opens langDB and reloads the whole display table for the current m_nLang. For example,
        /// nLang = 2 runs Select ID,Lang2,Lang3,FormName from display. Any exception from Open or
        /// the query is swallowed and reported as false, and dsDisplay keeps its previous value.
        /// </summary>
        public static bool OpenLangDB()
        {
            try
            {
                langDB.Open();

                string qry = "Select ID,Lang" + m_nLang.ToString() + ",Lang3,FormName from display";
                dsDisplay = langDB.ExecuteDataset(qry);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the number of rows saved, or -1 when the update failed.
        /// </summary>
        public static int UpdateLanguage()
        {
            // Hands the cached dsDisplay, including any rows edited in memory, back to langDB for
            // saving.
            return langDB.UpdateDataSet(dsDisplay);
        }

        /// <summary>
        /// Setting this reloads the table immediately. The OpenLangDB result is discarded, so a
        /// failed load is silent and the earlier texts stay cached.
        /// </summary>
        public static int nLang
        {
            set
            {
                m_nLang = value;
                OpenLangDB();
            }
            get
            {
                return m_nLang;
            }
        }

        /// <summary>
        /// Set-only. Each assignment replaces the ResourceManager, bound to the
        /// resource base name inside this executing assembly.
        /// </summary>
        public static string ResPathName
        {
            set
            {
                _ResPathName = value;
                _rm = new ResourceManager(_ResPathName, Assembly.GetExecutingAssembly());
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted DataTable.Select literal; for
        /// example, can't becomes can''t. Null passes through and concatenates as an empty string,
        /// giving a filter like ID = ''.
        /// </summary>
        private static string EscapeFilter(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads the Display column of the first row that matches both id and formName; no match or
        /// any exception yields false.
        /// </summary>
        private static bool CheckControlIsVisible(string id, string formName)
        {
            try
            {
                DataRow[] dr = dsDisplay.Tables[0].Select("ID = '" + EscapeFilter(id) + "' and formName='" + EscapeFilter(formName) + "'");

                if (dr.Length > 0)
                {
                    return Convert.ToBoolean(dr[0]["Display"]);
                }
                else
                {
                    return false;
                }

            }
            catch
            {

                return false;
            }

        }

        /// <summary>
        /// Core lookup used by most overloads. It takes the first row matching both id and form and
        /// returns the language column at index 1. DBNull converts to an empty string, so an empty
        /// result can mean no text, no match or no loaded table.
        /// </summary>
        public static string LoadStringFromDB(string id, string formName)
        {
            try
            {
                DataRow[] dr = dsDisplay.Tables[0].Select("ID = '" + EscapeFilter(id) + "' and formName='" + EscapeFilter(formName) + "'");

                if (dr.Length > 0)
                {
                    return dr[0].ItemArray[1].ToString();
                }
                else
                {
                    return "";
                }

            }
            catch
            {

                return "";
            }

        }

        /// <summary>
        /// Same lookup as LoadStringFromDB, but with the arguments in the opposite order: formName
        /// first.
        /// </summary>
        public static string LoadString(string formName, string id)
        {
            try
            {
                DataRow[] dr = dsDisplay.Tables[0].Select("FormName='" + EscapeFilter(formName) + "' and ID = '" + EscapeFilter(id) + "'");

                if (dr.Length > 0)
                {
                    return dr[0].ItemArray[1].ToString();
                }
                else
                {
                    return "";
                }

            }
            catch
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Ignores the form, so when several forms share an id, the first row returned by Select
        /// wins.
        /// </summary>
        public static string LoadString(string id)
        {
            try
            {
                DataRow[] dr = dsDisplay.Tables[0].Select("ID = '" + EscapeFilter(id) + "'");

                if (dr.Length > 0)
                {
                    return dr[0].ItemArray[1].ToString();
                }
                else
                {
                    return "";
                }

            }
            catch
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Writes the result even when it is empty, so a control without a table entry loses its
        /// designer text; only the object overload keeps existing text on a miss. Failures such as
        /// a null control return an empty string.
        /// </summary>
        public static string LoadString(string formName, System.Windows.Forms.Control control, string id)
        {
            try
            {
                control.Text = LoadStringFromDB(id, formName);
                return control.Text;
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// The header overloads assign unconditionally, like the Control overload, but have no try
        /// block, so a null column throws to the caller.
        /// </summary>
        public static string LoadString(string formName, DataGridTextBoxColumn control, string id)
        {
            control.HeaderText = LoadStringFromDB(id, formName);
            return control.HeaderText;
        }
        public static string LoadString(string formName, DataGridViewColumn control, string id)
        {
            control.HeaderText = LoadStringFromDB(id, formName);
            return control.HeaderText;
        }

        /// <summary>
        /// C# picks these overloads by the argument's compile-time type. SetToolStrip passes items
        /// typed as ToolStripItem, so it reaches the ToolStripItem overload, not this one.
        /// </summary>
        public static string LoadString(string formName, ToolStripButton control, string id)
        {
            control.Text = LoadStringFromDB(id, formName);
            return control.Text;
        }

        public static string LoadString(string formName, ToolStripLabel control, string id)
        {
            control.Text = LoadStringFromDB(id, formName);
            return control.Text;
        }

        public static string LoadString(string formName, ToolStripProgressBar control, string id)
        {
            control.Text = LoadStringFromDB(id, formName);
            return control.Text;
        }

        public static string LoadString(string formName, GroupBox control, string id)
        {
            control.Text = LoadStringFromDB(id, formName);
            return control.Text;
        }

        public static string LoadString(string formName, ToolStripMenuItem control, string id)
        {
            control.Text = LoadStringFromDB(id, formName);
            return control.Text;
        }


        /// <summary>
        /// The looked-up string is stored in Name rather than Text, and the method always returns
        /// an empty string.
        /// </summary>
        public static string LoadString(string formName, ToolStripSeparator control, string id)
        {

            control.Name = LoadStringFromDB(id, formName);
            return "";
        }

        public static string LoadString(string formName, ToolStripStatusLabel control, string id)
        {
            control.Text = LoadStringFromDB(id, formName);
            return control.Text;
        }

        /// <summary>
        /// Used for every item in SetToolStrip: the same text becomes both the tooltip and the
        /// caption.
        /// </summary>
        public static string LoadString(string formName, ToolStripItem control, string id)
        {
            control.ToolTipText = LoadStringFromDB(id, formName);
            control.Text = control.ToolTipText;
            return control.ToolTipText;
        }

        /// <summary>
        /// The ColumnHeader and TabPage overloads set Text but return an empty string instead of
        /// the text.
        /// </summary>
        public static string LoadString(string formName, ColumnHeader control, string id)
        {
            control.Text = LoadStringFromDB(id, formName);
            return "";
        }

        public static string LoadString(string formName, TabPage control, string id)
        {
            control.Text = LoadStringFromDB(id, formName);
            return "";
        }

        /// <summary>
        /// Note the id-first parameter order. An empty lookup returns before touching the control,
        /// so unmatched columns and bands keep their designer captions. The case is chosen by the
        /// exact runtime type name without namespace, so a subclass falls to default, which needs a
        /// Control. Any failed cast is swallowed by the empty catch.
        /// </summary>
        public static void LoadString(string id, string formName, object control)
        {
            string str = LoadStringFromDB(id, formName);
            if (str == "")
            {
                return;
            }
            try
            {
                switch (control.GetType().Name)
                {
                    case "DataGridViewTextBoxColumn":
                    case "DataGridTextBoxColumn":
                        ((DataGridTextBoxColumn)control).HeaderText = str;
                        break;
                    case "ToolStripItem":
                        ((ToolStripItem)control).ToolTipText = str;
                        ((ToolStripItem)control).Text = ((ToolStripItem)control).ToolTipText;
                        break;
                    case "GridBand":
                        ((GridBand)control).Caption = str;
                        break;
                    case "GridColumn":
                    // BandedGridColumn derives from GridColumn, so the same cast serves both.
                    case "BandedGridColumn":
                        ((GridColumn)control).Caption = str;
                        break;
                    case "TreeListColumn":
                        ((TreeListColumn)control).Caption = str;
                        break;
                    default:
                        ((System.Windows.Forms.Control)control).Text = str;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resource-based alternative to the table lookup: resources compiled for type t are
        /// applied to each direct child of the form by its Name. Only children named exactly
        /// menuStrip or toolStrip get their items walked. Such a control must be a ToolStrip, or
        /// the cast throws, since nothing here catches.
        /// </summary>
        public static void ApplyResource(Form f, Type t)
        {
            ComponentResourceManager res = new ComponentResourceManager(t);

            foreach (Control c in f.Controls)
            {
                res.ApplyResources(c, c.Name);

                if (c.Name == "menuStrip" || c.Name == "toolStrip")
                {
                    SetToolStrip(res, ((ToolStrip)c).Items);
                }
            }

        }


        /// <summary>
        /// The form caption is keyed by the id $this under the form's runtime class name, and the
        /// children are then walked with that same name as formName.
        /// </summary>
        public static void ApplyResource(Form f)
        {
            LoadString(f.GetType().Name, f, "$this");
            SetTextToControls(f.GetType().Name, f);
        }



        /// <summary>
        /// Dispatches on the exact runtime type name, so derived controls land in default, which
        /// sets Text and descends into their children; that is how panels and other containers are
        /// traversed. The grid, tree and lookup cases only caption columns and do not descend
        /// further.
        /// </summary>
        private static void SetTextToControls(string formName, Control parent)
        {

            foreach (Control cntr in parent.Controls)
            {
                switch (cntr.GetType().Name)
                {
                    case "TabControl":
                        SetTabControlStrip(formName, (TabControl)cntr);
                        break;

                    case "StatusStrip":
                    case "ToolStrip":
                    case "MenuStrip":
                        ToolStrip itemSet = (ToolStrip)cntr;
                        SetToolStrip(formName, itemSet.Items);
                        break;

                    case "ColumnHeader":
                        break;

                    case "DataGridView":
                        SetDataGridViewStrip(formName, (DataGridView)cntr);
                        break;

                    case "ListView":
                        SetListViewStrip(formName, (ListView)cntr);
                        break;

                    case "GroupBox":
                        LoadString(formName, cntr, cntr.Name);
                        SetTextToControls(formName, cntr);
                        break;

                    case "GridLookUpEdit":
                        SetGridLookUpEdit(formName, (GridLookUpEdit)cntr);
                        break;

                    case "SearchLookUpEdit":
                        SetGridLookUpEdit(formName, (SearchLookUpEdit)cntr);
                        break;

                    case "GridControl":
                        SetGridControlStrip(formName, (GridControl)cntr);
                        break;

                    case "TreeList":
                        SetTreeListColumns(formName, (TreeList)cntr);
                        break;

                    default:
                        LoadString(formName, cntr, cntr.Name);
                        SetTextToControls(formName, cntr);
                        break;
                }

               
            }
        }

        /// <summary>
        /// Lookup columns are keyed as GridLookUp.Columns.&lt;column name&gt; through the object
        /// overload, so a missing entry keeps the current caption. Properties.View must be a
        /// GridView, or the cast throws.
        /// </summary>
        private static void SetGridLookUpEdit(string formName, SearchLookUpEdit lookUpEdit)
        {
            GridView grdView = (GridView)lookUpEdit.Properties.View;
            foreach (GridColumn gridColumn in grdView.Columns)
            {
                LoadString("GridLookUp.Columns." + gridColumn.Name, formName, gridColumn);
            }

        }

        /// <summary>
        /// Same as the SearchLookUpEdit version, for GridLookUpEdit.
        /// </summary>
        private static void SetGridLookUpEdit(string formName, GridLookUpEdit lookUpEdit)
        {
            GridView grdView = (GridView)lookUpEdit.Properties.View;
            foreach (GridColumn gridColumn in grdView.Columns)
            {
                LoadString("GridLookUp.Columns." + gridColumn.Name, formName, gridColumn);
            }

        }

        /// <summary>
        /// Every view is cast to ColumnView, which GridView, BandedGridView and the card and
        /// layout views derive from. Bands use the same "XtraGrid.Columns." prefix as columns, so
        /// a band name and a column name must not collide.
        /// </summary>
        private static void SetGridControlStrip(string formName, GridControl gridControl)
        {
            ColumnView columnView;
            BandedGridView bandedView;

            foreach (BaseView baseView in gridControl.Views)
            {
                columnView = (ColumnView)baseView;
                foreach (GridColumn gridColumn in columnView.Columns)
                {
                    // A column named colPrice is looked up as XtraGrid.Columns.colPrice; unmatched
                    // ids keep their captions.
                    LoadString("XtraGrid.Columns." + gridColumn.Name, formName, gridColumn);
                }

                // Exact type-name test, so only BandedGridView itself, not a subclass, gets its
                // Bands collection captioned. Child bands nested under a band are not visited.
                if (baseView.GetType().Name == "BandedGridView")
                {
                    bandedView = (BandedGridView)baseView;
                    foreach (GridBand band in bandedView.Bands)
                    {
                        LoadString("XtraGrid.Columns." + band.Name, formName, band);
                    }
                }               

            }

        }

        /// <summary>
        /// Tree columns use the id XtraTreeList.Columns.&lt;column name&gt;; misses keep the
        /// caption.
        /// </summary>
        private static void SetTreeListColumns(string formName, TreeList treeList)
        {
            foreach (TreeListColumn column in treeList.Columns)
            {
                LoadString("XtraTreeList.Columns." + column.Name, formName, column);
            }

        }

        /// <summary>
        /// Captions each page through the TabPage overload, which blanks it on a miss, then
        /// translates the page's own controls.
        /// </summary>
        private static void SetTabControlStrip(string formName, TabControl tabControl)
        {

            foreach (TabPage page in tabControl.TabPages)
            {
                LoadString(formName, page, page.Name);
                SetTextToControls(formName, page);
            }

        }


        /// <summary>
        /// Columns are keyed by their 1-based position in the Columns collection, not by name: the
        /// third column of a grid named dgvOrders uses dgvOrders.columnIndex.3. Reordering columns
        /// in the designer therefore changes which text each gets, and a miss blanks the header.
        /// </summary>
        private static void SetDataGridViewStrip(string formName, DataGridView dataGridView)
        {
            int i = 0;
            string id = "";
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                i++;
                id = dataGridView.Name + ".columnIndex." + i.ToString();
                LoadString(formName, column, id);

            }

        }

        /// <summary>
        /// Same 1-based position scheme as the DataGridView helper, applied to ListView column
        /// headers.
        /// </summary>
        private static void SetListViewStrip(string formName, ListView listView)
        {
            int i = 0;
            string id = "";
            foreach (ColumnHeader column in listView.Columns)
            {
                i++;
                id = listView.Name + ".columnIndex." + i.ToString();
                LoadString(formName, column, id);

            }

        }

        /// <summary>
        /// Every item is captioned through the ToolStripItem overload, which sets tooltip and text
        /// together. Only ToolStripMenuItem children are descended into, so other items with
        /// drop-downs get their own caption but their children are skipped.
        /// </summary>
        private static void SetToolStrip(string formName, ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {

                LoadString(formName, item, item.Name);

                if (item is ToolStripMenuItem)
                {
                    SetToolStrip(formName, ((ToolStripMenuItem)item).DropDownItems);
                }
                // Status labels are looked up a second time through their own overload, which
                // resets Text to the same value; the tooltip set by the first call stays.
                if (item is ToolStripStatusLabel)
                {
                    LoadString(formName, (ToolStripStatusLabel)item, item.Name);
                }
            }
        }

        /// <summary>
        /// Resource counterpart of the walk above: applies resources to each item by Name and
        /// descends into menu drop-downs only.
        /// </summary>
        private static void SetToolStrip(ComponentResourceManager res, ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                res.ApplyResources(item, item.Name);

                if (item is ToolStripMenuItem)
                {
                    SetToolStrip(res, ((ToolStripMenuItem)item).DropDownItems);
                }
            }
        }
    }


}
