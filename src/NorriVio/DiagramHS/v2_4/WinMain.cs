/*
 * Main window of a WPF diagram viewer that turns menu, button, mouse and keyboard input into calls
 * on an AppContext controller, then mostly asks the companion WinInfo window to refresh from the
 * controller's state. Most options appear twice, once as a menu item and once as a control on the
 * canvas. Each handler copies its own checked state onto its twin before calling the controller,
 * so both stay in step whichever one the user touches. Mouse input on MainViewbox either pans the
 * scroll viewer, drags the object under the pointer, or drives hover and tooltip feedback, while
 * held buttons attach per-frame handlers to CompositionTarget.Rendering until release. The
 * firstStart flag holds back some handlers until the first ScrollChanged event has reset the view.
 */
using System;
namespace NorriVio.DiagramHS.v2_4 {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Resources;

    /// <summary>
    /// MainWindow
    /// </summary>
    public sealed partial class WinMain : Window
        {
        /// <summary>
        /// Companion window given in the constructor; it receives the controller as Host and is
        /// refreshed, shown, hidden, moved and sent key presses from the handlers below.
        /// </summary>
        private WinInfo winInfo;
        /// <summary>
        /// Cursor built from an application resource stream in the constructor and shown on
        /// MainViewbox while the view is being panned.
        /// </summary>
        private Cursor cur1;
        /// <summary>
        /// Static, so each WinMain constructed overwrites it with its own Resources dictionary and
        /// the most recent window's dictionary is the one seen.
        /// </summary>
        internal static ResourceDictionary SharedResources;
        /// <summary>
        /// Created in the constructor with this window and also stored in winInfo.Host, so both
        /// windows drive the same controller.
        /// </summary>
        internal AppContext Controller;
        /// <summary>
        /// Static brush taken from resources in InitializeRulers and frozen there; a frozen brush
        /// is read-only and may be shared across threads.
        /// </summary>
        internal static Brush CanvasBrush;
        // Признак перемещения точки отображения
        private bool isMoving;
        // Признак перемещения выделенного объекта
        private bool isMovingElement;
        /// <summary>
        /// Point of the last left press in RootPanel coordinates; panning measures every move
        /// against it.
        /// </summary>
        private Point lastCenterPositionOnTarget;
        /// <summary>
        /// Horizontal scroll offset saved at the left press; panning adds the mouse delta to this
        /// saved value, not to the current offset, so moves do not add up twice.
        /// </summary>
        private double up;
        /// <summary>
        /// Vertical counterpart of up, saved at the same moment.
        /// </summary>
        private double vp;
        /// <summary>
        /// Set on each plain hover move from Controller.TryHoverAt; the next left press reads it to
        /// choose between dragging the object and panning the view.
        /// </summary>
        private bool isMovingMode;
        /// <summary>
        /// Pointer position in MainScroll coordinates, stored on each wheel turn before ZoomIn or
        /// ZoomOut is called.
        /// </summary>
        internal Point wheelPoint;
        /// <summary>
        /// Pointer position in ChartBorder coordinates, held to the border's bounds, stored on each
        /// wheel turn before the zoom call.
        /// </summary>
        internal Point clampedMousePoint;
        /// <summary>
        /// Stays true until the first ScrollChanged event; while true the P radio handlers and the
        /// slider handler skip their controller calls.
        /// </summary>
        private bool firstStart = true;
        /// <summary>
        /// The five panels are created here, then sized, clipped and placed into XAML containers by
        /// InitializeRulers.
        /// </summary>
        internal VisualHostPanel TopBar = new VisualHostPanel();
        internal VisualHostPanel TopRuler = new VisualHostPanel();
        internal VisualHostPanel SideBar = new VisualHostPanel();
        internal VisualHostPanel SideRuler = new VisualHostPanel();
        internal VisualHostPanel ChartSurface = new VisualHostPanel();
        /// <summary>
        /// Each icon field starts as an empty Viewbox and the constructor replaces it with a
        /// resource; the availability methods and SetPrintEnabled swap these into button Content.
        /// </summary>
        internal Viewbox OnIconBox = new Viewbox();
        internal Viewbox OffIconBox = new Viewbox();
        internal Viewbox ConnectIconBox = new Viewbox();
        internal Viewbox DisconnectIconBox = new Viewbox();
        internal Viewbox PauseIconBox = new Viewbox();
        internal Viewbox PlayIconBox = new Viewbox();
        internal Viewbox ShowIconBox = new Viewbox();
        internal Viewbox HideIconBox = new Viewbox();
        internal Viewbox SaveIconBox = new Viewbox();
        internal Viewbox ResetIconBox = new Viewbox();
        internal Viewbox CopyIconBox = new Viewbox();
        internal Viewbox LoadIconBox = new Viewbox();
        internal Viewbox StopIconBox = new Viewbox();
        internal Viewbox PrintIconBox = new Viewbox();

        /// <summary>
        /// Order matters: named XAML elements exist only after InitializeComponent, the ruler
        /// panels must be placed before the controller is built, and the icon lookups need the
        /// window's resources loaded.
        /// </summary>
        internal WinMain(WinInfo info)
            {
            winInfo = info;
            // Published before InitializeComponent, so anything reading SharedResources during
            // component loading sees this window's dictionary object.
            SharedResources = this.Resources;
            InitializeComponent();
            // Runs after InitializeComponent because it assigns to RulerCanvasTop, MainViewbox and
            // other named elements that are null before it.
            InitializeRulers();
            StreamResourceInfo p = Application.GetResourceStream(new Uri(StringTable.bxn(369354431), UriKind.Relative));
            cur1 = new Cursor(p.Stream);
            // Built after the rulers and panels are in place, then handed to the info window as
            // its host.
            Controller = new AppContext(this);
            info.Host = Controller;
            // FindResource throws if the key is missing, and the cast throws if the resource is
            // not a Viewbox, so a missing icon stops construction.
            OffIconBox = (Viewbox)this.FindResource(StringTable.bxn(369354395));
            OnIconBox = (Viewbox)this.FindResource(StringTable.bxn(369354098));
            DisconnectIconBox = (Viewbox)this.FindResource(StringTable.bxn(369354080));
            ConnectIconBox = (Viewbox)this.FindResource(StringTable.bxn(369354078));
            PlayIconBox = (Viewbox)this.FindResource(StringTable.bxn(369354035));
            PauseIconBox = (Viewbox)this.FindResource(StringTable.bxn(369354027));
            HideIconBox = (Viewbox)this.FindResource(StringTable.bxn(369354014));
            ShowIconBox = (Viewbox)this.FindResource(StringTable.bxn(369354230));
            ResetIconBox = (Viewbox)this.FindResource(StringTable.bxn(369354213));
            SaveIconBox = (Viewbox)this.FindResource(StringTable.bxn(369354204));
            LoadIconBox = (Viewbox)this.FindResource(StringTable.bxn(369354162));
            CopyIconBox = (Viewbox)this.FindResource(StringTable.bxn(369354154));
            PrintIconBox = (Viewbox)this.FindResource(StringTable.bxn(369354137));
            StopIconBox = (Viewbox)this.FindResource(StringTable.bxn(369353841));
            }

        private void InitializeRulers()
            {
            // Fixed sizes: the top strip is 1320 by 24 and the side strip 46 by 880, so the top
            // ruler's width matches the 1320-wide chart and the side ruler's height matches the
            // 880-high chart, keeping ruler marks aligned with the chart when scrolled.
            TopBar.Width = 1320;
            TopBar.Height = 24;
            // Clipping keeps anything drawn past the strip's bounds from spilling over
            // neighbouring controls.
            TopBar.ClipToBounds = true;
            RulerCanvasTop.Width = 1320;
            RulerCanvasTop.Height = 24;
            RulerCanvasTop.Children.Add(TopBar);
            TopRuler.Width = 1320;
            TopRuler.Height = 24;
            TopRuler.ClipToBounds = true;
            // The resource indexer returns null for an absent key, so a missing brush surfaces
            // here as an exception from Freeze.
            Brush topBrush = (Brush)this.Resources[StringTable.bxn(369353828)];
            // Freezing makes the shared resource brush read-only for every element that uses it,
            // not just this ruler.
            topBrush.Freeze();
            TopRuler.Background = topBrush;
            RulerTopBox.Width = 1320;
            RulerTopBox.Height = 24;
            RulerTopBox.Child = TopRuler;
            SideBar.Width = 46;
            SideBar.Height = 880;
            SideBar.ClipToBounds = true;
            RulerCanvasSide.Width = 46;
            RulerCanvasSide.Height = 880;
            RulerCanvasSide.Children.Add(SideBar);
            SideRuler.Width = 46;
            SideRuler.Height = 880;
            SideRuler.ClipToBounds = true;
            Brush sideBrush = (Brush)this.Resources[StringTable.bxn(369353822)];
            sideBrush.Freeze();
            SideRuler.Background = sideBrush;
            RulerSideBox.Width = 46;
            RulerSideBox.Height = 880;
            RulerSideBox.Child = SideRuler;
            ChartSurface.Width = 1320;
            ChartSurface.Height = 880;
            ChartSurface.ClipToBounds = true;
            // This brush is also kept in the static CanvasBrush field, so other code can reach the
            // same frozen instance.
            CanvasBrush = (Brush)this.Resources[StringTable.bxn(369353777)];
            CanvasBrush.Freeze();
            ChartSurface.Background = CanvasBrush;
            MainViewbox.Width = 1320;
            MainViewbox.Height = 880;
            // The chart surface is hosted in ChartBorder, whose size bounds the wheel point
            // clamping further down.
            ChartBorder.Child = ChartSurface;
            }

        /// <summary>
        /// Enables or disables the mode group and all seven canvas radio buttons with one flag.
        /// </summary>
        internal void SetModeItemsEnabled(bool enabled)
            {
            ModeMenuGroup.IsEnabled = enabled;
            PRadioCanvas.IsEnabled = enabled;
            TRadioCanvas.IsEnabled = enabled;
            HRadioCanvas.IsEnabled = enabled;
            SRadioCanvas.IsEnabled = enabled;
            VRadioCanvas.IsEnabled = enabled;
            XRadioCanvas.IsEnabled = enabled;
            AllRadioCanvas.IsEnabled = enabled;
            }

        internal void SetPrintEnabled(bool enabled)
            {
            // When enabled the button shows the stop icon, and when disabled it shows the print
            // icon; the button and the print menu item share the same enabled state.
            if (enabled)
                {
                ActionButton.Content = StopIconBox;
                }
            else
                {
                ActionButton.Content = PrintIconBox;
                }
            ActionButton.IsEnabled = enabled;
            PrintMenuItem.IsEnabled = enabled;
            }

        private void PrintCmdExecuted(object sender, ExecutedRoutedEventArgs e)
            {
            // Opens the print window modally with this window passed in; the handler returns only
            // after it closes.
            WinXps win = new WinXps(this);
            win.ShowDialog();
            }

        private void UndoCmdExecuted(object sender, ExecutedRoutedEventArgs e)
            {
            // Switches the controller to its main panel, then refreshes the info window so it
            // shows that panel's state.
            Controller.ShowMainPanel();
            winInfo.RefreshFromState();
            }

        private void RedoCmdExecuted(object sender, ExecutedRoutedEventArgs e)
            {
            // Same pattern for the second panel.
            Controller.ShowSecondPanel();
            winInfo.RefreshFromState();
            }

        private void CopyCmdExecuted(object sender, ExecutedRoutedEventArgs e)
            {
            // Shows the third panel without refreshing the info window, unlike the two handlers
            // above.
            Controller.ShowThirdPanel();
            }

        private void Close_Click(object sender, RoutedEventArgs e)
            {
            Close();
            }

        private void Return_Click(object sender, RoutedEventArgs e)
            {
            // Steps the zoom in by one increment.
            Controller.IncrementZoom();
            }

        private void Clear_Click(object sender, RoutedEventArgs e)
            {
            // Steps the zoom out by one increment.
            Controller.DecrementZoom();
            }

        private void Setka_Click(object sender, RoutedEventArgs e)
            {
            // Redraws the controller's layers; window resizing triggers the same call.
            Controller.RefreshLayers();
            }

        private void Window_Checked(object sender, RoutedEventArgs e)
            {
            // Checking means hiding: the menu item and the check box are both set checked, and the
            // info window is hidden.
            ShowInfoMenuItem.IsChecked = true;
            ShowInfoCheckBox.IsChecked = true;
            ShowInfoCheckBox.ToolTip = StringTable.bxn(369353767);
            winInfo.Hide();
            }

        private void Window_Unchecked(object sender, RoutedEventArgs e)
            {
            // Unchecking shows the info window again and clears both controls.
            ShowInfoMenuItem.IsChecked = false;
            ShowInfoCheckBox.IsChecked = false;
            ShowInfoCheckBox.ToolTip = StringTable.bxn(369353978);
            winInfo.Show();
            }

        private void ChangeCheckBoxA1(object sender, RoutedEventArgs e)
            {
            // Menu-to-canvas copy for the P grid; IsChecked.Value throws if the menu check is ever
            // in the null third state.
            PConstCanvasCheck.IsChecked = PConstMenuCheck.IsChecked;
            Controller.SetGridOption(EnumSetka.Pconst, PConstMenuCheck.IsChecked.Value);
            }

        private void ChangeCheckBoxB1(object sender, RoutedEventArgs e)
            {
            // Same copy for the T grid, then the grid option is applied.
            TConstCanvasCheck.IsChecked = TConstMenuCheck.IsChecked;
            Controller.SetGridOption(EnumSetka.Tconst, TConstMenuCheck.IsChecked.Value);
            }

        private void ChangeCheckBoxC1(object sender, RoutedEventArgs e)
            {
            // Same copy for the H grid.
            HConstCanvasCheck.IsChecked = HConstMenuCheck.IsChecked;
            Controller.SetGridOption(EnumSetka.Hconst, HConstMenuCheck.IsChecked.Value);
            }

        private void ChangeCheckBoxD1(object sender, RoutedEventArgs e)
            {
            // Same copy for the S grid.
            SConstCanvasCheck.IsChecked = SConstMenuCheck.IsChecked;
            Controller.SetGridOption(EnumSetka.Sconst, SConstMenuCheck.IsChecked.Value);
            }

        private void ChangeCheckBoxE1(object sender, RoutedEventArgs e)
            {
            // Same copy for the V grid.
            VConstCanvasCheck.IsChecked = VConstMenuCheck.IsChecked;
            Controller.SetGridOption(EnumSetka.Vconst, VConstMenuCheck.IsChecked.Value);
            }

        private void ChangeCheckBoxF1(object sender, RoutedEventArgs e)
            {
            // Same copy for the X grid.
            XConstCanvasCheck.IsChecked = XConstMenuCheck.IsChecked;
            Controller.SetGridOption(EnumSetka.Xconst, XConstMenuCheck.IsChecked.Value);
            }

        private void SectionChanged(object sender, SelectionChangedEventArgs e)
            {
            // Any selection is forced back to index 0; setting 0 inside the handler raises the
            // event once more, but then the index is already 0, so no further change follows and
            // no loop forms.
            ComboBox comboBox = (ComboBox)sender;
            comboBox.SelectedIndex = 0;
            }

        internal void OnPRadioMenuClick(object sender, RoutedEventArgs e)
            {
            // Only the P radio checks firstStart; the T, H, S, V, X and All handlers act at once.
            if (!firstStart)
                {
                PRadioCanvas.IsChecked = PRadioMenu.IsChecked;
                Controller.ApplySettings(ConstantKind.Pconst);
                winInfo.RefreshFromState();
                }
            }

        internal void OnTRadioMenuClick(object sender, RoutedEventArgs e)
            {
            // Copies the menu radio's state to its canvas twin, applies the T filter and refreshes
            // the info window.
            TRadioCanvas.IsChecked = TRadioMenu.IsChecked;
            Controller.ApplySettings(ConstantKind.Tconst);
            winInfo.RefreshFromState();
            }

        internal void OnHRadioMenuClick(object sender, RoutedEventArgs e)
            {
            HRadioCanvas.IsChecked = HRadioMenu.IsChecked;
            Controller.ApplySettings(ConstantKind.Hconst);
            winInfo.RefreshFromState();
            }

        internal void OnSRadioMenuClick(object sender, RoutedEventArgs e)
            {
            SRadioCanvas.IsChecked = SRadioMenu.IsChecked;
            Controller.ApplySettings(ConstantKind.Sconst);
            winInfo.RefreshFromState();
            }

        internal void OnVRadioMenuClick(object sender, RoutedEventArgs e)
            {
            VRadioCanvas.IsChecked = VRadioMenu.IsChecked;
            Controller.ApplySettings(ConstantKind.Vconst);
            winInfo.RefreshFromState();
            }

        internal void OnXRadioMenuClick(object sender, RoutedEventArgs e)
            {
            XRadioCanvas.IsChecked = XRadioMenu.IsChecked;
            Controller.ApplySettings(ConstantKind.Xconst);
            winInfo.RefreshFromState();
            }

        internal void OnAllRadioMenuClick(object sender, RoutedEventArgs e)
            {
            AllRadioCanvas.IsChecked = AllRadioMenu.IsChecked;
            Controller.ApplySettings(ConstantKind.All);
            winInfo.RefreshFromState();
            }

        /// <summary>
        /// Selects a filter from code: both radios for the kind are set checked and the controller
        /// applies it; a kind outside the seven checks nothing but still refreshes the info window.
        /// </summary>
        internal void ApplyViewFilter(ConstantKind kind)
            {
            if (kind == ConstantKind.Pconst)
                {
                PRadioMenu.IsChecked = true;
                PRadioCanvas.IsChecked = true;
                Controller.ApplySettings(ConstantKind.Pconst);
                }
            else if (kind == ConstantKind.Tconst)
                {
                TRadioMenu.IsChecked = true;
                TRadioCanvas.IsChecked = true;
                Controller.ApplySettings(ConstantKind.Tconst);
                }
            else if (kind == ConstantKind.Hconst)
                {
                HRadioMenu.IsChecked = true;
                HRadioCanvas.IsChecked = true;
                Controller.ApplySettings(ConstantKind.Hconst);
                }
            else if (kind == ConstantKind.Sconst)
                {
                SRadioMenu.IsChecked = true;
                SRadioCanvas.IsChecked = true;
                Controller.ApplySettings(ConstantKind.Sconst);
                }
            else if (kind == ConstantKind.Vconst)
                {
                VRadioMenu.IsChecked = true;
                VRadioCanvas.IsChecked = true;
                Controller.ApplySettings(ConstantKind.Vconst);
                }
            else if (kind == ConstantKind.Xconst)
                {
                XRadioMenu.IsChecked = true;
                XRadioCanvas.IsChecked = true;
                Controller.ApplySettings(ConstantKind.Xconst);
                }
            else if (kind == ConstantKind.All)
                {
                AllRadioMenu.IsChecked = true;
                AllRadioCanvas.IsChecked = true;
                Controller.ApplySettings(ConstantKind.All);
                }
            // If an object drag is under way, the cursor is taken again from the controller and
            // the mouse is captured again, so the drag keeps receiving moves after the filter
            // change.
            if (isMovingElement)
                {
                RefreshCursor();
                MainViewbox.CaptureMouse();
                }
            winInfo.RefreshFromState();
            }

        private void OnP1RadioMenuClick(object sender, RoutedEventArgs e)
            {
            // The null check lets this handler run when P1RadioCanvas is not yet assigned.
            if (P1RadioCanvas != null)
                {
                P1RadioCanvas.IsChecked = P1RadioMenu.IsChecked;
                }
            // Switches to the first panel mode; unlike RS3P1_Click, this path does not refresh the
            // info window.
            Controller.SetMode(PanelKind.HSTblg);
            }

        internal void OnP2RadioMenuClick(object sender, RoutedEventArgs e)
            {
            // Menu-to-canvas copy, then the second panel mode.
            P2RadioCanvas.IsChecked = P2RadioMenu.IsChecked;
            Controller.SetMode(PanelKind.IsoParam);
            }

        internal void OnP3RadioMenuClick(object sender, RoutedEventArgs e)
            {
            // Menu-to-canvas copy, then the third panel mode.
            P3RadioCanvas.IsChecked = P3RadioMenu.IsChecked;
            Controller.SetMode(PanelKind.Phase);
            }

        private void Start_Click(object sender, RoutedEventArgs e)
            {
            // Fits the diagram to the window.
            Controller.FitToWindow();
            }

        private void Stop_Click(object sender, RoutedEventArgs e)
            {
            // Resets zoom, then refreshes the info window.
            Controller.ResetZoom();
            winInfo.RefreshFromState();
            }

        private void Brand_Click(object sender, RoutedEventArgs e)
            {
            // Shows the WinBrand dialog modally.
            WinBrand win = new WinBrand();
            win.ShowDialog();
            }

        private void ChangeCheckBoxA2(object sender, RoutedEventArgs e)
            {
            // Canvas-to-menu direction of the P grid pair; ChangeCheckBoxA1 does the reverse copy.
            PConstMenuCheck.IsChecked = PConstCanvasCheck.IsChecked;
            Controller.SetGridOption(EnumSetka.Pconst, PConstCanvasCheck.IsChecked.Value);
            }

        private void ChangeCheckBoxB2(object sender, RoutedEventArgs e)
            {
            // Canvas-to-menu copy for the T grid.
            TConstMenuCheck.IsChecked = TConstCanvasCheck.IsChecked;
            Controller.SetGridOption(EnumSetka.Tconst, TConstCanvasCheck.IsChecked.Value);
            }

        private void ChangeCheckBoxC2(object sender, RoutedEventArgs e)
            {
            // Canvas-to-menu copy for the H grid.
            HConstMenuCheck.IsChecked = HConstCanvasCheck.IsChecked;
            Controller.SetGridOption(EnumSetka.Hconst, HConstCanvasCheck.IsChecked.Value);
            }

        private void ChangeCheckBoxD2(object sender, RoutedEventArgs e)
            {
            // Canvas-to-menu copy for the S grid.
            SConstMenuCheck.IsChecked = SConstCanvasCheck.IsChecked;
            Controller.SetGridOption(EnumSetka.Sconst, SConstCanvasCheck.IsChecked.Value);
            }

        private void ChangeCheckBoxE2(object sender, RoutedEventArgs e)
            {
            // Canvas-to-menu copy for the V grid.
            VConstMenuCheck.IsChecked = VConstCanvasCheck.IsChecked;
            Controller.SetGridOption(EnumSetka.Vconst, VConstCanvasCheck.IsChecked.Value);
            }

        private void ChangeCheckBoxF2(object sender, RoutedEventArgs e)
            {
            // Canvas-to-menu copy for the X grid.
            XConstMenuCheck.IsChecked = XConstCanvasCheck.IsChecked;
            Controller.SetGridOption(EnumSetka.Xconst, XConstCanvasCheck.IsChecked.Value);
            }

        private void RS2P_Click(object sender, RoutedEventArgs e)
            {
            // Canvas side of the P filter pair, held back by firstStart just like
            // OnPRadioMenuClick.
            if (!firstStart)
                {
                PRadioMenu.IsChecked = PRadioCanvas.IsChecked;
                Controller.ApplySettings(ConstantKind.Pconst);
                winInfo.RefreshFromState();
                }
            }

        private void RS2T_Click(object sender, RoutedEventArgs e)
            {
            // Canvas side of the T filter pair: copies the state to the menu radio, then applies
            // and refreshes.
            TRadioMenu.IsChecked = TRadioCanvas.IsChecked;
            Controller.ApplySettings(ConstantKind.Tconst);
            winInfo.RefreshFromState();
            }

        private void RS2H_Click(object sender, RoutedEventArgs e)
            {
            HRadioMenu.IsChecked = HRadioCanvas.IsChecked;
            Controller.ApplySettings(ConstantKind.Hconst);
            winInfo.RefreshFromState();
            }

        private void RS2S_Click(object sender, RoutedEventArgs e)
            {
            SRadioMenu.IsChecked = SRadioCanvas.IsChecked;
            Controller.ApplySettings(ConstantKind.Sconst);
            winInfo.RefreshFromState();
            }

        private void RS2V_Click(object sender, RoutedEventArgs e)
            {
            VRadioMenu.IsChecked = VRadioCanvas.IsChecked;
            Controller.ApplySettings(ConstantKind.Vconst);
            winInfo.RefreshFromState();
            }

        private void RS2X_Click(object sender, RoutedEventArgs e)
            {
            XRadioMenu.IsChecked = XRadioCanvas.IsChecked;
            Controller.ApplySettings(ConstantKind.Xconst);
            winInfo.RefreshFromState();
            }

        private void RS2All_Click(object sender, RoutedEventArgs e)
            {
            AllRadioMenu.IsChecked = AllRadioCanvas.IsChecked;
            Controller.ApplySettings(ConstantKind.All);
            winInfo.RefreshFromState();
            }

        private void RS3P1_Click(object sender, RoutedEventArgs e)
            {
            // Canvas side of the P1 mode pair; unlike the menu side, it refreshes the info window.
            if (P1RadioCanvas != null)
                {
                P1RadioMenu.IsChecked = P1RadioCanvas.IsChecked;
                }
            Controller.SetMode(PanelKind.HSTblg);
            winInfo.RefreshFromState();
            }

        private void RS3P2_Click(object sender, RoutedEventArgs e)
            {
            // Canvas side of the second panel mode.
            P2RadioMenu.IsChecked = P2RadioCanvas.IsChecked;
            Controller.SetMode(PanelKind.IsoParam);
            winInfo.RefreshFromState();
            }

        private void RS3P3_Click(object sender, RoutedEventArgs e)
            {
            // Canvas side of the third panel mode.
            P3RadioMenu.IsChecked = P3RadioCanvas.IsChecked;
            Controller.SetMode(PanelKind.Phase);
            winInfo.RefreshFromState();
            }

        internal void SetP2Available(bool available)
            {
            if (available)
                {
                // Acts only when the state changes, using P2RadioCanvas.IsEnabled as the record:
                // calling with true twice swaps the icon once and leaves the second call doing
                // nothing.
                if (!P2RadioCanvas.IsEnabled)
                    {
                    P2RadioCanvas.Content = ShowIconBox;
                    P2RadioCanvas.IsEnabled = true;
                    P2RadioMenu.IsEnabled = true;
                    }
                }
            else if (P2RadioCanvas.IsEnabled)
                {
                // Going unavailable swaps in the hide icon and disables both the canvas and the
                // menu radio.
                P2RadioCanvas.Content = HideIconBox;
                P2RadioCanvas.IsEnabled = false;
                P2RadioMenu.IsEnabled = false;
                }
            }

        internal void SetP1Available(bool available)
            {
            if (available)
                {
                // LeftButton.IsEnabled records the current state, so repeated calls with the same
                // value do nothing.
                if (!LeftButton.IsEnabled)
                    {
                    LeftButton.Content = OnIconBox;
                    LeftButton.IsEnabled = true;
                    ResetMenuItem.IsEnabled = true;
                    OverlayMenuItem.IsEnabled = true;
                    }
                }
            else if (LeftButton.IsEnabled)
                {
                LeftButton.Content = OffIconBox;
                LeftButton.IsEnabled = false;
                ResetMenuItem.IsEnabled = false;
                // OverlayMenuItem is shared with the third panel: it goes off only when
                // RightButton is also disabled. For example, with P3 off, turning P1 off disables
                // Overlay, but with P3 on it stays enabled.
                if (!RightButton.IsEnabled)
                    {
                    OverlayMenuItem.IsEnabled = false;
                    }
                }
            }

        internal void SetP3Available(bool available)
            {
            if (available)
                {
                // RightButton.IsEnabled records the state; this path toggles ExportMenuItem but
                // never OverlayMenuItem.
                if (!RightButton.IsEnabled)
                    {
                    RightButton.Content = ConnectIconBox;
                    RightButton.IsEnabled = true;
                    ExportMenuItem.IsEnabled = true;
                    }
                }
            else if (RightButton.IsEnabled)
                {
                RightButton.Content = DisconnectIconBox;
                RightButton.IsEnabled = false;
                ExportMenuItem.IsEnabled = false;
                }
            }

        private void HS_Click(object sender, RoutedEventArgs e)
            {
            // Each of these layout handlers selects a diagram kind on the controller, then
            // refreshes the info window.
            Controller.ApplyLayout(DiagramKind.EnthalpyEntropy);
            winInfo.RefreshFromState();
            }

        private void TS_Click(object sender, RoutedEventArgs e)
            {
            Controller.ApplyLayout(DiagramKind.TemperatureEntropy);
            winInfo.RefreshFromState();
            }

        private void PS_Click(object sender, RoutedEventArgs e)
            {
            Controller.ApplyLayout(DiagramKind.PressureEntropy);
            winInfo.RefreshFromState();
            }

        private void PT_Click(object sender, RoutedEventArgs e)
            {
            Controller.ApplyLayout(DiagramKind.PressureTemperature);
            winInfo.RefreshFromState();
            }

        private void PV_Click(object sender, RoutedEventArgs e)
            {
            Controller.ApplyLayout(DiagramKind.PressureVolume);
            winInfo.RefreshFromState();
            }

        // Обработчик нажатия левой кнопки мыши в области отображения информации
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
            {
            // Получением координаты курсора мыши в момент нажатия левой кнопки мыши
            Point pm = e.GetPosition(RootPanel);
            // Захватываем мышь в контроле
            MainViewbox.CaptureMouse();
            // Сохраняем координаты курсора мыши
            lastCenterPositionOnTarget = pm;
            // Перемещение выделенного объекта
            if (isMovingMode)
                {
                // Признак перемещения выделенного объекта в режиме перемещения
                isMovingElement = true;
                // With isMovingElement set, each later move calls SelectAtPoint until the left
                // button is released.
                Controller.ClearHover(pm);
                }
            // Перемещение точки отображения
            else
                {
                // Признак перемещения точки отображения
                isMoving = true;
                // Расчет абсолютного смещения точки отображения
                up = MainScroll.HorizontalOffset;
                // Offsets are saved once here, and Image_MouseMove adds the drag distance to them.
                vp = MainScroll.VerticalOffset;
                // Изменение формы курсора
                MainViewbox.Cursor = cur1;
                // Захватываем мышь в контроле
                MainViewbox.CaptureMouse();
                }
            }

        // Обработчик перемещения курсора мыши в области
        // отображения информации
        private void Image_MouseMove(object sender, MouseEventArgs e)
            {
            // Pan math: pressed at (100, 50) with offsets (200, 300), moving to (90, 60) gives xl
            // = 10 and yl = -10, so the offsets become 210 and 290, and the content follows the
            // pointer.
            if (isMoving)
                {
                Point ap = e.GetPosition(RootPanel);
                double xl = lastCenterPositionOnTarget.X - ap.X;
                double yl = lastCenterPositionOnTarget.Y - ap.Y;
                // Перемещение точки отображения
                MainScroll.ScrollToHorizontalOffset(up + xl);
                MainScroll.ScrollToVerticalOffset(vp + yl);
                }
            else if (isMovingElement)
                {
                // Object drag: the point is taken in MainViewbox coordinates and sent to the
                // controller on every move, with an info refresh each time.
                Point pm = e.GetPosition(MainViewbox);
                Controller.SelectAtPoint(pm);
                winInfo.RefreshFromState();
                }
            else
                {
                Point pm = e.GetPosition(MainViewbox);
                // Order matters: a draggable hit wins and hides the tooltip, then the three
                // selection tests are tried in turn, and the first that succeeds shows the tooltip
                // with an arrow cursor.
                isMovingMode = Controller.TryHoverAt(pm);
                if (isMovingMode)
                    {
                    RefreshCursor();
                    MapToolTip.Opacity = 0.0;
                    MapToolTip.IsOpen = false;
                    }
                else if (Controller.TrySelectItem(pm))
                    {
                    MainViewbox.Cursor = Cursors.Arrow;
                    MapToolTip.Opacity = 0.95;
                    MapToolTip.IsOpen = true;
                    }
                else if (Controller.TrySelectVisible(pm))
                    {
                    MainViewbox.Cursor = Cursors.Arrow;
                    MapToolTip.Opacity = 0.95;
                    MapToolTip.IsOpen = true;
                    }
                else if (Controller.TrySelectAny(pm))
                    {
                    MainViewbox.Cursor = Cursors.Arrow;
                    MapToolTip.Opacity = 0.95;
                    MapToolTip.IsOpen = true;
                    }
                else
                    {
                    // Nothing under the pointer: hand cursor and hidden tooltip.
                    MainViewbox.Cursor = Cursors.Hand;
                    MapToolTip.Opacity = 0.0;
                    MapToolTip.IsOpen = false;
                    }
                }
            }

        internal void RefreshCursor()
            {
            // The cursor shape is decided by the controller.
            MainViewbox.Cursor = Controller.GetCursor();
            }

        private void Image_MouseUp(object sender, MouseButtonEventArgs e)
            {
            // Both drag flags are cleared and capture released; the pan cursor stays until the
            // next hover move sets a cursor again.
            isMoving = false;
            isMovingElement = false;
            MainViewbox.ReleaseMouseCapture();
            }

        /// <summary>
        /// During a right-button press the mouse is captured and the tooltip stays visible until
        /// the release. The release calls the controller's ClearMarker.
        /// </summary>
        private void Image_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
            {
            MainViewbox.Cursor = Cursors.Arrow;
            MainViewbox.CaptureMouse();
            // Получением координаты курсора мыши
            Point pm = e.GetPosition(MainViewbox);
            // The point is in MainViewbox coordinates, matching the hover and drag calls.
            Controller.ShowDetailsAt(pm);
            MapToolTip.Opacity = 0.95;
            MapToolTip.IsOpen = true;
            }

        private void Image_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
            {
            Controller.ClearMarker();
            // Restores the hand cursor whatever was under the pointer.
            MainViewbox.Cursor = Cursors.Hand;
            MainViewbox.ReleaseMouseCapture();
            MapToolTip.Opacity = 0;
            MapToolTip.IsOpen = false;
            }

        private void scrollDown_EventStart(object sender, MouseButtonEventArgs e)
            {
            // Rendering fires once per rendered frame, so the scroll handler runs each frame while
            // the button is held.
            CompositionTarget.Rendering += new EventHandler(scrollDown_Event);
            }

        private void scrollDown_EventStop(object sender, MouseButtonEventArgs e)
            {
            // Removing a new delegate works because delegates compare equal when they share target
            // and method.
            CompositionTarget.Rendering -= new EventHandler(scrollDown_Event);
            }

        private void scrollUp_EventStart(object sender, MouseButtonEventArgs e)
            {
            CompositionTarget.Rendering += new EventHandler(scrollUp_Event);
            }

        private void scrollUp_EventStop(object sender, MouseButtonEventArgs e)
            {
            CompositionTarget.Rendering -= new EventHandler(scrollUp_Event);
            }

        private void scrollRight_EventStart(object sender, MouseButtonEventArgs e)
            {
            CompositionTarget.Rendering += new EventHandler(scrollRight_Event);
            }

        private void scrollRight_EventStop(object sender, MouseButtonEventArgs e)
            {
            CompositionTarget.Rendering -= new EventHandler(scrollRight_Event);
            }

        private void scrollLeft_EventStart(object sender, MouseButtonEventArgs e)
            {
            CompositionTarget.Rendering += new EventHandler(scrollLeft_Event);
            }

        private void scrollLeft_EventStop(object sender, MouseButtonEventArgs e)
            {
            CompositionTarget.Rendering -= new EventHandler(scrollLeft_Event);
            }

        private void scrollDown_Event(object sender, EventArgs a)
            {
            // Moves one pixel toward the top per frame, so the speed depends on the frame rate;
            // ScrollViewer keeps the offset within its range, so at the edge the call has no
            // effect.
            this.MainScroll.ScrollToVerticalOffset(this.MainScroll.VerticalOffset - 1);
            }

        private void scrollUp_Event(object sender, EventArgs a)
            {
            // One pixel per frame toward the bottom.
            this.MainScroll.ScrollToVerticalOffset(this.MainScroll.VerticalOffset + 1);
            }

        private void scrollRight_Event(object sender, EventArgs a)
            {
            // One pixel per frame toward the left.
            this.MainScroll.ScrollToHorizontalOffset(this.MainScroll.HorizontalOffset - 1);
            }

        private void scrollLeft_Event(object sender, EventArgs a)
            {
            // One pixel per frame toward the right.
            this.MainScroll.ScrollToHorizontalOffset(this.MainScroll.HorizontalOffset + 1);
            }

        private void btn10_EventStart(object sender, MouseButtonEventArgs e)
            {
            // While held, each frame calls StepUp and refreshes the info window.
            CompositionTarget.Rendering += new EventHandler(btn10_Event);
            }

        private void btn10_EventStop(object sender, MouseButtonEventArgs e)
            {
            CompositionTarget.Rendering -= new EventHandler(btn10_Event);
            }

        private void btn11_EventStart(object sender, MouseButtonEventArgs e)
            {
            // While held, each frame calls StepDown.
            CompositionTarget.Rendering += new EventHandler(btn11_Event);
            }

        private void btn11_EventStop(object sender, MouseButtonEventArgs e)
            {
            CompositionTarget.Rendering -= new EventHandler(btn11_Event);
            }

        private void btn20_EventStart(object sender, MouseButtonEventArgs e)
            {
            // While held, each frame calls StepLeft.
            CompositionTarget.Rendering += new EventHandler(btn20_Event);
            }

        private void btn20_EventStop(object sender, MouseButtonEventArgs e)
            {
            CompositionTarget.Rendering -= new EventHandler(btn20_Event);
            }

        private void btn21_EventStart(object sender, MouseButtonEventArgs e)
            {
            // While held, each frame calls StepRight.
            CompositionTarget.Rendering += new EventHandler(btn21_Event);
            }

        private void btn21_EventStop(object sender, MouseButtonEventArgs e)
            {
            CompositionTarget.Rendering -= new EventHandler(btn21_Event);
            }

        private void btn10_Event(object sender, EventArgs e)
            {
            Controller.StepUp();
            winInfo.RefreshFromState();
            }

        private void btn11_Event(object sender, EventArgs e)
            {
            Controller.StepDown();
            winInfo.RefreshFromState();
            }

        private void btn20_Event(object sender, EventArgs e)
            {
            Controller.StepLeft();
            winInfo.RefreshFromState();
            }

        private void btn21_Event(object sender, EventArgs e)
            {
            Controller.StepRight();
            winInfo.RefreshFromState();
            }

        private void ScrollViewer_ScrollChanged_1(object sender, ScrollChangedEventArgs e)
            {
            // The rulers follow the main view: the side scroller takes the vertical offset and
            // viewport height, and the header scroller takes the horizontal offset and viewport
            // width, so they show the same span as the chart.
            this.SideScroll.ScrollToVerticalOffset(e.VerticalOffset);
            this.SideScroll.Height = e.ViewportHeight;
            this.HeaderScroll.ScrollToHorizontalOffset(e.HorizontalOffset);
            this.HeaderScroll.Width = e.ViewportWidth;
            // The first scroll change comes once layout has sized the viewer; the view is reset
            // then, and clearing firstStart unblocks the P radio and slider handlers.
            if (firstStart)
                {
                Controller.ResetView();
                winInfo.RefreshFromState();
                firstStart = false;
                }
            }

        // Обработка прокрутки колеса мыши
        private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
            {
            wheelPoint = e.GetPosition(MainScroll);
            clampedMousePoint = e.GetPosition(ChartBorder);
            // Holds the point inside the border: with ActualWidth 800, x = -15 becomes 0 and x =
            // 900 becomes 800, and the same applies to y.
            if (clampedMousePoint.X < 0) clampedMousePoint.X = 0;
            else if (clampedMousePoint.X > ChartBorder.ActualWidth) clampedMousePoint.X = ChartBorder.ActualWidth;
            if (clampedMousePoint.Y < 0) clampedMousePoint.Y = 0;
            else if (clampedMousePoint.Y > ChartBorder.ActualHeight) clampedMousePoint.Y = ChartBorder.ActualHeight;

            // Only the sign of Delta is used, so each wheel notch is one step of ZoomIn or ZoomOut
            // whatever its size. A Delta of zero does nothing.
            if (e.Delta > 0) { Controller.ZoomIn(); }
            else if (e.Delta < 0) { Controller.ZoomOut(); }

            // Marking the event handled stops the ScrollViewer from also scrolling on the wheel,
            // so a wheel turn only goes to ZoomIn or ZoomOut.
            e.Handled = true;
            }

        private void SliderSetka_ValueChanged_1(object sender, RoutedPropertyChangedEventArgs<double> e)
            {
            Slider slider = (Slider)sender;
            // The cast truncates toward zero, so a slider value of 3.7 gives index 3.
            int z = (int)slider.Value;
            if (!firstStart)
                {
                // Ignored before the first scroll change, so values set during startup do not
                // reach the controller.
                Controller.SetCursorIndex(z);
                }
            }

        private void mymw_KeyDown(object sender, KeyEventArgs e)
            {
            // Key presses in this window are handled by the info window's own key handler.
            winInfo.OnWindowPreviewKeyDown(sender, e);
            }

        // Обработка изменения размера окна
        private void Image_SizeChanged(object sender, SizeChangedEventArgs e)
            {
            // Every size change redraws the controller's layers.
            Controller.RefreshLayers();
            }

        private void MainWindow_LocationChanged(object sender, EventArgs e)
            {
            // Sends the window's new top-left corner to the info window each time this window
            // moves.
            winInfo.SetPosition(this.Left, this.Top);
            }
        }
    }
