/*
 * Builds an in-memory XPS document of up to three report pages and shows it in the window's
 * document viewer. The constructor opens a package over a MemoryStream and registers it under a
 * pack URI. It then splits the active mode's curve points and the controller's snapshots each into
 * three page lists. BuildDocument renders one set of lists through ReportPrinter, writing every
 * page visual in one batch: state pages when the current mode is HSTblg, snapshot pages otherwise.
 * OnClosed unregisters the package and closes the document, package and stream.
 */
using System;
namespace NorriVio.DiagramHS.v2_4 {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Forms;
    using System.Windows.Xps;
    using System.Windows.Xps.Packaging;
    using System.Windows.Xps.Serialization;
    using System.IO;
    using System.Windows.Documents;
    using System.IO.Packaging;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// WinXps
    /// </summary>
    public sealed partial class WinXps : System.Windows.Window {
        
        /// <summary>
        /// Backing store for the whole package; it stays open until OnClosed, because the viewer's
        /// document is read from it.
        /// </summary>
        private MemoryStream packageStream;

        private Package package;
        /// <summary>
        /// Kept so that OnClosed removes the same PackageStore registration that the constructor
        /// added.
        /// </summary>
        private string packageUri;
        private XpsDocument xpsDocument;

        private ReportPrinter printer;

        /// <summary>
        /// Page buckets: page 1 takes items 0–7, page 2 takes items 8–53, and page 3 takes the
        /// rest.
        /// </summary>
        private List<DiagramSnapshot> snapshotsPage1 = new List<DiagramSnapshot>();
        private List<DiagramSnapshot> snapshotsPage2 = new List<DiagramSnapshot>();
        private List<DiagramSnapshot> snapshotsPage3 = new List<DiagramSnapshot>();

        private List<SteamState> statesPage1 = new List<SteamState>();
        private List<SteamState> statesPage2 = new List<SteamState>();
        private List<SteamState> statesPage3 = new List<SteamState>();


        public WinXps(WinMain mainWindow) {
            this.InitializeComponent();

            this.packageStream = new MemoryStream();
            this.package = Package.Open(this.packageStream, FileMode.Create, FileAccess.ReadWrite);
            // PackageStore takes absolute URIs only, so the package's name goes under the pack
            // scheme.
            this.packageUri = PackUriHelper.UriSchemePack + Uri.SchemeDelimiter + StringTable.Get(369353883);
            PackageStore.AddPackage(new Uri(this.packageUri), this.package);
            // Given the same URI that was registered above, so the document's parts resolve
            // through that package.
            this.xpsDocument = new XpsDocument(this.package, System.IO.Packaging.CompressionOption.SuperFast, this.packageUri);

            this.printer = new ReportPrinter(mainWindow.Controller);

            // The state pages are filled from the active mode's line points, not from anything
            // passed in by the caller.
            DiagramRenderer cycle = AppContext.activeMode.State;
            
            // CurvePoints may be null; then all three state lists stay empty, and in HSTblg mode
            // page one renders from an empty array.
            SteamState[] states = cycle.CurvePoints;
            if (states != null) {
                this.SplitStates(states);
            }
            
            List<DiagramSnapshot> snapshots = mainWindow.Controller.GetAllItems();
            this.SplitSnapshots(snapshots);
            this.BuildDocument(mainWindow);
        }

        /// <summary>
        /// Appends to the page lists without clearing them, so it is meant to run once. Example: 60
        /// states give page 1 indices 0–7 (8 items), page 2 indices 8–53 (46 items) and page 3
        /// indices 54–59 (6 items); 5 states all go to page 1.
        /// </summary>
        private void SplitStates(SteamState[] states) {
            Int32 count = states.Length;
            if (count < 8) {
                for (Int32 i = 0; i < count; i++) {
                    this.statesPage1.Add(states[i]);
                }

                return;
            }
            if (count < 54) {
                for (Int32 i = 0; i < count; i++) {
                    if (i < 8) {
                        this.statesPage1.Add(states[i]);
                    }
                    else {
                        this.statesPage2.Add(states[i]);
                    }
                }

                return;
            }
            for (Int32 i = 0; i < count; i++) {
                if (i < 8) {
                    this.statesPage1.Add(states[i]);
                }
                else {
                    if (i < 54) {
                        this.statesPage2.Add(states[i]);
                    }
                    else {
                        this.statesPage3.Add(states[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same 8 and 54 thresholds as SplitStates. The list must be non-null, since Count
        /// is read directly.
        /// </summary>
        private void SplitSnapshots(List<DiagramSnapshot> snapshots) {
            if (snapshots.Count < 8) {
                for (Int32 i = 0; i < snapshots.Count; i++) {
                    this.snapshotsPage1.Add(snapshots[i]);
                }

                return;
            }
            if (snapshots.Count < 54) {
                for (Int32 i = 0; i < snapshots.Count; i++) {
                    if (i < 8) {
                        this.snapshotsPage1.Add(snapshots[i]);
                    }
                    else {
                        this.snapshotsPage2.Add(snapshots[i]);
                    }
                }

                return;
            }
            for (Int32 i = 0; i < snapshots.Count; i++) {
                if (i < 8) {
                    this.snapshotsPage1.Add(snapshots[i]);
                }
                else {
                    if (i < 54) {
                        this.snapshotsPage2.Add(snapshots[i]);
                    }
                    else {
                        this.snapshotsPage3.Add(snapshots[i]);
                    }
                }
            }
        }

        private void BuildDocument(WinMain mainWindow) {
            XpsDocumentWriter writer = XpsDocument.CreateXpsDocumentWriter(this.xpsDocument);
            // The cast relies on the collator being VisualsToXpsDocument, the type that provides
            // BeginBatchWrite and EndBatchWrite.
            VisualsToXpsDocument collator = (VisualsToXpsDocument)writer.CreateVisualsCollator();
            collator.BeginBatchWrite();
            // The isoline layer the chart draws is made opaque while the pages render, and
            // translucent again after the viewer has its document.
            AppContext.Diagram.GridLayer.SetOpaque();

            if (mainWindow.Controller.GetCurrentMode() == PanelKind.HSTblg) {
                // Reverse works in place and only within each page. With 60 states, page 1 lists
                // indices 7 down to 0, and page 2 lists indices 53 down to 8.
                this.statesPage1.Reverse();
                this.printer.RenderPageOne(this.statesPage1.ToArray());
                // Each Write must follow its Render call, because the Render call fills the visual
                // being written.
                collator.Write(this.printer.page1Visual);

                // Later pages are written only when their lists have items, so short inputs give a
                // one-page document.
                if (this.statesPage2.Count > 0) {
                    this.statesPage2.Reverse();
                    this.printer.RenderPageTwo(this.statesPage2.ToArray());
                    collator.Write(this.printer.page2Visual);
                }
                if (this.statesPage3.Count > 0) {
                    this.statesPage3.Reverse();
                    this.printer.RenderPageThree(this.statesPage3.ToArray());
                    collator.Write(this.printer.page3Visual);
                }
            }
            else {
                // Snapshot pages are passed as lists in their original order, without reversing.
                this.printer.RenderListPageOne(this.snapshotsPage1);
                collator.Write(this.printer.page1Visual);

                if (this.snapshotsPage2.Count > 0) {
                    this.printer.RenderListPageTwo(this.snapshotsPage2);
                    collator.Write(this.printer.page2Visual);
                }
                if (this.snapshotsPage3.Count > 0) {
                    this.printer.RenderListPageThree(this.snapshotsPage3);
                    collator.Write(this.printer.page3Visual);
                }
            }

            // Ending the batch completes the sequence before it is handed to the viewer below.
            collator.EndBatchWrite();
            this.documentViewer.Document = this.xpsDocument.GetFixedDocumentSequence();
            AppContext.Diagram.GridLayer.SetTranslucent();
        }

        /// <summary>
        /// Unregisters first so the pack URI no longer resolves to a closing package. It then
        /// closes the document, package and stream, each in turn wrapping the next.
        /// </summary>
        private void OnClosed(object sender, EventArgs e) {
            PackageStore.RemovePackage(new Uri(this.packageUri));
            this.xpsDocument.Close();
            this.package.Close();
            this.packageStream.Close();
            this.packageStream.Dispose();
            this.documentViewer.Document = null;
        }
        
    }
}
