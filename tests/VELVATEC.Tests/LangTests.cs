using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using VELVATEC.form;
using VELVATEC.lib.entity;
using VELVATEC.lib.tools;
using DevExpress.XtraPrinting.Control;

namespace VELVATEC.Tests
{
	/// <summary>The texts of resource.mdb as LangLoader writes them over the forms and into the messages.</summary>
	public class LangTests : FreshSetting
	{
		/// <summary>Labels the forms fill from data: blank until a link or controller is picked.</summary>
		private static readonly string[] DataLabels = { "labLinkID", "labCtrlID", "labPort", "labPortStatus" };

		private static void Blanks(Control parent, string form, List<string> blanks)
		{
			foreach (Control c in parent.Controls)
			{
				if ((c is Label || c is ButtonBase || c is GroupBox || c is TabPage) && c.Text == "" && Array.IndexOf(DataLabels, c.Name) < 0)
					blanks.Add(form + "." + c.Name);
				if (c is ToolStrip)
					Blanks(((ToolStrip)c).Items, form, blanks);
				if (c is ListView)
					foreach (ColumnHeader h in ((ListView)c).Columns)
						if (h.Text == "")
							blanks.Add(form + "." + c.Name + "." + h.Index);
				if (c is DataGridView)
					foreach (DataGridViewColumn col in ((DataGridView)c).Columns)
						if (col.Visible && col.HeaderText == "")
							blanks.Add(form + "." + c.Name + "." + col.Index);
				if (!(c is MdiClient))
					Blanks(c, form, blanks);
			}
		}

		private static void Blanks(ToolStripItemCollection items, string form, List<string> blanks)
		{
			foreach (ToolStripItem item in items)
			{
				if ((item is ToolStripButton || item is ToolStripMenuItem || item is ToolStripStatusLabel) && item.Text == "")
					blanks.Add(form + "." + item.Name);
				if (item is ToolStripMenuItem)
					Blanks(((ToolStripMenuItem)item).DropDownItems, form, blanks);
			}
		}

		/// <summary>
		/// Every window the program opens, in English: the main window with each form and report its menu
		/// opens, the entry-record print preview, the start chain and the dialogs the forms show; and the
		/// captions of each report.
		/// </summary>
		[Fact]
		public void EveryFormOpensInEnglishWithNoBlankCaption()
		{
			Assert.True(Global.db.AddLink(new CommLink("1", "Gate", 1, false, false)));
			Assert.True(Global.db.AddCtrller(new Controller("1", 1, "Door")));
			// a record and an event, so that each report prints its every band
			EntryRecord rec = new EntryRecord(12345678, 1, 1, 1, new DateTime(2026, 1, 2, 8, 30, 0));
			rec.link_id = "1";
			rec.ctrl_id = 1;
			rec.emp_no = "E1";
			Assert.True(Global.db.TransEntryRecordToDB(rec));
			VELVATECEvent evt = new VELVATECEvent(1, new DateTime(2026, 1, 2, 9, 0, 0));
			evt.link_id = "1";
			evt.ctrl_id = 1;
			Assert.True(Global.db.TransEventToDB(evt));
			List<string> blanks = new List<string>();
			List<string> messages = Ui.Run(delegate
			{
				MDIParMain main = Ui.Open(new MDIParMain());
				List<ToolStripItem> items = new List<ToolStripItem>();
				foreach (ToolStripMenuItem menu in main.MainMenuStrip.Items)
					foreach (ToolStripItem item in menu.DropDownItems)
						if (item.Name != "mnuExit")
							items.Add(item);
				foreach (ToolStripItem item in items)
					item.PerformClick();
				foreach (Form child in main.MdiChildren)
					if (child is QueryEntryRecForm)
						Ui.Click(child, "toolPrint");
				foreach (Form f in new Form[] { new LoginForm(), new frmRegistration(), new SetupWizard(), new LinkSearchForm(),
					new CtrlSearchForm(), new CardHolderSearchForm(), new ConfirmForm() })
					Ui.Open(f);
				Application.DoEvents();
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					if (f.Text == "")
						blanks.Add(f.GetType().Name + ".$this");
					Blanks(f, f.GetType().Name, blanks);
					if (f is PrintDocumentsForm)
					{
						// a report caption without its row keeps the designer's name for it
						string path = Path.GetTempFileName();
						Ui.Get<PrintControl>(f, "printView").PrintingSystem.ExportToText(path);
						foreach (Match m in Regex.Matches(File.ReadAllText(path), @"\blab\w+"))
							blanks.Add(((PrintDocumentsForm)f).PrintDocumentName + "." + m.Value);
						File.Delete(path);
					}
				}
			});
			Assert.Empty(messages);
			Assert.Empty(blanks);
			Assert.Equal("Entry Records", Application.OpenForms["QueryEntryRecForm"].Text);
		}

		/// <summary>Each id the code hands to LoadString, and each status and event code the device stand-in sends.</summary>
		[Fact]
		public void EveryTextIdTheCodeLoadsHasARowInEachLanguage()
		{
			// "form|id" for the ribbon keys PrintDocumentsForm loads from PrintGridForm's rows, "|id" for the rest
			List<string> ids = new List<string> { "|I001", "|I002", "|E001", "|chkAlarmStatus1" };
			string src = Path.Combine(Application.StartupPath, "../../../../../001_VELVATEC/src");
			foreach (string f in Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories))
				foreach (Match m in Regex.Matches(File.ReadAllText(f), @"LoadString\((?:""(\w+)"", this, )?""([\w.]+)""\)"))
					ids.Add(m.Groups[1].Value + "|" + m.Groups[2].Value);
			Assert.Contains("|M165", ids);
			Assert.Contains("PrintGridForm|btnExit", ids);
			List<string> missing = new List<string>();
			for (int lang = 0; lang < 4; lang++)
			{
				LangLoader.nLang = lang;
				foreach (string id in ids)
				{
					string[] key = id.Split('|');
					if ((key[0] == "" ? LangLoader.LoadString(key[1]) : LangLoader.LoadString(key[0], key[1])) == "")
						missing.Add(lang + ":" + id);
				}
			}
			Assert.Empty(missing);
		}

		/// <summary>A grid column of another kind than text takes its caption by its place, as a text column does.</summary>
		[Fact]
		public void AGridsCheckBoxColumnTakesItsCaption()
		{
			SysUserSerachForm form = new SysUserSerachForm();
			DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView");
			grid.Columns.RemoveAt(1);
			grid.Columns.Add(new DataGridViewCheckBoxColumn());
			LangLoader.ApplyResource(form);
			Assert.Equal("User name|Password", grid.Columns[0].HeaderText + "|" + grid.Columns[1].HeaderText);
		}

		/// <summary>
		/// Chinese chosen in SysParamForm is saved, and the program opens the language table with it, as Program
		/// does at start: a form then opens in Chinese.
		/// </summary>
		[Fact]
		public void ChineseChosenInSysParamFormRelabelsTheForms()
		{
			SysParamForm param = Ui.Open(new SysParamForm());
			Assert.Equal("System Parameters", param.Text);
			Ui.Get<RadioButton>(param, "radioLanguageGB").Checked = true;
			Assert.Empty(Ui.Run(delegate { Ui.Click(param, "toolSave"); }));
			Assert.Equal(0, Global.nLanguage);

			LangLoader.nLang = Global.nLanguage;
			LinkSetForm form = Ui.Open(new LinkSetForm());
			Assert.Equal("通讯服务器设置", form.Text);
			Assert.Equal("连线编号：", Ui.Get<Label>(form, "label1").Text);
			Assert.Equal("保存", Ui.Get<ToolStripButton>(form, "Save").Text);
		}
	}
}
