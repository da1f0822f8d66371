/*
 * Builds an AutoCAD ribbon tab with fixed panels of command buttons, and adds a property panel to
 * the same tab when exactly one object of one of four custom classes is selected. Initialize
 * creates the tab and hooks the selection, document and system variable events. Each selection
 * change reads the pickfirst set, opens the single selected object and picks a panel by its
 * runtime class name. Every Add*SettingsButton method builds its panel once per title, keeps a
 * reference for ClearContextualPanels and switches the ribbon to the tab. All these methods find
 * the tab through the shared ribbonIdx, and LoadImage turns embedded bitmaps into WPF images for
 * the buttons.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.Windows;
using Autodesk.AutoCAD.EditorInput;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace VelviZa
{
    /// <summary>
    /// Because the class implements IExtensionApplication, AutoCAD calls Initialize when the
    /// assembly loads. Every other member runs either while the ribbon is built or from the event
    /// handlers attached there.
    /// </summary>
    public class Ribbon : IExtensionApplication
    {
        /// <summary>
        /// Holds the ribbon's active tab when the object is constructed. Each Add*SettingsButton
        /// method overwrites it with the then-active tab just before it activates the plugin tab.
        /// </summary>
        private Autodesk.Windows.RibbonTab activeTab = Autodesk.Windows.ComponentManager.Ribbon.ActiveTab;
        /// <summary>
        /// Position of the plugin tab in ComponentManager.Ribbon.Tabs, set by CreateRibbon. Every
        /// contextual method indexes Tabs with it, so it must be set before the first selection
        /// event. It stays correct only while no tab is inserted or removed ahead of the plugin
        /// tab.
        /// </summary>
        private int ribbonIdx;
        /// <summary>
        /// The four panel fields hold the last contextual panel built for each object kind, so
        /// ClearContextualPanels can remove that exact panel by reference. Each stays null until
        /// its kind of object has been selected once.
        /// </summary>
        private RibbonPanel contextualPostPanel;
        private RibbonPanel contextualPostPairPanel;
        private RibbonPanel contextualBlockPanel;
        private RibbonPanel contextualCrossWalkPanel;
        /// <summary>
        /// Opaque colour with alpha 255, red 90, green 180 and blue 90. It forms the lower end of
        /// the gradient behind every contextual panel.
        /// </summary>
        private System.Windows.Media.Color uglygreen = System.Windows.Media.Color.FromArgb(255, 90, 180, 90);
        /// <summary>
        /// A document is added at load or on activation, at most once thanks to the Contains check,
        /// and is removed when it is about to be destroyed.
        /// </summary>
        private List<Document> docList;    //documentekhez kötött eseménykezelők tárolására (ImpliedSelectionChanged és DocumentToBeDestroyed)

        // Initialization function, called by Autodesk AutoCAD.
        public void Initialize()
        {
            // The tab is built before any handler is attached, so ribbonIdx already points at it
            // when the first selection event arrives.
            CreateRibbon();
            docList = new List<Document>();

            //eseménykezelők hozzáadása
            Application.SystemVariableChanged += new SystemVariableChangedEventHandler(Application_SystemVariableChanged);  //cserélődő rajzok esetén szükséges a contextual tab újbóli megjelenítése
            // Only the document that is active at load is subscribed here. Documents opened or
            // switched to later are subscribed by DocumentManager_DocumentActivated.
            Application.DocumentManager.MdiActiveDocument.ImpliedSelectionChanged += new EventHandler(Document_ImpliedSelectionChanged);  //adott rajz követése a kijelölés figyelésével
            docList.Add(Application.DocumentManager.MdiActiveDocument);     //a rajz listához adása
            Application.DocumentManager.DocumentActivated += DocumentManager_DocumentActivated;  //többszörös rajzok kezelése
            Application.DocumentManager.DocumentToBeDestroyed += DocumentManager_DocumentToBeDestroyed;  //rajz bezárása
        }

        //Rajz bezárásakor a rajz eltávolítása a listából
        private void DocumentManager_DocumentToBeDestroyed(object sender, DocumentCollectionEventArgs e)
        {
            // A freshly created delegate still detaches the earlier one, because delegates compare
            // equal by target and method. The document then raises no more selection events to
            // this instance.
            e.Document.ImpliedSelectionChanged -= new EventHandler(Document_ImpliedSelectionChanged);
            docList.Remove(e.Document);
        }

        //Aktív rajz figyelése
        private void DocumentManager_DocumentActivated(object sender, DocumentCollectionEventArgs e)
        {
            //eseménykezelő hozzáadása
            try
            {
                // The handler is detached first, so a document activated again keeps one
                // subscription. Exceptions from subscribing, for example when there is no active
                // document, are ignored.
                Application.DocumentManager.MdiActiveDocument.ImpliedSelectionChanged -= new EventHandler(Document_ImpliedSelectionChanged);
                Application.DocumentManager.MdiActiveDocument.ImpliedSelectionChanged += new EventHandler(Document_ImpliedSelectionChanged);
            }
            catch (System.Exception) { }    //kezeletlen kivételek elvetése

            //rajz hozzáadás
            try
            {
                // Both blocks in this handler act on MdiActiveDocument rather than e.Document.
                // Contains keeps the list free of duplicates when the same document is activated
                // several times, and any failure here is shown in a message box.
                if (!docList.Contains(Application.DocumentManager.MdiActiveDocument))
                {
                    docList.Add(Application.DocumentManager.MdiActiveDocument);
                }
            }
            catch (System.Exception e1) { System.Windows.Forms.MessageBox.Show(e1.ToString()); }
        }

        //Decommissioning
        public void Terminate()
        {
        }

        //Amikor rajz cserélődik, akkor a ribbonerhez tartozó eseménykezelő figyel és visszaállítja a CONTEXTUAL_TAB-ot
        private void Application_SystemVariableChanged(object sender, SystemVariableChangedEventArgs e)
        {
            // Upper-casing the name makes the match independent of how the variable name is cased
            // in the event. Changes to any other system variable are ignored.
            if (e.Name.ToUpper().Equals("WSCURRENT"))
            {
                // Adds a fresh plugin tab with all its fixed panels and moves ribbonIdx to it, so
                // later contextual panels go onto the new tab.
                CreateRibbon();
            }
        }

        //Objektumok kijelölésekor ellenőrzi hogy van e sajátok közö, ha igen előhozza hozzá a ribbon property panelt!
        private void Document_ImpliedSelectionChanged(object sender, EventArgs e)
        {
            // SelectImplied returns the pickfirst set, which holds the objects selected while no
            // command is running. The sender is cast to Document, which matches every subscription
            // made in this class, since each is made on a Document.
            PromptSelectionResult result = (sender as Document).Editor.SelectImplied();
            if (result.Status == PromptStatus.OK)
            {
                //ellenőrzi hogy mit jelöltünk ki
                SelectionSet set = result.Value;
                // The properties panel only makes sense for a single object. With zero or several
                // selected, all contextual panels are removed. With one object, the panels are
                // cleared and only its own class's panel, if it has one, is added.
                if (set.Count == 1) //csak 1 elem legyen kijelölve egyszerre
                {
                    // The set has exactly one entry here, so only index 0 is read.
                    ObjectId id = set[0].ObjectId;
                    // The object is opened through the active document's database, inside a
                    // transaction that ends when the using block exits.
                    Autodesk.AutoCAD.DatabaseServices.TransactionManager tm = Application.DocumentManager.MdiActiveDocument.Database.TransactionManager;
                    using (Transaction t = tm.StartTransaction())
                    {
                        try
                        {
                            //Open objects within the outer transaction
                            DBObject obj = tm.GetObject(id, OpenMode.ForRead, true);
                            // The runtime class name, not the .NET type, decides which panel
                            // appears, so the four strings below must match the registered class
                            // names exactly. For example, selecting a TrfcCrossWalk right after a
                            // TrfcPost removes the post panel and builds the crosswalk panel.
                            string rxname = obj.GetRXClass().Name;
                            // Clearing first leaves at most one contextual panel on the tab. For a
                            // class not listed below, the tab ends up with no contextual panel at
                            // all.
                            ClearContextualPanels();

                            if (rxname.Equals("TrfcPost"))
                            {
                                AddPostSettingsButton();
                            }
                            else if (rxname.Equals("TrfcPostPair"))
                            {
                                AddPostPairSettingsButton();
                            }
                            else if (rxname.Equals("TrfcBlockEnt"))
                            {
                                AddBlockSettingsButton();
                            }
                            else if (rxname.Equals("TrfcCrossWalk"))
                            {
                                AddCrossWalkSettingsButton();
                            }
                        }
                        catch (System.Exception e1)
                        {
                            // Any exception from opening the object or building a panel is shown
                            // in a WPF message box prefixed with "Hiba: ". The selection is
                            // otherwise ignored.
                            System.Windows.MessageBox.Show("Hiba: " + e1.ToString());
                        }
                        finally
                        {
                            t.Dispose();
                        }
                    }
                }
                else
                {
                    ClearContextualPanels();
                }
            }
            else
            {
                // Any status other than OK also removes every contextual panel.
                ClearContextualPanels();
            }
        }

        //Kijelölési tulajdonság panelek törlése
        private void ClearContextualPanels()
        {
            // The tab is found by ribbonIdx. A panel is removed only if its kind was built at
            // least once. The fields are not reset afterwards; the next Add method for that kind
            // overwrites its field.
            Autodesk.Windows.RibbonTab hftab = Autodesk.Windows.ComponentManager.Ribbon.Tabs[ribbonIdx];
            if (contextualPostPanel != null)
            {
                hftab.Panels.Remove(contextualPostPanel);
            }
            if (contextualPostPairPanel != null)
            {
                hftab.Panels.Remove(contextualPostPairPanel);
            }
            if (contextualBlockPanel != null)
            {
                hftab.Panels.Remove(contextualBlockPanel);
            }
            if (contextualCrossWalkPanel != null)
            {
                hftab.Panels.Remove(contextualCrossWalkPanel);
            }
        }

        /// <summary>
        /// Paints the panel with a vertical gradient at a 90 degree angle, from light grey RGB
        /// 200,200,200 to the given colour. With uglygreen, the grey fades into RGB 90,180,90.
        /// </summary>
        private void SetCustomBackgroundColor(RibbonPanel ribi, System.Windows.Media.Color color)
        {
            LinearGradientBrush brush = new LinearGradientBrush(System.Windows.Media.Color.FromRgb(200, 200, 200), color, 90.0);
            ribi.CustomPanelBackground = brush;
        }

        //Beállítások gomb hozzáadása 1-re, ha még nem volt
        private void AddPostPairSettingsButton()
        {
            // Builds a single-button panel for the selected post pair. The selection handler
            // clears panels first, so the title check normally finds nothing. It still keeps a
            // second panel with the same title off the tab.
            Autodesk.Windows.RibbonControl ribCntrl = Autodesk.Windows.ComponentManager.Ribbon;

            Autodesk.Windows.RibbonTab hftab = ribCntrl.Tabs[ribbonIdx];
            bool isButtonAdded = false;

            foreach (Autodesk.Windows.RibbonPanel ribi in hftab.Panels)
            {
                // The panel is found by its title, so this string must stay identical to the title
                // set on the new panel source below.
                if (ribi.Source.Title.Equals("Portál / konzol tulajdonságai"))
                {
                    // The loop does not stop at the first match; the flag only records whether any
                    // panel carries the title.
                    isButtonAdded = true;
                }
            }

            if (!isButtonAdded)
            {
                RibbonPanelSource hfPanels = new RibbonPanelSource();
                hfPanels.Title = "Portál / konzol tulajdonságai";

                RibbonPanel contextualPanel = new RibbonPanel();
                SetCustomBackgroundColor(contextualPanel, uglygreen);
                contextualPanel.Source = hfPanels;
                contextualPanel.AnimationMode = Autodesk.Internal.Windows.RibbonPanelAnimationMode.ClearPanel;
                hftab.Panels.Add(contextualPanel);

                // The reference is stored so that ClearContextualPanels can later remove this
                // exact panel.
                contextualPostPairPanel = contextualPanel;

                RibbonButton button = new RibbonButton();
                RibbonToolTip tooltip = new RibbonToolTip();
                tooltip.Title = "Tulajdonságok";
                tooltip.Content = "AlviFen portál / konzol tulajdonságainak megnyitása";
                button.Text = "AlviFen portál / konzol\ntulajdonságai";
                // The post, post pair and block property buttons, and the crosswalk split button's
                // first item, all pass the same HFT parameter. Only their text, tooltip and image
                // tell them apart.
                button.CommandParameter = "HFT ";
                button.ToolTip = tooltip;
                button.ShowText = true;
                button.ShowImage = true;
                button.Size = RibbonItemSize.Large;
                button.LargeImage = LoadImage("hf_pair_settings_32x32_png");
                button.Orientation = System.Windows.Controls.Orientation.Vertical;

                button.CommandHandler = new AdskCommandHandler();
                hfPanels.Items.Add(button);

                // The tab that was active is recorded before IsActive switches the ribbon to the
                // plugin tab, which brings the new panel into view.
                activeTab = ribCntrl.ActiveTab;
                hftab.IsActive = true;
            }
        }

        //Jelzőoszlop kijelölés
        private void AddPostSettingsButton()
        {
            // Follows the same steps as the post pair panel, with its own title, image and field.
            // Unlike the other three, it leaves AnimationMode at its default.
            Autodesk.Windows.RibbonControl ribCntrl = Autodesk.Windows.ComponentManager.Ribbon;

            Autodesk.Windows.RibbonTab hftab = ribCntrl.Tabs[ribbonIdx];
            bool isButtonAdded = false;

            foreach (Autodesk.Windows.RibbonPanel ribi in hftab.Panels)
            {
                // This must match the title assigned to the panel source below.
                if (ribi.Source.Title.Equals("Jelzőoszlop tulajdonságai"))
                {
                    isButtonAdded = true;
                }
            }

            if (!isButtonAdded)
            {
                RibbonPanelSource hfPanels = new RibbonPanelSource();
                hfPanels.Title = "Jelzőoszlop tulajdonságai";

                RibbonPanel contextualPanel = new RibbonPanel();
                SetCustomBackgroundColor(contextualPanel, uglygreen);
                contextualPanel.Source = hfPanels;
                hftab.Panels.Add(contextualPanel);

                contextualPostPanel = contextualPanel;

                //jelző oszlop kiválasztása
                RibbonButton button = new RibbonButton();
                RibbonToolTip tooltip = new RibbonToolTip();
                tooltip.Title = "Tulajdonságok";
                tooltip.Content = "AlviFen jelzőoszlop tulajdonságainak megnyitása";
                button.Text = "AlviFen jelzőoszlop\ntulajdonságai";
                button.CommandParameter = "HFT ";
                button.ToolTip = tooltip;
                button.ShowText = true;
                button.ShowImage = true;
                button.Size = RibbonItemSize.Large;
                button.LargeImage = LoadImage("hf_post_settings_32x32_png");
                button.Orientation = System.Windows.Controls.Orientation.Vertical;

                button.CommandHandler = new AdskCommandHandler();
                hfPanels.Items.Add(button);

                activeTab = ribCntrl.ActiveTab;
                hftab.IsActive = true;
            }
        }

        //Gyalogátkelőhely kijelölés
        private void AddCrossWalkSettingsButton()
        {
            // Builds the crosswalk panel around one split button. The button offers three
            // commands: properties (HFT), editing points (HFTS) and refreshing older crosswalks
            // (HFTF).
            Autodesk.Windows.RibbonControl ribCntrl = Autodesk.Windows.ComponentManager.Ribbon;

            Autodesk.Windows.RibbonTab hftab = ribCntrl.Tabs[ribbonIdx];
            bool isButtonAdded = false;

            foreach (Autodesk.Windows.RibbonPanel ribi in hftab.Panels)
            {
                // This must match the title assigned to the panel source below.
                if (ribi.Source.Title.Equals("Gyalogátkelőhely tulajdonságai"))
                {
                    isButtonAdded = true;
                }
            }

            if (!isButtonAdded)
            {
                RibbonPanelSource hfPanels = new RibbonPanelSource();
                hfPanels.Title = "Gyalogátkelőhely tulajdonságai";

                RibbonPanel contextualPanel = new RibbonPanel();
                SetCustomBackgroundColor(contextualPanel, uglygreen);
                contextualPanel.Source = hfPanels;
                contextualPanel.AnimationMode = Autodesk.Internal.Windows.RibbonPanelAnimationMode.ClearPanel;
                hftab.Panels.Add(contextualPanel);

                // The reference is kept for ClearContextualPanels, like in the other Add methods.
                contextualCrossWalkPanel = contextualPanel;

                RibbonToolTip tooltip2 = new RibbonToolTip();
                tooltip2.Title = "Tulajdonságok";
                tooltip2.Content = "AlviFen gyalogátkelőhely tulajdonságainak megnyitása";

                RibbonButton button2 = new RibbonButton();
                button2.Text = "Tulajdonságok";
                button2.ToolTip = tooltip2;
                button2.ShowText = true;
                // This first item sets both a large and a small image. The two items after it set
                // no image, so in the drop-down they show only their text.
                button2.LargeImage = LoadImage("hf_crosswalk_settings_32x32_png");
                button2.Image = LoadImage("hf_cw_png");
                button2.ShowImage = true;
                button2.CommandParameter = "HFT ";
                button2.CommandHandler = new AdskCommandHandler();

                RibbonToolTip tooltip5 = new RibbonToolTip();
                tooltip5.Title = "Szerkesztés";
                tooltip5.Content = "Gyalogátkelőhely pontjainak szerkesztése";

                RibbonButton button5 = new RibbonButton();
                button5.Text = "Szerkesztés";
                button5.ToolTip = tooltip5;
                button5.ShowText = true;
                button5.CommandParameter = "HFTS ";
                button5.CommandHandler = new AdskCommandHandler();

                RibbonToolTip tooltip6 = new RibbonToolTip();
                tooltip6.Title = "Frissítés";
                tooltip6.Content = "Régi AlviFen gyalogátkelőhelyek frissítése";

                RibbonButton button6 = new RibbonButton();
                button6.Text = "Frissítés";
                button6.ShowText = true;
                button6.ToolTip = tooltip6;
                button6.CommandParameter = "HFTF ";
                button6.CommandHandler = new AdskCommandHandler();

                //more button
                RibbonSplitButton hfCrosswalk = new RibbonSplitButton();
                RibbonToolTip tooltip = new RibbonToolTip();
                tooltip.Title = "Tulajdonságok";
                tooltip.Content = "AlviFen gyalogátkelőhely tulajdonságainak megnyitása";
                hfCrosswalk.Text = "AlviFen gyalogátkelőhely\ntulajdonságai";
                hfCrosswalk.ToolTip = tooltip;
                hfCrosswalk.ShowText = true;
                hfCrosswalk.ShowImage = true;
                hfCrosswalk.Size = RibbonItemSize.Large;
                hfCrosswalk.LargeImage = LoadImage("hf_crosswalk_settings_32x32_png");
                hfCrosswalk.Image = LoadImage("hf_cw_png");
                hfCrosswalk.Orientation = System.Windows.Controls.Orientation.Vertical;
                hfCrosswalk.IsSplit = true;
                hfCrosswalk.IsSynchronizedWithCurrentItem = true;
                hfCrosswalk.Items.Add(button2);
                hfCrosswalk.Items.Add(button5);
                hfCrosswalk.Items.Add(button6);

                // Only the split button goes into the panel source; the three buttons reach the
                // panel through its Items.
                hfPanels.Items.Add(hfCrosswalk);

                activeTab = ribCntrl.ActiveTab;
                hftab.IsActive = true;
            }
        }

        //Burkolati jel kijelölés
        private void AddBlockSettingsButton()
        {
            // Same pattern for the selected block entity: a titled panel with one large HFT
            // button, stored in contextualBlockPanel.
            Autodesk.Windows.RibbonControl ribCntrl = Autodesk.Windows.ComponentManager.Ribbon;

            Autodesk.Windows.RibbonTab hftab = ribCntrl.Tabs[ribbonIdx];
            bool isButtonAdded = false;

            foreach (Autodesk.Windows.RibbonPanel ribi in hftab.Panels)
            {
                // This must match the title assigned to the panel source below.
                if (ribi.Source.Title.Equals("Burkolati jel tulajdonságai"))
                {
                    isButtonAdded = true;
                }
            }

            if (!isButtonAdded)
            {
                RibbonPanelSource hfPanels = new RibbonPanelSource();
                hfPanels.Title = "Burkolati jel tulajdonságai";

                RibbonPanel contextualPanel = new RibbonPanel();
                SetCustomBackgroundColor(contextualPanel, uglygreen);
                contextualPanel.Source = hfPanels;
                contextualPanel.AnimationMode = Autodesk.Internal.Windows.RibbonPanelAnimationMode.ClearPanel;
                hftab.Panels.Add(contextualPanel);

                // Stored so that the next selection change can remove this panel again.
                contextualBlockPanel = contextualPanel;

                //burkolati jel tulajdonságai gomb
                RibbonButton button = new RibbonButton();
                RibbonToolTip tooltip = new RibbonToolTip();
                tooltip.Title = "Tulajdonságok";
                tooltip.Content = "AlviFen burkolati jel tulajdonságainak megnyitása";
                button.Text = "AlviFen burkolati jel\ntulajdonságai";
                button.CommandParameter = "HFT ";
                button.ToolTip = tooltip;
                button.ShowText = true;
                button.ShowImage = true;
                button.Size = RibbonItemSize.Large;
                button.LargeImage = LoadImage("hf_block_settings_32x32_png");
                button.Orientation = System.Windows.Controls.Orientation.Vertical;

                button.CommandHandler = new AdskCommandHandler();
                hfPanels.Items.Add(button);

                activeTab = ribCntrl.ActiveTab;
                hftab.IsActive = true;
            }
        }

        //Ribbon létrehozása
        private void CreateRibbon()
        {
            // Every call adds a new tab with Id AlviFen_2014 and fills it through AddContent. No
            // existing tab is looked up or reused.
            Autodesk.Windows.RibbonControl ribCntrl = Autodesk.Windows.ComponentManager.Ribbon;

            Autodesk.Windows.RibbonTab hftab = new RibbonTab();
            hftab.Title = "AlviFen";
            hftab.Id = "AlviFen_2014";
            ribCntrl.Tabs.Add(hftab);

            AddContent(hftab);
            // Tabs.Add appends the tab at the end, so IndexOf gives its final position. For
            // example, on a ribbon that already had 8 tabs, ribbonIdx becomes 8.
            ribbonIdx = ribCntrl.Tabs.IndexOf(hftab);
        }
      
        //Ribbon feltöltése
        private void AddContent(RibbonTab ribTab)
        {
            // Builds the four fixed panels in tab order: new elements, state change, export/import
            // and settings. Most of them pair one large vertical button with a row panel of
            // smaller horizontal buttons.
            RibbonPanelSource newElementsSource = new RibbonPanelSource();
            newElementsSource.Title = "Új elemek felvitele";
            RibbonPanel newElementsPanel = new RibbonPanel();
            newElementsPanel.Source = newElementsSource;
            
            ribTab.Panels.Add(newElementsPanel);

            //Jelzőoszlop gomb létrehozása
            RibbonButton HFoszlop = new RibbonButton();
            RibbonToolTip tooltip1 = new RibbonToolTip();
            // Each fixed button names its command in the tooltip's Command property. Its
            // CommandParameter holds the same name followed by a space, and every parameter in
            // this class ends that way.
            tooltip1.Command = "HFO";
            tooltip1.Title = "Forgalomtechnikai jelzőoszlop";
            tooltip1.Content = "Forgalomtechnikai jelzőoszlop elhelyezése, törésének beállítása; táblakiválasztás";
            HFoszlop.Text = "Forgalomtechnikai\njelzőoszlop";
            HFoszlop.CommandParameter = "HFO ";
            HFoszlop.ToolTip = tooltip1;
            HFoszlop.ShowText = true;
            HFoszlop.ShowImage = true;
            HFoszlop.Size = RibbonItemSize.Large;
            HFoszlop.LargeImage = LoadImage("hf_post_alone_32x32_png");
            HFoszlop.Orientation = System.Windows.Controls.Orientation.Vertical;
            HFoszlop.CommandHandler = new AdskCommandHandler();

            newElementsSource.Items.Add(HFoszlop);

            // The row panel follows the large post button. The RibbonRowBreak items put the next
            // three standard buttons in stacked rows beside it, and no break follows the last one.
            RibbonRowPanel rowPanel1 = new RibbonRowPanel();
            newElementsSource.Items.Add(rowPanel1);

            //Portál gomb létrehozása
            RibbonButton HFportal = new RibbonButton();
            RibbonToolTip tooltip2 = new RibbonToolTip();
            tooltip2.Command = "HFK";
            tooltip2.Title = "Portál / konzol";
            tooltip2.Content = "Két oszlop elhelyezése, útirányvektor megadása; táblák és szerelvények ráhelyezése";     
            HFportal.ToolTip = tooltip2;
            HFportal.Text = "Portál / konzol";
            HFportal.CommandParameter = "HFK ";
            HFportal.ShowText = true;
            HFportal.ShowImage = true;
            HFportal.Size = RibbonItemSize.Standard;
            HFportal.Image = LoadImage("hf_pair_png");
            HFportal.Orientation = System.Windows.Controls.Orientation.Horizontal;
            HFportal.CommandHandler = new AdskCommandHandler();

            rowPanel1.Items.Add(HFportal);
            // Each break ends a row, so the next button starts a new row inside the same row
            // panel.
            rowPanel1.Items.Add(new RibbonRowBreak());

            //Burkolati jel gomb létrehozása
            RibbonButton HFbjel = new RibbonButton();
            RibbonToolTip tooltip3 = new RibbonToolTip();
            tooltip3.Command = "HFBLOKK";
            tooltip3.Title = "Burkolati jel";
            tooltip3.Content = "Burkolati jel kiválasztása, helyének és elforgatásának beállítása";            
            HFbjel.ToolTip = tooltip3;
            HFbjel.Text = "Burkolati jel";
            HFbjel.CommandParameter = "HFBLOKK ";
            HFbjel.ShowText = true;
            HFbjel.ShowImage = true;
            HFbjel.Size = RibbonItemSize.Standard;
            HFbjel.Image = LoadImage("hf_block_png");
            HFbjel.Orientation = System.Windows.Controls.Orientation.Horizontal;
            HFbjel.CommandHandler = new AdskCommandHandler();

            rowPanel1.Items.Add(HFbjel);
            rowPanel1.Items.Add(new RibbonRowBreak());

            //zebra átkelés gomb létrehozása
            RibbonButton HFzebra = new RibbonButton();
            RibbonToolTip tooltip4 = new RibbonToolTip();
            tooltip4.Command = "HFZ";
            tooltip4.Title = "Gyalogátkelőhely";
            tooltip4.Content = "Gyalogátkelőhely szerkesztése, paramétereinek beállítása";
            HFzebra.ToolTip = tooltip4;
            HFzebra.Text = "Gyalogátkelőhely";
            HFzebra.CommandParameter = "HFZ ";
            HFzebra.ShowText = true;
            HFzebra.ShowImage = true;
            HFzebra.Size = RibbonItemSize.Standard;
            HFzebra.Image = LoadImage("hf_cw_png");
            HFzebra.Orientation = System.Windows.Controls.Orientation.Horizontal;
            HFzebra.CommandHandler = new AdskCommandHandler();

            rowPanel1.Items.Add(HFzebra);

            // The state panel holds a single large button for the HFST command.
            RibbonPanelSource stateSource = new RibbonPanelSource();
            stateSource.Title = "Állapotváltás";
            RibbonPanel statePanel = new RibbonPanel();
            statePanel.Source = stateSource;

            ribTab.Panels.Add(statePanel);

            RibbonButton HFstate = new RibbonButton();
            RibbonToolTip tooltip18 = new RibbonToolTip();
            tooltip18.Command = "HFST";
            tooltip18.Title = "Állapotváltás";
            tooltip18.Content = "Táblák, oszlopok, burkolati jelek állapotának módosítása";
            HFstate.Text = "Állapotváltás";
            HFstate.CommandParameter = "HFST ";
            HFstate.ToolTip = tooltip18;
            HFstate.ShowText = true;
            HFstate.ShowImage = true;
            HFstate.Size = RibbonItemSize.Large;
            HFstate.LargeImage = LoadImage("hf_states_32x32_png");
            HFstate.Orientation = System.Windows.Controls.Orientation.Vertical;
            HFstate.CommandHandler = new AdskCommandHandler();

            stateSource.Items.Add(HFstate);
        
            //ExcelExport gomb létrehozása
            RibbonPanelSource exportImportSource = new RibbonPanelSource();
            exportImportSource.Title = "Export / Import";
            RibbonPanel exportImportPanel = new RibbonPanel();
            exportImportPanel.Source = exportImportSource;

            ribTab.Panels.Add(exportImportPanel);

            RibbonRowPanel rowPanel2 = new RibbonRowPanel();
            exportImportSource.Items.Add(rowPanel2);

            RibbonButton HFexp = new RibbonButton();
            RibbonToolTip tooltip7 = new RibbonToolTip();
            tooltip7.Command = "HFEXP";
            tooltip7.Title = "Excel, Access export";
            tooltip7.Content = "Rajzon található AlviFen elemek adatainak exportálása Microsoft adatbázis formátumokba";
            HFexp.ToolTip = tooltip7;
            HFexp.Text = "Export";
            HFexp.CommandParameter = "HFEXP ";                   
            HFexp.ShowText = true;
            HFexp.ShowImage = true;
            HFexp.Size = RibbonItemSize.Standard;
            HFexp.Image = LoadImage("hf_exp_png");
            HFexp.Orientation = System.Windows.Controls.Orientation.Horizontal;
            HFexp.CommandHandler = new AdskCommandHandler();

            rowPanel2.Items.Add(HFexp);
            rowPanel2.Items.Add(new RibbonRowBreak());

            //AccessImport gomb létrehozása
            RibbonButton HFimp = new RibbonButton();
            RibbonToolTip tooltip8 = new RibbonToolTip();
            tooltip8.Command = "HFIMP";
            tooltip8.Title = "Access import";
            tooltip8.Content = "AlviFen elemek újjáépítése Microsoft Access adatbázis alapján";
            HFimp.ToolTip = tooltip8;
            HFimp.Text = "Import";
            HFimp.CommandParameter = "HFIMP ";
            HFimp.ShowText = true;
            HFimp.ShowImage = true;
            HFimp.Size = RibbonItemSize.Standard;
            HFimp.Image = LoadImage("hf_imp_png");
            HFimp.Orientation = System.Windows.Controls.Orientation.Horizontal;
            HFimp.CommandHandler = new AdskCommandHandler();

            rowPanel2.Items.Add(HFimp);
            rowPanel2.Items.Add(new RibbonRowBreak());

            //Mennyiségi kiírás gomb létrehozása
            RibbonButton HFq = new RibbonButton();
            RibbonToolTip tooltip9 = new RibbonToolTip();
            tooltip9.Command = "HFQ";
            tooltip9.Title = "Mennyiségi kiírás";
            tooltip9.Content = "Rajzon található AlviFen elemekről mennyiségi kiírás készítése egy HTML oldalba";
            HFq.ToolTip = tooltip9;
            HFq.Text = "Mennyiségi kiírás";
            HFq.CommandParameter = "HFQ ";
            HFq.ShowText = true;
            HFq.ShowImage = true;
            HFq.Size = RibbonItemSize.Standard;
            HFq.Image = LoadImage("hf_qex_png");
            HFq.Orientation = System.Windows.Controls.Orientation.Horizontal;
            HFq.CommandHandler = new AdskCommandHandler();

            rowPanel2.Items.Add(HFq);

            //Beállítások panel létrehozása
            RibbonPanelSource settingsSource = new RibbonPanelSource();
            settingsSource.Title = "Beállítások";
            RibbonPanel settingsPanel = new RibbonPanel();
            settingsPanel.Source = settingsSource;

            ribTab.Panels.Add(settingsPanel);

            //Beállítások gomb létrehozása
            RibbonButton HFsetup = new RibbonButton();
            RibbonToolTip tooltip16 = new RibbonToolTip();
            tooltip16.Command = "HFB";
            tooltip16.Title = "Beállítások";
            tooltip16.Content = "AlviFen elemek beállításainak megadása";
            HFsetup.Text = "Beállítások";
            HFsetup.CommandParameter = "HFB ";
            HFsetup.ToolTip = tooltip16;
            HFsetup.ShowText = true;
            HFsetup.ShowImage = true;
            HFsetup.Size = RibbonItemSize.Large;
            HFsetup.LargeImage = LoadImage("hf_setup_32x32_png");
            HFsetup.Orientation = System.Windows.Controls.Orientation.Vertical;
            HFsetup.CommandHandler = new AdskCommandHandler();

            settingsSource.Items.Add(HFsetup);

            RibbonRowPanel rowPanel3 = new RibbonRowPanel();
            settingsSource.Items.Add(rowPanel3);

            //Táblasorrend ellenőrzés gomb létrehozása
            RibbonButton HFellenorzes = new RibbonButton();
            RibbonToolTip tooltip19 = new RibbonToolTip();
            tooltip19.Command = "HFELL";
            tooltip19.Title = "Táblasorrend ellenőrzése";
            tooltip19.Content = "Szabványos táblasorrend ellenőrzése a rajzon található AlviFen elemeken";
            HFellenorzes.ToolTip = tooltip19;
            HFellenorzes.Text = "Táblasorrend";
            HFellenorzes.CommandParameter = "HFELL ";
            HFellenorzes.ShowText = true;
            HFellenorzes.ShowImage = true;
            HFellenorzes.Size = RibbonItemSize.Standard;
            HFellenorzes.Image = LoadImage("hf_ell_png");
            HFellenorzes.Orientation = System.Windows.Controls.Orientation.Horizontal;
            HFellenorzes.CommandHandler = new AdskCommandHandler();

            rowPanel3.Items.Add(HFellenorzes);
            rowPanel3.Items.Add(new RibbonRowBreak());

            //Súgó gomb létrehozása
            RibbonButton HFs = new RibbonButton();
            RibbonToolTip tooltip26 = new RibbonToolTip();
            tooltip26.Command = "HFS";
            tooltip26.Title = "Súgó";
            tooltip26.Content = "Súgó megjelenítése";
            HFs.ToolTip = tooltip26;
            HFs.Text = "Súgó";
            HFs.CommandParameter = "HFS ";
            HFs.ShowText = true;
            HFs.ShowImage = true;
            HFs.Size = RibbonItemSize.Standard;
            HFs.Image = LoadImage("hf_help_png");
            HFs.Orientation = System.Windows.Controls.Orientation.Horizontal;
            HFs.CommandHandler = new AdskCommandHandler();

            rowPanel3.Items.Add(HFs);
            rowPanel3.Items.Add(new RibbonRowBreak());


            //AlviFen névjegy gomb létrehozása
            RibbonButton HFabout = new RibbonButton();
            RibbonToolTip tooltip25 = new RibbonToolTip();
            tooltip25.Command = "HFN";
            tooltip25.Title = "Névjegy";
            tooltip25.Content = "AlviFen névjegyének megjelenítése";
            HFabout.ToolTip = tooltip25;
            HFabout.Text = "Névjegy";
            HFabout.CommandParameter = "HFN ";
            HFabout.ShowText = true;
            HFabout.ShowImage = true;
            HFabout.Size = RibbonItemSize.Standard;
            HFabout.Image = LoadImage("hf_about_png");
            HFabout.Orientation = System.Windows.Controls.Orientation.Horizontal;
            HFabout.CommandHandler = new AdskCommandHandler();

            rowPanel3.Items.Add(HFabout);
        }

        //Ikon beimportálása
        private ImageSource LoadImage(string imageName)
        {
            // The switch maps a key to an embedded bitmap. Most keys equal the resource name, but
            // hf_states_32x32_png maps to a resource without the _png suffix. An unknown key, such
            // as a mistyped name, falls through to the default image instead of failing.
            Bitmap bitmap;

            switch (imageName)
            {
                case "hf_post_alone_32x32_png":
                    bitmap = Bitmaps.hf_post_alone_32x32_png;
                    break;
                case "hf_block_png":
                    bitmap = Bitmaps.hf_block_png;
                    break;
                case "hf_pair_png":
                    bitmap = Bitmaps.hf_pair_png;
                    break;
                case "hf_cw_png":
                    bitmap = Bitmaps.hf_cw_png;
                    break;
                case "hf_ell_png":
                    bitmap = Bitmaps.hf_ell_png;
                    break;
                case "hf_exp_png":
                    bitmap = Bitmaps.hf_exp_png;
                    break;
                case "hf_imp_png":
                    bitmap = Bitmaps.hf_imp_png;
                    break;
                case "hf_setup_32x32_png":
                    bitmap = Bitmaps.hf_setup_32x32_png;
                    break;
                case "hf_help_png":
                    bitmap = Bitmaps.hf_help_png;
                    break;
                case "hf_about_png":
                    bitmap = Bitmaps.hf_about_png;
                    break;
                case "hf_post_settings_32x32_png":
                    bitmap = Bitmaps.hf_post_settings_32x32_png;
                    break;
                case "hf_block_settings_32x32_png":
                    bitmap = Bitmaps.hf_block_settings_32x32_png;
                    break;
                case "hf_pair_settings_32x32_png":
                    bitmap = Bitmaps.hf_pair_settings_32x32_png;
                    break;
                case "hf_crosswalk_settings_32x32_png":
                    bitmap = Bitmaps.hf_crosswalk_settings_32x32_png;
                    break;
                case "hf_states_32x32_png":
                    bitmap = Bitmaps.hf_states_32x32;
                    break;
                case "hf_qex_png":
                    bitmap = Bitmaps.hf_qex_png;
                    break;
                case "hf_sdf_png":
                    bitmap = Bitmaps.hf_sdf_png;
                    break;
                default:
                    bitmap = Bitmaps.hf_post_32x32_png;
                    break;
            }

            // A System.Drawing bitmap cannot be used directly as a WPF ImageSource, so it is
            // re-encoded as PNG into memory. The bitmap is disposed once its PNG bytes are in the
            // stream.
            System.IO.MemoryStream memStream = new System.IO.MemoryStream();
            bitmap.Save(memStream, System.Drawing.Imaging.ImageFormat.Png);
            bitmap.Dispose();

            System.Windows.Media.Imaging.BitmapImage bi = new System.Windows.Media.Imaging.BitmapImage();

            // StreamSource has to be set between BeginInit and EndInit, and EndInit builds the
            // image from it. The memory stream is not closed in this method.
            bi.BeginInit();
            bi.StreamSource = memStream;
            bi.EndInit();

            return bi;
        }
    }
}
