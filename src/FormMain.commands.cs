/*
 * Dispatches the main window's left-hand menu commands from one click handler: the clicked item's
 * Tag is a command key, and a switch on that key either opens a secondary form or edits records
 * directly through DB and the shared lists and tables held in Pub. Most branches keep one form per
 * kind by scanning Application.OpenForms for a matching Tag string, activating a match or else
 * creating, tagging and showing a new form. Arguments reach the opened form through its
 * AccessibleDescription, such as a one-letter section code or a row key. Grid selections are
 * copied into Pub lists before delete, export and print forms open. Commands that link items to
 * sites, groups, bibliography or storage act on whichever matching item forms are open, using each
 * form's caption as the item number. Tree rows carry "Kind:id" keys in their first two columns,
 * the second being the parent, and the code splits these on ':' to recover ids.
 */
using System;
using System.Data;
using BrightIdeasSoftware;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;




namespace DaltaBex
{
	public partial class FormMain : System.Windows.Forms.Form	// MAIN FORM
	{
		/// <summary>
		/// Handles clicks from both menu styles. The sender's Tag picks the command, and its Text
		/// is used only by SetLanguage. Nothing runs after the switch, so whichever branch runs is
		/// the whole effect of the click.
		/// </summary>
		private void menuItem_Click(object sender, System.EventArgs e)	// left hand menu options
		{
			// Live collection of open forms. The single-instance checks below scan it, and several
			// branches dispose forms taken from it.
			FormCollection AllForms = Application.OpenForms;
			bool AlreadyOpen = false;
			bool Exists = false;
			// One item record shared by every DB.ReadItem call in this handler. Each read refills
			// it, so values from the previous loop pass are overwritten rather than carried over.
			TTItem Item = new TTItem();
			TTBiblio_Item Biblio_Item = new TTBiblio_Item();
			TTGroup_Item Group_Item = new TTGroup_Item();
			string option="";
			string option2="";										// Clicked on menu:  "Add Fossil, Mineral..."

			// If the sender is neither menu type, option stays empty and the switch falls to
			// default, doing nothing.
			if (sender is System.Windows.Forms.ToolStripMenuItem)   // with layout menu was VERY buggy
			{
				ToolStripMenuItem T = sender as ToolStripMenuItem;
				option = T.Tag.ToString();
				option2 = T.Text.ToString();
			}
			else if (sender is System.Windows.Forms.MenuItem)		// with old menulayout
			{
				System.Windows.Forms.MenuItem M = sender as System.Windows.Forms.MenuItem;
				option = M.Tag.ToString();
				option2 = M.Text.ToString();
			}

			// Keys are exact, case-sensitive matches on the Tag text. An unknown key reaches
			// default.
			switch(option.ToString())  //   FOSSILS
			{
				// Reuses the fossil grid's double-click handler, so the menu and a double-click
				// open an entry the same way.
				case "OpenFossil":	 
					olvFossils2_DoubleClick(olvFossils2,e);
					return;
				case "AddNewFossil":
					AlreadyOpen = false;
					// Looks for an open form with the same Tag and brings any match to the front.
					// Repeated clicks therefore reuse the existing add form instead of opening
					// another.
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormAddFossil") { AlreadyOpen = true;  frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormAddFossil frm = new FormAddFossil();
						// The Tag must be set before Show, so that the scan above finds this form
						// on the next click.
						frm.Tag = "FormAddFossil";
						frm.Show();
						frm.Activate();
					}
					return;
				// Three commands share one refresh of Pub.SelectedFossils from the grid's current
				// selection, and the inner switch then tells them apart. The list is cleared
				// first, so it holds only what is selected now.
				case "DeleteFossil":case "ExportFossil":case "AddFossil2Site":
					Pub.SelectedFossils.Clear();
					// Each selected object's DTNumber is stored as a string. The site-linking code
					// below passes these values to get_ID_From_INumber.
					foreach(olvFossil fos in olvFossils2.SelectedObjects) Pub.SelectedFossils.Add(fos.DTNumber.ToString());
					switch (option.ToString())
					{
						case "DeleteFossil": 
							AlreadyOpen = false;
							foreach (Form frm in AllForms)
								if (frm.Tag!=null && frm.Tag.ToString()=="FormDeleteFossil") { AlreadyOpen = true;  frm.Activate(); }
							if (AlreadyOpen == false)
							{
								FormDeleteFossil frm = new FormDeleteFossil();
								frm.Tag = "FormDeleteFossil";
								frm.Show();
								frm.Activate();
							}
							return;
						case "ExportFossil":
							AlreadyOpen = false;
							foreach (Form frm in AllForms)
								if (frm.Tag!=null && frm.Tag.ToString()=="FormExport") { AlreadyOpen = true;  frm.AccessibleDescription = "F"; frm.Activate(); }
							if (AlreadyOpen == false)
							{
								FormExport frm = new FormExport();
								frm.Tag = "FormExport";
								frm.AccessibleDescription = "F";
								frm.Show();
								frm.Activate();
							}
							return;
						case "AddFossil2Site":
							string SiteNbr = "";
							string SiteName = "";
							// Finds the target site from the site tree selection. A site row has
							// "Site:n" in column 0, and an item under a site has it in column 1 as
							// its parent. For example, a selected row {"Fossil:7","Site:3",...}
							// gives SiteNbr "3". With several rows selected, the last matching one
							// wins.
							foreach (DataRowView row in olvSites.SelectedObjects)
							{
								 if(row[0].ToString().StartsWith("Site:")) SiteNbr = row[0].ToString().Split(':')[1];
								 if(row[1].ToString().StartsWith("Site:")) SiteNbr = row[1].ToString().Split(':')[1];
							}
							// If no site row or child of a site is selected, there is nothing to
							// attach to, so nothing is asked or changed.
							if(SiteNbr == "") return;
							TTSite Site = new TTSite();
							// Fills Site from the database. Its name goes into both messages, and
							// its GPS is used below.
							DB.ReadSite(SiteNbr, Site);													// Read entry from DB & fill fields
							SiteName = Site.SName;
							string Fossils = "";												// add all fossils to exisiting Site in the database
							// The question text comes from the language table, with the site name
							// filled into {0}. Any answer but Yes leaves the database untouched.
							if (System.Windows.Forms.MessageBox.Show(string.Format(Pub.lll["drag_fos2site"].ToString(), SiteName), "Zaltalix", 
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
							foreach(string SelFossil in Pub.SelectedFossils)
							{
								// Pub.SelectedFossils holds item numbers, so each one is turned
								// into a database id, and the item is read into the shared Item
								// record before it is edited.
								long Id = DB.get_ID_From_INumber(SelFossil);
								Id = DB.ReadItem(Id.ToString(), Item);
								Item.Id_Site = Int64.Parse(SiteNbr.ToString());
								// An item without its own GPS takes the site's coordinates. An
								// item that already has GPS keeps it.
								if(Item.IGPS.ToString() == "") Item.IGPS = Site.SGPS;
								DB.UpdateItem(Item);
								// Builds the list for the final message, e.g. "F1, F2, F3", with
								// no leading separator.
								if(Fossils=="") Fossils = Item.INumber.ToString();
								else Fossils = Fossils + ", " + Item.INumber.ToString();
								// Adds the item as a child of the site in both site tables, so the
								// tree shows it without a reload. The first two columns follow the
								// child and parent "Kind:id" convention; DT_Sites takes seven
								// values and DT_Sites_Nbr five.
								Pub.DT_Sites.Rows.Add(new object[]{"Fossil:" + Item.Id_Item.ToString(), "Site:" + Item.Id_Site.ToString(), 
									Item.INumber.ToString(),"","","",Item.IName.ToString()});
								Pub.DT_Sites_Nbr.Rows.Add(new object[]{"Fossil:" + Item.Id_Item.ToString(), "Site:" + Item.Id_Site.ToString(), 
									Item.INumber.ToString(),"",""});
							}
							// The summary fills {0} with the site name and {1} with the joined
							// item numbers.
							System.Windows.Forms.MessageBox.Show(string.Format(Pub.lll["drag_fos2site2"].ToString(), SiteName, Fossils), "Zaltalix", 
								MessageBoxButtons.OK, MessageBoxIcon.Information);
							return;
					}
					return;
				case "PrintFossil":
					// Adds each selected fossil to the print list only if it is not already there.
					// The list is not cleared, so items queued by earlier print commands stay
					// alongside these.
					foreach(olvFossil fos in olvFossils2.SelectedObjects) 
					{
						Exists=false; 
						foreach(string Item0 in Pub.SelectedPrintItems) 
							if(Item0 == fos.DTNumber.ToString()) Exists=true;
						if(Exists == false) Pub.SelectedPrintItems.Add(fos.DTNumber.ToString());
					}
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormPrint") { AlreadyOpen = true;  frm.AccessibleDescription="F"; frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormPrint frm = new FormPrint();
						frm.Tag = "FormPrint";
						frm.AccessibleDescription="F";
						frm.Show();
						frm.Activate();
					}
					// This break ends the method just as return does, since nothing follows the
					// switch.
					break;
				case "ImportFossil":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormImport") { AlreadyOpen = true;  frm.AccessibleDescription = "F"; frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormImport frm = new FormImport();
						frm.Tag = "FormImport";
						frm.AccessibleDescription = "F";
						frm.Show();
						frm.Activate();
					}
					return;

				//  ROCKS
				case "OpenRock":	 
					// Rocks repeat the fossil layout with their own grid, handler and forms.
					olvRocks2_DoubleClick(olvRocks2,e);
					return;
				case "AddNewRock":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormAddRock") { AlreadyOpen = true;  frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormAddRock frm = new FormAddRock();
						frm.Tag = "FormAddRock";
						frm.Show();
						frm.Activate();
					}
					return;
				// Rock version of the shared selection refresh, filling Pub.SelectedRocks. Export
				// uses the letter "R".
				case "DeleteRock":case "ExportRock":case "AddRock2Site":
					Pub.SelectedRocks.Clear();
					foreach(olvRock rock in olvRocks2.SelectedObjects) Pub.SelectedRocks.Add(rock.DTNumber.ToString());
					switch (option.ToString())
					{
						case "DeleteRock": 
							AlreadyOpen = false;
							foreach (Form frm in AllForms)
								if (frm.Tag!=null && frm.Tag.ToString()=="FormDeleteRock") { AlreadyOpen = true;  frm.Activate(); }
							if (AlreadyOpen == false)
							{
								FormDeleteRock frm = new FormDeleteRock();
								frm.Tag = "FormDeleteRock";
								frm.Show();
								frm.Activate();
							}
							return;
						case "ExportRock":
							AlreadyOpen = false;
							foreach (Form frm in AllForms)
								if (frm.Tag!=null && frm.Tag.ToString()=="FormExport") { AlreadyOpen = true;  frm.AccessibleDescription = "R"; frm.Activate(); }
							if (AlreadyOpen == false)
							{
								FormExport frm = new FormExport();
								frm.Tag = "FormExport";
								frm.AccessibleDescription = "R";
								frm.Show();
								frm.Activate();
							}
							return;
						case "AddRock2Site":
							string SiteNbr = "";
							string SiteName = "";
							foreach (DataRowView row in olvSites.SelectedObjects)
							{
								// Same site lookup as for fossils: "Site:n" in column 0 for a site
								// row or in column 1 for a child, and the last match wins.
								if(row[0].ToString().StartsWith("Site:")) SiteNbr = row[0].ToString().Split(':')[1];
								if(row[1].ToString().StartsWith("Site:")) SiteNbr = row[1].ToString().Split(':')[1];
							}
							if(SiteNbr == "") return;
							TTSite Site = new TTSite();
							DB.ReadSite(SiteNbr, Site);													// Read entry from DB & fill fields
							SiteName = Site.SName;
							string Rocks = "";												// add all rocks to exisiting Site in the database
							if (System.Windows.Forms.MessageBox.Show(string.Format(Pub.lll["drag_roc2site"].ToString(), SiteName), "Zaltalix", 
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
							foreach(string SelRock in Pub.SelectedRocks)
							{
								long Id = DB.get_ID_From_INumber(SelRock);
								Id = DB.ReadItem(Id.ToString(), Item);
								Item.Id_Site = Int64.Parse(SiteNbr.ToString());
								if(Item.IGPS.ToString() == "") Item.IGPS = Site.SGPS;
								DB.UpdateItem(Item);
								if(Rocks=="") Rocks = Item.INumber.ToString();
								else Rocks = Rocks + ", " + Item.INumber.ToString();
								// The "Rock:" prefix marks the row kind in the site tree, just as
								// "Fossil:" does above.
								Pub.DT_Sites.Rows.Add(new object[]{"Rock:" + Item.Id_Item.ToString(), "Site:" + Item.Id_Site.ToString(), 
									Item.INumber.ToString(),"","","",Item.IName.ToString()});
								Pub.DT_Sites_Nbr.Rows.Add(new object[]{"Rock:" + Item.Id_Item.ToString(), "Site:" + Item.Id_Site.ToString(), 
									Item.INumber.ToString(),"",""});
							}
							System.Windows.Forms.MessageBox.Show(string.Format(Pub.lll["drag_roc2site2"].ToString(), SiteName, Rocks), "Zaltalix", 
								MessageBoxButtons.OK, MessageBoxIcon.Information);
							return;
					}
					return;
				case "PrintRock":
					foreach(olvRock rock in olvRocks2.SelectedObjects) 
					{
						Exists=false; 
						foreach(string Item0 in Pub.SelectedPrintItems) 
							if(Item0 == rock.DTNumber.ToString()) Exists=true;
						// The duplicate check compares whole strings, so only an identical
						// DTNumber text is skipped.
						if(Exists == false) Pub.SelectedPrintItems.Add(rock.DTNumber.ToString());
					}
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormPrint") { AlreadyOpen = true;  frm.AccessibleDescription="R"; frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormPrint frm = new FormPrint();
						frm.Tag = "FormPrint";
						frm.AccessibleDescription="R";
						frm.Show();
						frm.Activate();
					}
					break;
				case "ImportRock":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormImport") { AlreadyOpen = true;  frm.AccessibleDescription = "R"; frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormImport frm = new FormImport();
						frm.Tag = "FormImport";
						frm.AccessibleDescription = "R";
						frm.Show();
						frm.Activate();
					}
					return;
	

				//  MINERALS
				case "OpenMineral":	 
					// Minerals follow the same layout; note that this grid is olvMinerals, with no
					// trailing digit.
					olvMinerals_DoubleClick(olvMinerals,e);
					return;
				case "AddNewMineral":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormAddMineral") { AlreadyOpen = true;  frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormAddMineral frm = new FormAddMineral();
						frm.Tag = "FormAddMineral";
						frm.Show();
						frm.Activate();
					}
					return;
				case "DeleteMineral":case "ExportMineral":case "AddMineral2Site":
					Pub.SelectedMinerals.Clear();
					foreach(olvMineral min in olvMinerals.SelectedObjects) Pub.SelectedMinerals.Add(min.DTNumber.ToString());
					switch (option.ToString())
					{
						case "DeleteMineral": 
							AlreadyOpen = false;
							foreach (Form frm in AllForms)
								if (frm.Tag!=null && frm.Tag.ToString()=="FormDeleteMineral") { AlreadyOpen = true;  frm.Activate(); }
							if (AlreadyOpen == false)
							{
								FormDeleteMineral frm = new FormDeleteMineral();
								frm.Tag = "FormDeleteMineral";
								frm.Show();
								frm.Activate();
							}
							return;
						case "ExportMineral":
							AlreadyOpen = false;
							foreach (Form frm in AllForms)
								if (frm.Tag!=null && frm.Tag.ToString()=="FormExport") { AlreadyOpen = true;  frm.AccessibleDescription = "M"; frm.Activate(); }
							if (AlreadyOpen == false)
							{
								FormExport frm = new FormExport();
								frm.Tag = "FormExport";
								frm.AccessibleDescription = "M";
								frm.Show();
								frm.Activate();
							}
							return;
						case "AddMineral2Site":
							string SiteNbr = "";
							string SiteName = "";
							foreach (DataRowView row in olvSites.SelectedObjects)
							{
								if(row[0].ToString().StartsWith("Site:")) SiteNbr = row[0].ToString().Split(':')[1];
								if(row[1].ToString().StartsWith("Site:")) SiteNbr = row[1].ToString().Split(':')[1];
							}
							if(SiteNbr == "") return;
							TTSite Site = new TTSite();
							DB.ReadSite(SiteNbr, Site);													// Read entry from DB & fill fields
							SiteName = Site.SName;
							string Minerals = "";												// add all minerals to exisiting Site in the database
							if (System.Windows.Forms.MessageBox.Show(string.Format(Pub.lll["drag_min2site"].ToString(), SiteName), "Zaltalix", 
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
							foreach(string SelMineral in Pub.SelectedMinerals)
							{
								long Id = DB.get_ID_From_INumber(SelMineral);
								Id = DB.ReadItem(Id.ToString(), Item);
								Item.Id_Site = Int64.Parse(SiteNbr.ToString());
								// Same GPS fallback as for fossils: the site's coordinates fill
								// only an empty item GPS.
								if(Item.IGPS.ToString() == "") Item.IGPS = Site.SGPS;
								DB.UpdateItem(Item);
								if(Minerals=="") Minerals = Item.INumber.ToString();
								else Minerals = Minerals + ", " + Item.INumber.ToString();
								// The "Mineral:" prefix keys the new child row under "Site:n" in
								// both site tables.
								Pub.DT_Sites.Rows.Add(new object[]{"Mineral:" + Item.Id_Item.ToString(), "Site:" + Item.Id_Site.ToString(), 
									Item.INumber.ToString(),"","","",Item.IName.ToString()});
								Pub.DT_Sites_Nbr.Rows.Add(new object[]{"Mineral:" + Item.Id_Item.ToString(), "Site:" + Item.Id_Site.ToString(), 
									Item.INumber.ToString(),"",""});
							}
							System.Windows.Forms.MessageBox.Show(string.Format(Pub.lll["drag_min2site2"].ToString(), SiteName, Minerals), "Zaltalix", 
								MessageBoxButtons.OK, MessageBoxIcon.Information);
							return;
					}
					return;
				case "ImportMineral":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormImport") { AlreadyOpen = true;  frm.AccessibleDescription = "M"; frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormImport frm = new FormImport();
						frm.Tag = "FormImport";
						frm.AccessibleDescription = "M";
						frm.Show();
						frm.Activate();
					}
					return;
				case "PrintMineral":
					foreach(olvMineral min in olvMinerals.SelectedObjects) 
					{
						Exists=false; 
						foreach(string Item0 in Pub.SelectedPrintItems) 
							if(Item0 == min.DTNumber.ToString()) Exists=true;
						if(Exists == false) Pub.SelectedPrintItems.Add(min.DTNumber.ToString());
					}
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormPrint") { AlreadyOpen = true;  frm.AccessibleDescription="M"; frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormPrint frm = new FormPrint();
						frm.Tag = "FormPrint";
						frm.AccessibleDescription="M";
						frm.Show();
						frm.Activate();
					}
					break;


				// ARTEFACTS
				case "OpenArtefact":	 
					// Artefacts follow the same layout. The letter "A" is written for export and
					// import.
					olvArtefacts_DoubleClick(olvArtefacts,e);
					return;
				case "AddNewArtefact":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormAddArtefact") { AlreadyOpen = true;  frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormAddArtefact frm = new FormAddArtefact();
						frm.Tag = "FormAddArtefact";
						frm.Show();
						frm.Activate();
					}
					return;
				case "DeleteArtefact":case "ExportArtefact":case "AddArtefact2Site":
					Pub.SelectedArtefacts.Clear();
					foreach(olvArtefact art in olvArtefacts.SelectedObjects) Pub.SelectedArtefacts.Add(art.DTNumber.ToString());
					switch (option.ToString())
					{
						case "DeleteArtefact": 
							AlreadyOpen = false;
							foreach (Form frm in AllForms)
								if (frm.Tag!=null && frm.Tag.ToString()=="FormDeleteArtefact") { AlreadyOpen = true;  frm.Activate(); }
							if (AlreadyOpen == false)
							{
								FormDeleteArtefact frm = new FormDeleteArtefact();
								frm.Tag = "FormDeleteArtefact";
								frm.Show();
								frm.Activate();
							}
							return;
						case "ExportArtefact":
							AlreadyOpen = false;
							foreach (Form frm in AllForms)
								if (frm.Tag!=null && frm.Tag.ToString()=="FormExport") { AlreadyOpen = true;  frm.AccessibleDescription = "A"; frm.Activate(); }
							if (AlreadyOpen == false)
							{
								FormExport frm = new FormExport();
								frm.Tag = "FormExport";
								frm.AccessibleDescription = "A";
								frm.Show();
								frm.Activate();
							}
							return;
						case "AddArtefact2Site":
							string SiteNbr = "";
							string SiteName = "";
							foreach (DataRowView row in olvSites.SelectedObjects)
							{
								if(row[0].ToString().StartsWith("Site:")) SiteNbr = row[0].ToString().Split(':')[1];
								if(row[1].ToString().StartsWith("Site:")) SiteNbr = row[1].ToString().Split(':')[1];
							}
							if(SiteNbr == "") return;
							TTSite Site = new TTSite();
							DB.ReadSite(SiteNbr, Site);													// Read entry from DB & fill fields
							SiteName = Site.SName;
							string Artefacts = "";												// add all artefacts to exisiting Site in the database
							if (System.Windows.Forms.MessageBox.Show(string.Format(Pub.lll["drag_art2site"].ToString(), SiteName), "Zaltalix", 
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
							foreach(string SelArtefact in Pub.SelectedArtefacts)
							{
								long Id = DB.get_ID_From_INumber(SelArtefact);
								Id = DB.ReadItem(Id.ToString(), Item);
								Item.Id_Site = Int64.Parse(SiteNbr.ToString());
								if(Item.IGPS.ToString() == "") Item.IGPS = Site.SGPS;
								DB.UpdateItem(Item);
								if(Artefacts=="") Artefacts = Item.INumber.ToString();
								else Artefacts = Artefacts + ", " + Item.INumber.ToString();
								// The "Artefact:" prefix keys the new child row under the site in
								// both site tables.
								Pub.DT_Sites.Rows.Add(new object[]{"Artefact:" + Item.Id_Item.ToString(), "Site:" + Item.Id_Site.ToString(), 
									Item.INumber.ToString(),"","","",Item.IName.ToString()});
								Pub.DT_Sites_Nbr.Rows.Add(new object[]{"Artefact:" + Item.Id_Item.ToString(), "Site:" + Item.Id_Site.ToString(), 
									Item.INumber.ToString(),"",""});
							}
							System.Windows.Forms.MessageBox.Show(string.Format(Pub.lll["drag_art2site2"].ToString(), SiteName, Artefacts), "Zaltalix", 
								MessageBoxButtons.OK, MessageBoxIcon.Information);
							return;
					}
					return;
				case "ImportArtefact":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormImport") { AlreadyOpen = true;  frm.AccessibleDescription = "A"; frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormImport frm = new FormImport();
						frm.Tag = "FormImport";
						frm.AccessibleDescription = "A";
						frm.Show();
						frm.Activate();
					}
					return;
				case "PrintArtefact":
					foreach(olvArtefact Art in olvArtefacts.SelectedObjects) 
					{
						Exists=false; 
						foreach(string Item0 in Pub.SelectedPrintItems) 
							if(Item0 == Art.DTNumber.ToString()) Exists=true;
						if(Exists == false) Pub.SelectedPrintItems.Add(Art.DTNumber.ToString());
					}
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormPrint") { AlreadyOpen = true;  frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormPrint frm = new FormPrint();
						frm.Tag = "FormPrint";
						frm.Show();
						frm.Activate();
					}
					break;


				// BIBLIOGRAPHY
				case "OpenBibliography":	 
					// Bibliography entries open through the bibliography grid's double-click
					// handler.
					olvBibliography_DoubleClick(olvBibliography,e);
					return;
				case "AddBibliography":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormAddBibliography") { AlreadyOpen = true;  frm.AccessibleDescription = "AddNew"; frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormAddBibliography frm = new FormAddBibliography();
						frm.Tag = "FormAddBibliography";
						frm.AccessibleDescription = "AddNew";
						frm.Show();
						frm.Activate();
					}
					return;
				// Links the selected bibliography entries to every open fossil form. The form's
				// caption is the item number used to find its id, and column 0 of each
				// bibliography row is parsed as the bibliography id; a non-numeric value there
				// throws from Convert.ToInt32.
				case "AddBibliography2Fossil":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormFossil") 
						{
							foreach (DataRowView row in olvBibliography.SelectedObjects)
							{
								Biblio_Item.Id_Item = DB.get_ID_From_INumber(f.Text);
								Biblio_Item.Id_Bibliography = Convert.ToInt32(row[0].ToString());
								Biblio_Item.Id_Type = "Item";
								// Writes one link per selected entry. Biblio_Item is reused and
								// overwritten on each pass.
								DB.addBiblio_Item(Biblio_Item);
							}
							// Records the form in Pub and asks it to refresh its list. Any
							// exception from the refresh is ignored, and the links already written
							// stay.
							Pub.fFossil = (FormFossil)f;
							try {Pub.fFossil.UpdateBibliography();}
							catch {}
						}
					return;
				case "AddBibliography2Mineral":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormMineral") 
						{
							foreach (DataRowView row in olvBibliography.SelectedObjects)
							{
								// The mineral form's caption likewise supplies the item number for
								// the link.
								Biblio_Item.Id_Item = DB.get_ID_From_INumber(f.Text);
								Biblio_Item.Id_Bibliography = Convert.ToInt32(row[0].ToString());
								Biblio_Item.Id_Type = "Item";
								DB.addBiblio_Item(Biblio_Item);
							}
							Pub.fMineral = (FormMineral)f;
							try {Pub.fMineral.UpdateBibliography();}
							catch {}
						}
					return;
				case "AddBibliography2Artefact":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormArtefact") 
						{
							foreach (DataRowView row in olvBibliography.SelectedObjects)
							{
								Biblio_Item.Id_Item = DB.get_ID_From_INumber(f.Text);
								Biblio_Item.Id_Bibliography = Convert.ToInt32(row[0].ToString());
								Biblio_Item.Id_Type = "Item";
								DB.addBiblio_Item(Biblio_Item);
							}
							Pub.fArtefact = (FormArtefact)f;
							try {Pub.fArtefact.UpdateBibliography();}
							catch {}
						}
					return;
				case "AddBibliography2Rock":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormRock") 
						{
							foreach (DataRowView row in olvBibliography.SelectedObjects)
							{
								Biblio_Item.Id_Item = DB.get_ID_From_INumber(f.Text);
								Biblio_Item.Id_Bibliography = Convert.ToInt32(row[0].ToString());
								Biblio_Item.Id_Type = "Item";
								DB.addBiblio_Item(Biblio_Item);
							}
							Pub.fRock = (FormRock)f;
							try {Pub.fRock.UpdateBibliography();}
							catch {}
						}
					return;
				case "AddBibliography2Site":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormSite") 
						{
							foreach (DataRowView row in olvBibliography.SelectedObjects)
							{
								// Sites differ from items here: the site id is parsed from the
								// site form's AccessibleDescription rather than looked up from its
								// caption, and the link type is "Site" instead of "Item".
								Biblio_Item.Id_Item = Convert.ToInt32(f.AccessibleDescription.ToString());
								Biblio_Item.Id_Bibliography = Convert.ToInt32(row[0].ToString());
								Biblio_Item.Id_Type = "Site";
								DB.addBiblio_Item(Biblio_Item);
							}
							Pub.fSite = (FormSite)f;
							try {Pub.fSite.UpdateBibliography();}
							catch {}
						}
					return;
				case "DeleteBibliography":
					foreach (DataRowView row in olvBibliography.SelectedObjects)
					{
						// Each selected entry is removed from the database first, then from the
						// in-memory bibliography tables, and then one open bibliography form is
						// closed.
						string Id = row[0].ToString();
						DB.DeleteBibliography(Id);
						Pub.RemoveItemFromBibliographyDatatables(Id);
						// Disposing a form removes it from OpenForms, so the enumeration must
						// not continue after Dispose.
						foreach (Form f in AllForms)
						{
							if(f.Tag==null) continue;
							if(f.Tag.ToString() != "FormBibliography") continue;
							f.Dispose(); 
							break;
						}
					}
					return;
				case "ExportBibliography":
					AlreadyOpen = false;
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormExport") { AlreadyOpen = true; f.AccessibleDescription = "B"; f.Activate(); }
					// The early return keeps a single export form, as in the other sections. "B"
					// marks bibliography.
					if (AlreadyOpen == true) return;
					FormExport frmExBi = new FormExport();
					frmExBi.Tag = "FormExport";
					frmExBi.AccessibleDescription = "B";
					frmExBi.Show();
					frmExBi.Activate();
					return;
				case "ImportBibliography":
					AlreadyOpen = false;
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormImport") { AlreadyOpen = true; f.AccessibleDescription = "B"; f.Activate(); }
					// The same single-instance rule applies to import, again with "B".
					if (AlreadyOpen == true) return;
					FormImport frmImBi = new FormImport();
					frmImBi.Tag = "FormImport";
					frmImBi.AccessibleDescription = "B";
					frmImBi.Show();
					frmImBi.Activate();
					return;


				// SITES
				case "OpenSite":
					// Opens the selected site by calling the tree's mouse-down handler with a
					// made-up event: no button, Clicks set to 2, at point 0,0.
					MouseEventArgs args = new MouseEventArgs(MouseButtons.None, 2, 0, 0, 0);
					olvSites_MouseDown(olvSites, args);
					return;
				case "AddNewSite":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormAddNewSite") { AlreadyOpen = true;  frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormAddNewSite frm = new FormAddNewSite();
						frm.Tag = "FormAddNewSite";
						frm.Show();
						frm.Activate();
					}
					return;	
				case "RenameSite":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)	// close already open Rename Site forms
						if (frm.Tag!=null && frm.Tag.ToString()=="FormRenameSite") { AlreadyOpen = true; frm.Dispose(); break; }
					FormRenameSite frmS = new FormRenameSite();
					frmS.Tag = "FormRenameSite";
					// Takes the focused row; its column 0 key, such as "Site:3", goes to the
					// rename form through AccessibleDescription.
					DataRowView SiteRow = (DataRowView)olvSites.SelectedObject;
					frmS.AccessibleDescription = SiteRow[0].ToString();
					frmS.Show();
					frmS.Activate();
					return;
				// Moves the item of every open fossil form to a site from Pub.SelectedSites. Each
				// entry is "Kind:id", so Words[1] is the id. With several sites selected, each one
				// overwrites the previous, and the last one stays.
				case "AddSite2Fossil":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormFossil") 
						{
							foreach(string Site in Pub.SelectedSites)
							{
								string[] Words = Site.Split(':');
								long id = DB.get_ID_From_INumber(f.Text.ToString());
								id = DB.ReadItem(id.ToString(), Item);
								// The update and the form refresh happen only when ReadItem
								// returns a positive id.
								if(id > 0)
								{
									Item.Id_Site = Convert.ToInt64(Words[1].ToString());
									DB.UpdateItem(Item);
									Pub.fFossil = (FormFossil)f;
									Pub.fFossil.RefreshSite(Item.Id_Site.ToString());
								}
							}
						}
					return;
				case "AddSite2Mineral":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormMineral") 
						{
							foreach(string Site in Pub.SelectedSites)
							{
								string[] Words = Site.Split(':');
								long id = DB.get_ID_From_INumber(f.Text.ToString());
								id = DB.ReadItem(id.ToString(), Item);
								if(id > 0)
								{
									Item.Id_Site = Convert.ToInt64(Words[1].ToString());
									DB.UpdateItem(Item);
									Pub.fMineral = (FormMineral)f;
									Pub.fMineral.RefreshSite(Item.Id_Site.ToString());
								}
							}
						}
					return;
				case "AddSite2Artefact":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormArtefact") 
						{
							foreach(string Site in Pub.SelectedSites)
							{
								string[] Words = Site.Split(':');
								long id = DB.get_ID_From_INumber(f.Text.ToString());
								id = DB.ReadItem(id.ToString(), Item);
								if(id > 0)
								{
									Item.Id_Site = Convert.ToInt64(Words[1].ToString());
									DB.UpdateItem(Item);
									Pub.fArtefact = (FormArtefact)f;
									Pub.fArtefact.RefreshSite(Item.Id_Site.ToString());
								}
							}
						}
					return;
				case "AddSite2Rock":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormRock") 
						{
							foreach(string Site in Pub.SelectedSites)
							{
								string[] Words = Site.Split(':');
								long id = DB.get_ID_From_INumber(f.Text.ToString());
								id = DB.ReadItem(id.ToString(), Item);
								if(id > 0)
								{
									Item.Id_Site = Convert.ToInt64(Words[1].ToString());
									DB.UpdateItem(Item);
									Pub.fRock = (FormRock)f;
									Pub.fRock.RefreshSite(Item.Id_Site.ToString());
								}
							}
						}
					return;
				case "DeleteSite":
					// Collects site keys for deletion. MessStr gets whole sites, e.g.
					// "Site:3;Site:5;". MessStr2 gets child and parent pairs for items selected
					// under a site, e.g. "Fossil:7:Site:3;". Both strings are passed to
					// Pub.DeleteSite as built.
					string MessStr = "";
					string MessStr2 = "";
					foreach (DataRowView row in olvSites.SelectedObjects)
					{
						if(row[0].ToString().StartsWith("Site:")) MessStr = MessStr + row[0].ToString() + ";";
						if(row[1].ToString().StartsWith("Site:")) 
						{
							MessStr2 = MessStr2 + row[0].ToString() + ":";
							MessStr2 = MessStr2 + row[1].ToString() + ";";
						}
					}
					Pub.DeleteSite(MessStr, MessStr2);
					return;
				case "GoogleMapSite":
					// No selection is gathered for the two map commands; each calls a method of
					// this form directly.
					GoogleMaps();
					return;
				case "BingMapSite":
					BingMaps();
					return;
				case "ExportSite":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormExport") { AlreadyOpen = true;  frm.AccessibleDescription = "S"; frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormExport frm = new FormExport();
						frm.Tag = "FormExport";
						frm.AccessibleDescription = "S";
						frm.Show();
						frm.Activate();
					}
					return;
				case "ImportSite":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormImport") { AlreadyOpen = true;  frm.AccessibleDescription = "S"; frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormImport frm = new FormImport();
						frm.Tag = "FormImport";
						frm.AccessibleDescription = "S";
						frm.Show();
						frm.Activate();
					}
					return;
				case "PrintSite":										// print all items selected
					foreach(DataRowView row in olvSites.SelectedObjects)				// all selected rows
					{
						if (row[0].ToString().StartsWith("Site:"))									// If we select Site, add all children of that site
						{
							// Children are found by matching ParentId to the site key, and column
							// 2 of each child row goes to the print list. Only direct children are
							// taken.
							foreach(DataRow drow in Pub.DT_Sites.Rows)
							{
								if(drow["ParentId"].ToString() == row[0].ToString())
								{
									Exists=false; 
									foreach(string Arow in Pub.SelectedPrintItems) 
										if(Arow == drow[2].ToString()) Exists=true;
									if(Exists == false) Pub.SelectedPrintItems.Add(drow[2].ToString());
								}
							}
						}
						else
						{
							// A selected row that is not a site adds its own column 2 value, with
							// duplicates skipped.
							Exists=false; 
							foreach(string Arow in Pub.SelectedPrintItems) 
								if(Arow == row[2].ToString()) Exists=true;
							if(Exists == false) Pub.SelectedPrintItems.Add(row[2].ToString());
						}
					}
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormPrint") { AlreadyOpen = true;  frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormPrint frm = new FormPrint();
						frm.Tag = "FormPrint";
						frm.Show();
						frm.Activate();
					}
					break;

				// STORAGE
				case "AddNewGroup":
					// The group add form is a FormAddNewRoom instance registered under the tag
					// "FormAddGroup". The scan and the creation must use the same tag string for
					// the single-instance check to hold.
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormAddGroup") { AlreadyOpen = true;  frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormAddNewRoom frm = new FormAddNewRoom();
						frm.Tag = "FormAddGroup";
						frm.Show();
						frm.Activate();
					}
					return;
				case "RenameGroup":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)	// activate already open Rename Group form
						if (frm.Tag!=null && frm.Tag.ToString()=="FormRenameGroup") { AlreadyOpen = true; frm.Activate(); }
					// An open group rename form is brought forward instead of replaced, unlike the
					// site and storage rename commands.
					if (AlreadyOpen == true) return;
					FormRenameGroup frmGroup = new FormRenameGroup();
					frmGroup.Tag = "FormRenameGroup";
					// Uses the first selected row that is itself a group. The id after its colon
					// is used to read the group name, which the form receives through
					// AccessibleDescription. If no group row is selected, the new form is created
					// but not shown.
					foreach (DataRowView row in olvGroups.SelectedObjects)
					{
						if(row[0].ToString().StartsWith("Group:"))
						{
							string[] Parse = row[0].ToString().Split(':');
							frmGroup.AccessibleDescription = DB.ReadGroupName(Parse[1]);
							frmGroup.Show();
							frmGroup.Activate();
							break;
						}
					}
					return;
				// Adds the item of every open fossil form to each group in Pub.SelectedGroups. The
				// item is found from the form's caption and must read back with a positive id
				// before any link is made.
				case "AddGroup2Fossil":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormFossil") 
						{
							Group_Item.Id_Item = DB.get_ID_From_INumber(f.Text);
							if(DB.ReadItem(Group_Item.Id_Item.ToString(), Item) > 0)
							{
								foreach(string Group in Pub.SelectedGroups)
								{
									string[] Words = Group.Split(':');
									Group_Item.Id_Group = Convert.ToInt64(Words[1].ToString());
									// Tree rows are added only when addGroup_Item returns true, so
									// a link the database call did not report as added does not
									// appear in DT_Groups or DT_Groups_Nbr.
									if(DB.addGroup_Item(Group_Item) == true)
									{
										Pub.DT_Groups.Rows.Add(new object[]{"Fossil:" + Group_Item.Id_Item.ToString(), "Group:" + Group_Item.Id_Group.ToString(), f.Text, Item.IName.ToString()});
										Pub.DT_Groups_Nbr.Rows.Add(new object[]{"Fossil:" + Group_Item.Id_Item.ToString(), "Group:" + Group_Item.Id_Group.ToString(), f.Text, ""});
									}
								}
								// Sets the "GRO:1" refresh flag, adding it only when absent so
								// that repeated commands leave a single entry.
								if(!Pub.dict_refresh.ContainsKey("GRO:1")) Pub.dict_refresh.Add("GRO:1","1");
								Pub.fFossil = (FormFossil)f;
								try {Pub.fFossil.UpdateGroups();}
								catch {}
							}
						}
					return;
				case "AddGroup2Mineral":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormMineral") 
						{
							Group_Item.Id_Item = DB.get_ID_From_INumber(f.Text);
							if(DB.ReadItem(Group_Item.Id_Item.ToString(), Item) > 0)
							{
								foreach(string Group in Pub.SelectedGroups)
								{
									string[] Words = Group.Split(':');
									Group_Item.Id_Group = Convert.ToInt64(Words[1].ToString());
									if(DB.addGroup_Item(Group_Item) == true)
									{
										// The mineral rows use the "Mineral:" prefix, with the
										// form caption as the shown number.
										Pub.DT_Groups.Rows.Add(new object[]{"Mineral:" + Group_Item.Id_Item.ToString(), "Group:" + Group_Item.Id_Group.ToString(), f.Text, Item.IName.ToString()});
										Pub.DT_Groups_Nbr.Rows.Add(new object[]{"Mineral:" + Group_Item.Id_Item.ToString(), "Group:" + Group_Item.Id_Group.ToString(), f.Text, ""});
									}
								}
								if(!Pub.dict_refresh.ContainsKey("GRO:1")) Pub.dict_refresh.Add("GRO:1","1");
								Pub.fMineral = (FormMineral)f;
								try {Pub.fMineral.UpdateGroups();}
								catch {}
							}
						}
					return;
				case "AddGroup2Artefact":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormArtefact") 
						{
							Group_Item.Id_Item = DB.get_ID_From_INumber(f.Text);
							if(DB.ReadItem(Group_Item.Id_Item.ToString(), Item) > 0)
							{
								foreach(string Group in Pub.SelectedGroups)
								{
									string[] Words = Group.Split(':');
									Group_Item.Id_Group = Convert.ToInt64(Words[1].ToString());
									if(DB.addGroup_Item(Group_Item) == true)
									{
										Pub.DT_Groups.Rows.Add(new object[]{"Artefact:" + Group_Item.Id_Item.ToString(), "Group:" + Group_Item.Id_Group.ToString(), f.Text, Item.IName.ToString()});
										Pub.DT_Groups_Nbr.Rows.Add(new object[]{"Artefact:" + Group_Item.Id_Item.ToString(), "Group:" + Group_Item.Id_Group.ToString(), f.Text, ""});
									}
								}
								if(!Pub.dict_refresh.ContainsKey("GRO:1")) Pub.dict_refresh.Add("GRO:1","1");
								Pub.fArtefact = (FormArtefact)f;
								try {Pub.fArtefact.UpdateGroups();}
								catch {}
							}
						}
					return;
				case "AddGroup2Rock":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormRock") 
						{
							Group_Item.Id_Item = DB.get_ID_From_INumber(f.Text);
							if(DB.ReadItem(Group_Item.Id_Item.ToString(), Item) > 0)
							{
								foreach(string Group in Pub.SelectedGroups)
								{
									string[] Words = Group.Split(':');
									Group_Item.Id_Group = Convert.ToInt64(Words[1].ToString());
									if(DB.addGroup_Item(Group_Item) == true)
									{
										Pub.DT_Groups.Rows.Add(new object[]{"Rock:" + Group_Item.Id_Item.ToString(), "Group:" + Group_Item.Id_Group.ToString(), f.Text, Item.IName.ToString()});
										Pub.DT_Groups_Nbr.Rows.Add(new object[]{"Rock:" + Group_Item.Id_Item.ToString(), "Group:" + Group_Item.Id_Group.ToString(), f.Text, ""});
									}
								}
								if(!Pub.dict_refresh.ContainsKey("GRO:1")) Pub.dict_refresh.Add("GRO:1","1");
								Pub.fRock = (FormRock)f;
								try {Pub.fRock.UpdateGroups();}
								catch {}
							}
						}
					return;
				case "DeleteGroup":
					// MessGroup collects whole groups, e.g. "Group:5;Group:9;". MessGroup2
					// collects item-in-group pairs, e.g. "Fossil:12:Group:5;", from rows whose
					// parent column is a group.
					string MessGroup = "";
					string MessGroup2 = "";
					foreach (DataRowView row in olvGroups.SelectedObjects)
					{
						if(row[0].ToString().StartsWith("Group:")) MessGroup = MessGroup + row[0].ToString() + ";";
						if(row[1].ToString().StartsWith("Group:")) 
						{
							MessGroup2 = MessGroup2 + row[0].ToString() + ":";
							MessGroup2 = MessGroup2 + row[1].ToString() + ";";
						}
					}

					// Returns without asking when nothing matching was selected, and returns when
					// the user does not answer Yes.
					if((MessGroup.ToString().Trim().Length <= 0 && MessGroup2.ToString().Trim().Length <= 0) ||
    				  System.Windows.Forms.MessageBox.Show("Do you want to delete the selected groups and/or items?", "Zaltalix",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
						return;
					if(MessGroup2.ToString().Trim().Length > 0)
					{
						string[] Split = MessGroup2.ToString().Split(';');
						// Splitting on ';' leaves an empty last element after the trailing
						// separator, hence Length-1. For "Fossil:12:Group:5", Split2 is
						// {"Fossil","12","Group","5"}: index 3 is the group id and index 1 the
						// item id.
						for(int i = 0; i < Split.Length-1; i++)
						{
							string[] Split2 = Split[i].Split(':');
							DB.DeleteGroup_item(Split2[3].ToString(),Split2[1].ToString());
							Pub.RemoveItemFromGroupDatatables(Split2[3].ToString(),Split2[1].ToString());
						}
					}
					// Pairs are removed before whole groups. For a whole group the item argument
					// is "*", passed both to the database call and to the in-memory tables.
					if(MessGroup.ToString().Trim().Length > 0)
					{
						string[] Split = MessGroup.ToString().Split(';');
						for(int i = 0; i < Split.Length-1; i++)
						{
							string[] Split2 = Split[i].Split(':');
							DB.DeleteGroup_item(Split2[1].ToString(),"*");
							Pub.RemoveItemFromGroupDatatables(Split2[1].ToString(),"*");
						}
					}
					// Each open item form is then activated, and the group refresh flag is set.
					foreach (Form f in AllForms)
						if(f.Tag!=null && f.Tag.ToString()=="FormFossil") f.Activate();
						else if(f.Tag!=null && f.Tag.ToString()=="FormMineral") f.Activate();
						else if(f.Tag!=null && f.Tag.ToString()=="FormArtefact") f.Activate();
						else if(f.Tag!=null && f.Tag.ToString()=="FormRock") f.Activate();
					if(!Pub.dict_refresh.ContainsKey("GRO:1")) Pub.dict_refresh.Add("GRO:1","1");
					return;
				case "PrintGroup":										// print all items selected
					foreach(DataRowView row in olvGroups.SelectedObjects)				// all selected rows
					{
						if (row[0].ToString().StartsWith("Group:"))									// If we select Group, add all children of that group
						{
							// Only direct children of the group, matched by ParentId, are added,
							// each by its column 2 value.
							foreach(DataRow drow in Pub.DT_Groups.Rows)
							{
								if(drow["ParentId"].ToString() == row[0].ToString())
								{
									Exists=false; 
									foreach(string Arow in Pub.SelectedPrintItems) 
										if(Arow == drow[2].ToString()) Exists=true;
									if(Exists == false) Pub.SelectedPrintItems.Add(drow[2].ToString());
								}
							}
						}
						else
						{
							Exists=false; 
							foreach(string Arow in Pub.SelectedPrintItems) 
								if(Arow == row[2].ToString()) Exists=true;
							if(Exists == false) Pub.SelectedPrintItems.Add(row[2].ToString());
						}
					}
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormPrint") { AlreadyOpen = true;  frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormPrint frm = new FormPrint();
						frm.Tag = "FormPrint";
						frm.Show();
						frm.Activate();
					}
					break;
				// Rooms, cabinets and drawers share one add form. Any open instance is disposed
				// first. The new form learns what to add, and under which parent, from
				// AccessibleDescription: "AddNewRoom", or "AddNewCabinet:" or "AddNewDrawer:"
				// followed by a parent key.
				case "AddNewRoom": case "AddNewDrawer": case "AddNewCabinet":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormAddStorage") { AlreadyOpen = true;  frm.Dispose(); break; }
					FormAddStorage add = new FormAddStorage();
					add.Tag = "FormAddStorage";
					if(option.ToString() == "AddNewRoom") add.AccessibleDescription = "AddNewRoom"; // use AccessibleDescription to keep track
					if(option.ToString() == "AddNewCabinet")
					{
						DataRowView Cab = (DataRowView)olvStorage.SelectedObject;
						// If the user selects a room, the parent is first column. If a cabinets, the parent is second column
						if(Cab[1].ToString() == "0") add.AccessibleDescription = "AddNewCabinet:" + Cab[0].ToString();
						else add.AccessibleDescription = "AddNewCabinet:" + Cab[1].ToString();
					}
					if(option.ToString() == "AddNewDrawer") 
					{
						// Works out the parent for a new drawer. Nbr is the selected row's parent.
						// If that parent is a top-level row (its own parent is "0"), the selected
						// row itself becomes the parent; otherwise the selected row's parent is
						// used. For example, with room R, cabinet C under R and drawer D under C,
						// selecting C gives "AddNewDrawer:C", and selecting D also gives
						// "AddNewDrawer:C".
						DataRowView Draw = (DataRowView)olvStorage.SelectedObject;
						string Nbr = Draw[1].ToString();
						bool Room = false;
						// Scans every row of the storage grid, not only the selection, to find the
						// parent row.
						foreach(DataRowView cab in olvStorage.Objects) if(cab[0].ToString() == Nbr.ToString() && cab[1].ToString()=="0") Room=true;
						if(Room == true) add.AccessibleDescription = "AddNewDrawer:" + Draw[0].ToString();
						else add.AccessibleDescription = "AddNewDrawer:" + Draw[1].ToString();
					}
					add.Show();
					add.Activate();
					return;
				case "RenameStorage":
					AlreadyOpen = false;
					foreach (Form frm in AllForms)	// close already open Rename Storage forms
						if (frm.Tag!=null && frm.Tag.ToString()=="FormRenameStorage") { AlreadyOpen = true; frm.Dispose(); break; }
					FormRenameStorage frmRen = new FormRenameStorage();
					frmRen.Tag = "FormRenameStorage";
					// As with sites, the rename form receives column 0 of the focused row.
					DataRowView StorageRow = (DataRowView)olvStorage.SelectedObject;
					frmRen.AccessibleDescription = StorageRow[0].ToString();
					frmRen.Show();
					frmRen.Activate();
					return;
				case "DeleteStorage":
					string FirstLevel = "", SecondLevel = "", ThirdLevel = "";
					int A, B, C;
					// Builds the confirmation text from column 2 of each selected row, joined by
					// ", ".
					string Message2 = "";
					foreach (DataRowView row in olvStorage.SelectedObjects)
					{
						if(Message2.Trim() != "") Message2 = Message2 + ", ";
						Message2 = Message2 + row.Row[2].ToString();
					}
					// Any answer other than No goes on to delete; the Yes/No box offers no third
					// choice.
					if (System.Windows.Forms.MessageBox.Show(string.Format("Do you want to delete this storage : {0}", Message2), "Zaltalix", 
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
					// Deletes each selected row along with up to three levels beneath it. Each row
					// is removed from the database first, then marked deleted in DT_Storage and at
					// the same index in DT_Storage_Nbr, so both tables must hold their rows in the
					// same order.
					foreach (DataRowView row in olvStorage.SelectedObjects)
					{
						FirstLevel = row[0].ToString();
						// Indices count down, so that if a row leaves the collection, the lower
						// indices still to be visited keep pointing at the same rows.
						for(A = Pub.DT_Storage.Rows.Count-1; A >= 0; A--)
						{
							// go over all second level items (cabinets) belonging to this first level
							if (Pub.DT_Storage.Rows[A][1].ToString() == FirstLevel)
							{
								SecondLevel = Pub.DT_Storage.Rows[A][0].ToString();
								for(B= Pub.DT_Storage.Rows.Count-1; B >= 0; B--)
								{
									if (Pub.DT_Storage.Rows[B][1].ToString() == SecondLevel)
									{
										ThirdLevel = Pub.DT_Storage.Rows[B][0].ToString();
										for(C = Pub.DT_Storage.Rows.Count-1; C >= 0; C--)
										{
											// el nivel 4 no tiene items, asi q eliminarlos
											if (Pub.DT_Storage.Rows[C][1].ToString() == ThirdLevel)
											{
												DB.DeleteStorageItem(Pub.DT_Storage.Rows[C][0].ToString());
												Pub.DT_Storage.Rows[C].Delete();
												Pub.DT_Storage_Nbr.Rows[C].Delete();
											}
										}
										// Each parent row is deleted only after all of its matched
										// children.
										DB.DeleteStorageItem(Pub.DT_Storage.Rows[B][0].ToString());
										Pub.DT_Storage.Rows[B].Delete();
										Pub.DT_Storage_Nbr.Rows[B].Delete();
									}
								}
								DB.DeleteStorageItem(Pub.DT_Storage.Rows[A][0].ToString());
								Pub.DT_Storage.Rows[A].Delete();
								Pub.DT_Storage_Nbr.Rows[A].Delete();

							}
						}
						// Finally removes the selected row itself, found by its key in column 0.
						for(A = Pub.DT_Storage.Rows.Count-1; A >= 0; A--)
							if(Pub.DT_Storage.Rows[A][0].ToString() == FirstLevel)
								{
									DB.DeleteStorageItem(Pub.DT_Storage.Rows[A][0].ToString());
									Pub.DT_Storage.Rows[A].Delete();
									Pub.DT_Storage_Nbr.Rows[A].Delete();
								}
					}
					return;
				case "MoveStorage":
					// Any open move form is disposed and a new one opened, with no argument
					// passed. The loop stops right after Dispose.
					foreach (Form frms in AllForms)	// close already open Move Storage form
						if (frms.Tag!=null && frms.Tag.ToString()=="FormMoveStorage") { frms.Dispose(); break; }
					FormMoveStorage frmMov = new FormMoveStorage();
					frmMov.Tag = "FormMoveStorage";
					frmMov.Show();
					frmMov.Activate();
					return;
				// Asks every open fossil form to show a storage place from Pub.SelectedStorage.
				// Each entry is "Kind:id", and only the id is passed. Nothing is written to the
				// database here, and failures in the refresh are ignored.
				case "AddStorage2Fossil":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormFossil") 
						{
							foreach(string Stor in Pub.SelectedStorage)
							{
								string[] Words = Stor.Split(':');
								long id = DB.get_ID_From_INumber(f.Text.ToString());
								id = DB.ReadItem(id.ToString(), Item);
								// The form is refreshed only when the item reads back with a
								// positive id.
								if(id > 0)
								{
									Pub.fFossil = (FormFossil)f;
									try {Pub.fFossil.refreshStorage(Words[1].ToString());}
									catch {}
								}
							}
						}
					return;
				case "AddStorage2Mineral":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormMineral") 
						{
							foreach(string Stor in Pub.SelectedStorage)
							{
								string[] Words = Stor.Split(':');
								long id = DB.get_ID_From_INumber(f.Text.ToString());
								id = DB.ReadItem(id.ToString(), Item);
								if(id > 0)
								{
									Pub.fMineral = (FormMineral)f;
									try {Pub.fMineral.refreshStorage(Words[1].ToString());}
									catch {}
								}
							}
						}
					return;
				case "AddStorage2Artefact":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormArtefact") 
						{
							foreach(string Stor in Pub.SelectedStorage)
							{
								string[] Words = Stor.Split(':');
								long id = DB.get_ID_From_INumber(f.Text.ToString());
								id = DB.ReadItem(id.ToString(), Item);
								if(id > 0)
								{
									Pub.fArtefact = (FormArtefact)f;
									try {Pub.fArtefact.refreshStorage(Words[1].ToString());}
									catch {}
								}
							}
						}
					return;
				case "AddStorage2Rock":
					foreach( Form f in AllForms)
						if (f.Tag!=null && f.Tag.ToString()=="FormRock") 
						{
							foreach(string Stor in Pub.SelectedStorage)
							{
								string[] Words = Stor.Split(':');
								long id = DB.get_ID_From_INumber(f.Text.ToString());
								id = DB.ReadItem(id.ToString(), Item);
								if(id > 0)
								{
									Pub.fRock = (FormRock)f;
									try {Pub.fRock.refreshStorage(Words[1].ToString());}
									catch {}
								}
							}
						}
					return;
				case "PrintStorage":										// print all items selected
					foreach(DataRowView row in olvStorage.SelectedObjects)				// all selected rows
					{
						if (row[0].ToString().StartsWith("Storage:"))									// If we select Storage, add all children of that storage
						{
							// Walks up to three levels under a selected storage row. A child whose
							// key starts with "Storage:" is a container and is searched further;
							// any other child is an item whose column 2 goes to the print list,
							// with duplicates skipped. Rows at the third level are added whatever
							// their kind, and nothing below them is visited.
							foreach(DataRow drow in Pub.DT_Storage.Rows)
							{
								if(drow["ParentId"].ToString() == row[0].ToString())
								{
									if(drow[0].ToString().StartsWith("Storage:"))
									{
										foreach(DataRow drow2 in Pub.DT_Storage.Rows)
										{
											if(drow2["ParentId"].ToString() == drow[0].ToString())
											{
												if(drow2[0].ToString().StartsWith("Storage:"))
												{
													foreach(DataRow drow3 in Pub.DT_Storage.Rows)
													{
														if(drow3["ParentId"].ToString() == drow2[0].ToString())
														{
															Exists=false; 
															foreach(string Arow in Pub.SelectedPrintItems) 
																if(Arow == drow3[2].ToString()) Exists=true;
															if(Exists == false) Pub.SelectedPrintItems.Add(drow3[2].ToString());
														}
													}
												}
												else
												{
													Exists=false; 
													foreach(string Arow in Pub.SelectedPrintItems) 
														if(Arow == drow2[2].ToString()) Exists=true;
													if(Exists == false) Pub.SelectedPrintItems.Add(drow2[2].ToString());
												}
											}
										}
									}
									else
									{
										Exists=false; 
										foreach(string Arow in Pub.SelectedPrintItems) 
											if(Arow == drow[2].ToString()) Exists=true;
										if(Exists == false) Pub.SelectedPrintItems.Add(drow[2].ToString());
									}
								}
							}
						}
						else
						{
							// A selected row that is not storage is queued for printing by its own
							// column 2 value.
							Exists=false; 
							foreach(string Arow in Pub.SelectedPrintItems) 
								if(Arow == row[2].ToString()) Exists=true;
							if(Exists == false) Pub.SelectedPrintItems.Add(row[2].ToString());
						}
					}
					AlreadyOpen = false;
					foreach (Form frm in AllForms)
						if (frm.Tag!=null && frm.Tag.ToString()=="FormPrint") { AlreadyOpen = true;  frm.Activate(); }
					if (AlreadyOpen == false)
					{
						FormPrint frm = new FormPrint();
						frm.Tag = "FormPrint";
						frm.Show();
						frm.Activate();
					}
					break;

				// This is the only command that reads option2. Every language entry carries the
				// same "SetLanguage" key, and the entries differ only in their Text.
				case "SetLanguage":	// SETTINGS	
					Pub.ReadLanguageFile(option2.ToString());			// use Text from menu								
					break;
				// Empty or unknown keys, including the empty key from a sender of another type,
				// end here with no effect.
				default:
					break;
			}
		}
	}
}
