/*
 * Shows the values of the current SteamState as labels and lets the user tick which of them to
 * type new values for. RefreshFromState rebuilds the panel. It first resets the selection and
 * visibility through initializing, then converts the state's values to display units, then has
 * ShowAvailableChecks hide the tick boxes that don't apply to the active constant style and
 * region. Ticking swaps a label for its text box through SwitchInput: a single-constant style
 * needs one tick and the All style needs two. OnCalculateClick converts the typed values back,
 * hands them to Host and refreshes, and the arrow-key steps refresh the same way.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.IO.IsolatedStorage; 

namespace NorriVio.DiagramHS.v2_4
{
    public sealed partial class WinInfo : Window
    {
        /// <summary>
        /// Offsets added to the position passed to SetPosition; for example SetPosition(100, 50)
        /// places the window at Left 240, Top 202.
        /// </summary>
        double left_infoscreen = 140d;
        double top_infoscreen = 152d;
        /// <summary>
        /// Text shown in a label in place of a value that doesn't apply in the current region or
        /// diagram.
        /// </summary>
        string emptyValueText = StringTable.bxn(369354903);

        /// <summary>
        /// Supplies the active constant style, the state setters, RefreshLayers and the arrow
        /// steps. It must be assigned before the first RefreshFromState, because
        /// ShowAvailableChecks calls Host.GetActiveStyle.
        /// </summary>
        internal AppContext Host;
        /// <summary>
        /// The picked tick boxes. A single-constant style uses only firstCheck; the All style fills
        /// firstCheck and then secondCheck. initializing clears both on every refresh.
        /// </summary>
        CheckBox firstCheck; 
        CheckBox secondCheck; 
        /// <summary>
        /// Set once the selection is complete: after one tick in a single-constant style, after two
        /// in the All style. In a single-constant style a tick starts editing only while this is
        /// false.
        /// </summary>
        bool inputActive = false;

        
        internal WinInfo()
        {
            InitializeComponent();
            // SwitchInput and the calculate handler tell the tick boxes apart by comparing Name
            // with these table strings, so each box carries its string as its name.
            PressureCheck.Name = StringTable.bxn(369354335);
            TemperatureCheck.Name = StringTable.bxn(369354316);
            EnthalpyCheck.Name = StringTable.bxn(369354301);
            EntropyCheck.Name = StringTable.bxn(369354258);
            VolumeCheck.Name = StringTable.bxn(369354243);
            QualityCheck.Name = StringTable.bxn(369354480);
        }

        /// <summary>
        /// Indexed directly by SteamState.RegionCode in RefreshFromState, so the six entries cover
        /// region codes 0 to 5.
        /// </summary>
        internal static string[] PhaseNames = { StringTable.bxn(369354887)
                                       , StringTable.bxn(369355105)
                                       , StringTable.bxn(369354592)
                                       , StringTable.bxn(369354567)
                                       , StringTable.bxn(369354522)
                                       , StringTable.bxn(369354723)};

        /// <summary>
        /// Indexed by (int)ConstantKind in ShowAvailableChecks, so the order of the eight entries
        /// must follow the enum's numeric values.
        /// </summary>
        internal static string[] KindNames = { StringTable.bxn(369354700)
                                       , StringTable.bxn(369354686)
                                       , StringTable.bxn(369354664)
                                       , StringTable.bxn(369354650)
                                       , StringTable.bxn(369354628)
                                       , StringTable.bxn(369354358)
                                       , StringTable.bxn(369354336)
                                       , StringTable.bxn(369355168)};

        /// <summary>
        /// Discards any edit in progress and redraws from AppContext.GetCurrentItem().
        /// ShowAvailableChecks runs last so that its hiding overrides the all-visible state
        /// initializing sets.
        /// </summary>
        internal void RefreshFromState() 
        {
            initializing(); // Tooltip- 초기화
            SteamState state = AppContext.GetCurrentItem();
            int region = state.RegionCode;
            // Label and box get the same text. Pressure is scaled by 1e-6 here and by 1e6 in
            // OnCalculateClick, so 101325 displays as 0.101325 and typing 0.5 sets 500000.
            PressureLabel.Content = PressureBox.Text = AppContext.FormatLongValue(state.Pressure * 0.000001); //압력[MPa]
            // Kelvin to Celsius: 373.15 displays as 100, and OnCalculateClick adds 273.15 back.
            TemperatureLabel.Content = TemperatureBox.Text = AppContext.FormatLongValue(state.Temperature - 273.15);   //온도[℃]
            // Enthalpy, and entropy on the next line, are shown divided by 1000 and multiplied by
            // 1000 again when set; volume and quality keep their stored scale.
            EnthalpyLabel.Content = EnthalpyBox.Text = AppContext.FormatLongValue(state.Enthalpy * 0.001);
            EntropyLabel.Content = EntropyBox.Text = AppContext.FormatLongValue(state.Entropy * 0.001);
            VolumeLabel.Content = VolumeBox.Text = AppContext.FormatLongValue(state.SpecificVolume);
            QualityLabel.Content = QualityBox.Text = AppContext.FormatLongValue(state.Quality);
            // A RegionCode outside 0 to 5 would fall outside PhaseNames.
            PhaseLabel.Text  = PhaseNames[state.RegionCode];

            // The quality box is unavailable outside region 4. Only its label is blanked;
            // QualityBox keeps the formatted number until OnValueCheckClick copies the labels
            // over.
            if (region != 4)
            {
                QualityCheck.Visibility = Visibility.Hidden;
                QualityLabel.Content = emptyValueText; // 건도는 2상에만 나타남.
            }

            // These two controls are re-enabled only in region 4 and outside the Phase
            // panel. initializing turns them off on every refresh.
            if (region == 4 && AppContext.currentMode != PanelKind.Phase)
            {
                AppContext.MainWindow.XRadioCanvas.IsEnabled = true;
                AppContext.MainWindow.XRadioMenu.IsEnabled = true;
            }

            // This runs after initializing has passed true to SetModeItemsEnabled, so the false here wins for
            // region 0 and for the Phase panel.
            if (region == 0 || AppContext.currentMode == PanelKind.Phase) //그림그리기 상태에서는 항상 비활성화
            {
                AppContext.MainWindow.SetModeItemsEnabled(false);
            }

            // Hides checks per constant style and region after initializing has shown all six.
            ShowAvailableChecks(region);
        }
        /// <summary>
        /// Restores the read-only view: no picks, OK disabled, all labels visible, all text boxes
        /// collapsed, all checks visible and unticked. It also enables the main window's mode items
        /// and disables its two radio controls, which RefreshFromState may then change again.
        /// </summary>
        private void initializing() // Tooltip 초기화
        {
            firstCheck = null;
            secondCheck = null;
            CalculateButton.IsEnabled = false; // Ok버튼
            inputActive = false;

            //표제 탑재
            PressureLabel.Visibility = Visibility.Visible; 
            TemperatureLabel.Visibility = Visibility.Visible;
            EnthalpyLabel.Visibility = Visibility.Visible;
            EntropyLabel.Visibility = Visibility.Visible;
            VolumeLabel.Visibility = Visibility.Visible;
            QualityLabel.Visibility = Visibility.Visible;

            //내용 탑재x
            PressureBox.Visibility = Visibility.Collapsed; 
            TemperatureBox.Visibility = Visibility.Collapsed; 
            EnthalpyBox.Visibility = Visibility.Collapsed; 
            EntropyBox.Visibility = Visibility.Collapsed; 
            VolumeBox.Visibility = Visibility.Collapsed; 
            QualityBox.Visibility = Visibility.Collapsed; 

            //체크박스 초기화
            PressureCheck.Visibility = Visibility.Visible; 
            TemperatureCheck.Visibility = Visibility.Visible; 
            EnthalpyCheck.Visibility = Visibility.Visible; 
            EntropyCheck.Visibility = Visibility.Visible; 
            VolumeCheck.Visibility = Visibility.Visible; 
            QualityCheck.Visibility = Visibility.Visible;

            PressureCheck.IsChecked = false; 
            TemperatureCheck.IsChecked = false; 
            EnthalpyCheck.IsChecked = false; 
            EntropyCheck.IsChecked = false; 
            VolumeCheck.IsChecked = false; 
            QualityCheck.IsChecked = false;

            AppContext.MainWindow.SetModeItemsEnabled(true); 
            AppContext.MainWindow.XRadioCanvas.IsEnabled = false;
            AppContext.MainWindow.XRadioMenu.IsEnabled = false;
        }

        /// <summary>
        /// Hides the check of the property the active style holds constant, since that value can't
        /// be chosen. In the All style only region 0 is restricted. There, each listed diagram kind
        /// hides three checks and blanks their labels; quality is already hidden outside region 4,
        /// so exactly two checks remain. For example, EnthalpyEntropy leaves enthalpy and entropy,
        /// and PressureVolume leaves pressure and volume.
        /// </summary>
        private void ShowAvailableChecks(int region)
        {
            ConstantKind kind = Host.GetActiveStyle();
            // Shows the style's name for the active constant kind.
            PhaseNameText.Text = KindNames[(int)kind];
            switch (kind)
            {
                case ConstantKind.Pconst:
                    PressureCheck.Visibility = Visibility.Hidden;
                    // In region 4 a constant pressure also hides temperature, and the Tconst case
                    // mirrors this; RefreshFromState still leaves the other values pickable.
                    if (region == 4) { TemperatureCheck.Visibility = Visibility.Hidden; }
                    break;
                case ConstantKind.Tconst:
                    TemperatureCheck.Visibility = Visibility.Hidden;
                    if (region == 4) { PressureCheck.Visibility = Visibility.Hidden; }
                    break;
                case ConstantKind.Hconst:
                    EnthalpyCheck.Visibility = Visibility.Hidden;
                    break;
                case ConstantKind.Sconst:
                    EntropyCheck.Visibility = Visibility.Hidden;
                    break;
                case ConstantKind.Vconst:
                    VolumeCheck.Visibility = Visibility.Hidden;
                    break;
                case ConstantKind.Xconst:
                    QualityCheck.Visibility = Visibility.Hidden;
                    break;
                case ConstantKind.All:
                    if (region == 0)//액체
                    {
                        if (AppContext.Diagram.ActiveAxis.Kind == DiagramKind.EnthalpyEntropy)
                        {
                            PressureCheck.Visibility = Visibility.Hidden;
                            TemperatureCheck.Visibility = Visibility.Hidden;
                            VolumeCheck.Visibility = Visibility.Hidden;
                            PressureLabel.Content = TemperatureLabel.Content = VolumeLabel.Content = emptyValueText;
                        }
                        else if (AppContext.Diagram.ActiveAxis.Kind == DiagramKind.TemperatureEntropy)
                        {
                            PressureCheck.Visibility = Visibility.Hidden;
                            EnthalpyCheck.Visibility = Visibility.Hidden;
                            VolumeCheck.Visibility = Visibility.Hidden;
                            PressureLabel.Content = EnthalpyLabel.Content = VolumeLabel.Content = emptyValueText;
                        }
                        else if (AppContext.Diagram.ActiveAxis.Kind == DiagramKind.PressureEntropy)
                        {
                            TemperatureCheck.Visibility = Visibility.Hidden;
                            EnthalpyCheck.Visibility = Visibility.Hidden;
                            VolumeCheck.Visibility = Visibility.Hidden;
                            TemperatureLabel.Content = EnthalpyLabel.Content = VolumeLabel.Content = emptyValueText;
                        }
                        else if (AppContext.Diagram.ActiveAxis.Kind == DiagramKind.PressureTemperature)
                        {
                            EnthalpyCheck.Visibility = Visibility.Hidden;
                            EntropyCheck.Visibility = Visibility.Hidden;
                            VolumeCheck.Visibility = Visibility.Hidden;
                            EnthalpyLabel.Content = EntropyLabel.Content = VolumeLabel.Content = emptyValueText;
                        }
                        else if (AppContext.Diagram.ActiveAxis.Kind == DiagramKind.PressureVolume)
                        {
                            TemperatureCheck.Visibility = Visibility.Hidden;
                            EnthalpyCheck.Visibility = Visibility.Hidden;
                            EntropyCheck.Visibility = Visibility.Hidden;
                            TemperatureLabel.Content = EnthalpyLabel.Content = EntropyLabel.Content = emptyValueText;
                        }
                    }
                    break;
            }
        }

        // 상별 체크박스 이벤트
        private void OnValueCheckClick(object sender, RoutedEventArgs e)
        {
            // Handles a click on any of the six checks; the box's Name, set in the constructor,
            // identifies its property.
            CheckBox box = (CheckBox)sender;
            ConstantKind kind = Host.GetActiveStyle(); // 경계조건_transfer
            // The All style needs two picks and has its own handler.
            if (kind == ConstantKind.All) { SelectBoundaryCheck(box); return; } // 경계조건_transfer

            // The first tick opens that one value for editing. Any other click, including
            // unticking the open box, falls to RefreshFromState and discards the edit.
            if (box.IsChecked == true && inputActive == false) // Tooltip check가 처음 된 경우에만 수행
            {
                firstCheck = box;
                SwitchInput(box.Name, true); // Enable
                CalculateButton.IsEnabled = true; // Ok 버튼 활성화
                inputActive = true;

                //라벨 -> 텍스트박스 전환
                PressureBox.Text = (string)PressureLabel.Content;
                TemperatureBox.Text = (string)TemperatureLabel.Content;
                EnthalpyBox.Text = (string)EnthalpyLabel.Content;
                EntropyBox.Text = (string)EntropyLabel.Content;
                VolumeBox.Text = (string)VolumeLabel.Content;
                QualityBox.Text = (string)QualityLabel.Content;

                PressureCheck.Visibility = Visibility.Hidden; 
                TemperatureCheck.Visibility = Visibility.Hidden; 
                EnthalpyCheck.Visibility = Visibility.Hidden; 
                EntropyCheck.Visibility = Visibility.Hidden; 
                VolumeCheck.Visibility = Visibility.Hidden; 
                QualityCheck.Visibility = Visibility.Hidden;
                // Only the ticked box stays visible, so unticking it is the one way to cancel
                // besides OK or an arrow key.
                firstCheck.Visibility = Visibility.Visible; 
            }
            else // 체크 해제한 경우에는 모두 초기화
            {
                RefreshFromState();
            }
        }
        /// <summary>
        /// Collects two picks for the All style. The first tick fills firstCheck, the second fills
        /// secondCheck, and with both set OK is enabled and every other check is hidden.
        /// </summary>
        private void SelectBoundaryCheck(CheckBox box)
        {
            if (box.IsChecked == true)
            {
                if (firstCheck == null) { firstCheck = box; SwitchInput(box.Name, true); } // Enable
                else if (secondCheck == null) { secondCheck = box; SwitchInput(box.Name, true); } // Enable
                if (firstCheck != null && secondCheck != null) //확인버튼 -> 활성화 !!
                {
                    inputActive = true;
                    CalculateButton.IsEnabled = true;
                    PressureCheck.Visibility = Visibility.Hidden; 
                    TemperatureCheck.Visibility = Visibility.Hidden; 
                    EnthalpyCheck.Visibility = Visibility.Hidden; 
                    EntropyCheck.Visibility = Visibility.Hidden; 
                    VolumeCheck.Visibility = Visibility.Hidden; 
                    QualityCheck.Visibility = Visibility.Hidden;
                    firstCheck.Visibility = Visibility.Visible; 
                    secondCheck.Visibility = Visibility.Visible;
                }
            }
            else // 체크 해제 -> 버튼 비활성화
            {
                // Unticking either pick ends in RefreshFromState. Its initializing step clears
                // both picks and unticks all boxes, so one untick cancels the whole pair.
                if (firstCheck == box) {firstCheck = null; SwitchInput(box.Name, false);}
                else if (secondCheck == box) {secondCheck = null; SwitchInput(box.Name, false);}
                inputActive = false;
                CalculateButton.IsEnabled = false;
                RefreshFromState();
            }

            // Runs after either branch. After an untick every box is unticked, so neither test
            // passes and nothing is hidden. After a first tick of pressure or temperature, the
            // other one is hidden.
            if (AppContext.GetCurrentItem().RegionCode == 4) //2-phase일 때
            {
                //압력 <-> 온도는 동시에 선택 불가
                if (PressureCheck.IsChecked == true) { TemperatureCheck.Visibility = Visibility.Hidden; }
                if (TemperatureCheck.IsChecked == true) { PressureCheck.Visibility = Visibility.Hidden; }
            }
        }

        /// <summary>
        /// Applies the typed values to the state through Host and then rebuilds the panel from the
        /// result.
        /// </summary>
        private void OnCalculateClick(object sender, RoutedEventArgs e) // 확인버튼
        {
            // A ticked value box, the only kind shown, holds nothing to convert once emptied while
            // typing, so OK leaves the panel as it is until the box holds a number again.
            if (PressureBox.IsVisible && PressureBox.Text.Length == 0 || TemperatureBox.IsVisible && TemperatureBox.Text.Length == 0 ||
                EnthalpyBox.IsVisible && EnthalpyBox.Text.Length == 0 || EntropyBox.IsVisible && EntropyBox.Text.Length == 0 ||
                VolumeBox.IsVisible && VolumeBox.Text.Length == 0 || QualityBox.IsVisible && QualityBox.Text.Length == 0) { return; }
            // The All style needs a complete pair. Every test below accepts the two picks in
            // either order, and the fifteen branches cover every pair of the six properties.
            ConstantKind kind = Host.GetActiveStyle();
            if (kind == ConstantKind.All)
            {
                if (firstCheck != null && secondCheck != null)
                {
                    CheckBox first = firstCheck;
                    CheckBox second = secondCheck;
                    // For example, pressure 0.5 with temperature 150 calls
                    // SetStateByPressureOnTemperatureLine(500000, 423.15).
                    if (first.Name == StringTable.bxn(369354335) && second.Name == StringTable.bxn(369354316) ||
                        first.Name == StringTable.bxn(369354316) && second.Name == StringTable.bxn(369354335))
                    { double pressure = Convert.ToDouble(PressureBox.Text); double temperature = Convert.ToDouble(TemperatureBox.Text) + 273.15; Host.SetStateByPressureOnTemperatureLine(pressure * 1000000, temperature); }
                    else if (first.Name == StringTable.bxn(369354335) && second.Name == StringTable.bxn(369354301) ||
                             first.Name == StringTable.bxn(369354301) && second.Name == StringTable.bxn(369354335))
                    { double pressure = Convert.ToDouble(PressureBox.Text); double enthalpy = Convert.ToDouble(EnthalpyBox.Text); Host.SetStateByPressureOnEnthalpyLine(pressure * 1000000, enthalpy * 1000); }
                    else if (first.Name == StringTable.bxn(369354335) && second.Name == StringTable.bxn(369354258) ||
                             first.Name == StringTable.bxn(369354258) && second.Name == StringTable.bxn(369354335))
                    { double pressure = Convert.ToDouble(PressureBox.Text); double entropy = Convert.ToDouble(EntropyBox.Text); Host.SetStateByPressureOnEntropyLine(pressure * 1000000, entropy * 1000); }
                    else if (first.Name == StringTable.bxn(369354335) && second.Name == StringTable.bxn(369354243) ||
                             first.Name == StringTable.bxn(369354243) && second.Name == StringTable.bxn(369354335))
                    { double pressure = Convert.ToDouble(PressureBox.Text); double volume = Convert.ToDouble(VolumeBox.Text); Host.SetStateByPressureOnVolumeLine(pressure * 1e6, volume); }

                    else if (first.Name == StringTable.bxn(369354316) && second.Name == StringTable.bxn(369354301) ||
                             first.Name == StringTable.bxn(369354301) && second.Name == StringTable.bxn(369354316))
                    { double temperature = Convert.ToDouble(TemperatureBox.Text) + 273.15; double enthalpy = Convert.ToDouble(EnthalpyBox.Text); Host.SetStateByTemperatureOnEnthalpyLine(temperature, enthalpy * 1000); }
                    else if (first.Name == StringTable.bxn(369354316) && second.Name == StringTable.bxn(369354258) ||
                             first.Name == StringTable.bxn(369354258) && second.Name == StringTable.bxn(369354316))
                    { double temperature = Convert.ToDouble(TemperatureBox.Text) + 273.15; double entropy = Convert.ToDouble(EntropyBox.Text); Host.SetStateByTemperatureOnEntropyLine(temperature, entropy * 1000); }
                    else if (first.Name == StringTable.bxn(369354316) && second.Name == StringTable.bxn(369354243) ||
                             first.Name == StringTable.bxn(369354243) && second.Name == StringTable.bxn(369354316))
                    { double temperature = Convert.ToDouble(TemperatureBox.Text) + 273.15; double volume = Convert.ToDouble(VolumeBox.Text); Host.SetStateByTemperatureOnVolumeLine(temperature, volume); }

                    else if (first.Name == StringTable.bxn(369354301) && second.Name == StringTable.bxn(369354258) ||
                             first.Name == StringTable.bxn(369354258) && second.Name == StringTable.bxn(369354301))
                    { double enthalpy = Convert.ToDouble(EnthalpyBox.Text); double entropy = Convert.ToDouble(EntropyBox.Text); Host.SetStateByEnthalpyOnEntropyLine(enthalpy * 1000, entropy * 1000); }
                    else if (first.Name == StringTable.bxn(369354301) && second.Name == StringTable.bxn(369354243) ||
                             first.Name == StringTable.bxn(369354243) && second.Name == StringTable.bxn(369354301))
                    { double enthalpy = Convert.ToDouble(EnthalpyBox.Text); double volume = Convert.ToDouble(VolumeBox.Text); Host.SetStateOnEnthalpyLineByVolume(enthalpy * 1000, volume); }

                    else if (first.Name == StringTable.bxn(369354258) && second.Name == StringTable.bxn(369354243) ||
                             first.Name == StringTable.bxn(369354243) && second.Name == StringTable.bxn(369354258))
                    { double entropy = Convert.ToDouble(EntropyBox.Text); double volume = Convert.ToDouble(VolumeBox.Text); Host.SetStateOnEntropyLineByVolume(entropy * 1000, volume); }

                    else
                    {
                        // Pairs that include quality apply only in region 4. Elsewhere the method
                        // returns before RefreshLayers and the refresh, so the panel stays as it
                        // is.
                        if (AppContext.GetCurrentItem().RegionCode != 4) { return; }

                        if (first.Name == StringTable.bxn(369354335) && second.Name == StringTable.bxn(369354480) ||
                                 first.Name == StringTable.bxn(369354480) && second.Name == StringTable.bxn(369354335))
                        { double pressure = Convert.ToDouble(PressureBox.Text); double quality = Convert.ToDouble(QualityBox.Text); Host.SetStateByPressureOnQualityLine(pressure * 1000000, quality); }
                        else if (first.Name == StringTable.bxn(369354316) && second.Name == StringTable.bxn(369354480) ||
                                 first.Name == StringTable.bxn(369354480) && second.Name == StringTable.bxn(369354316))
                        { double temperature = Convert.ToDouble(TemperatureBox.Text) + 273.15; double quality = Convert.ToDouble(QualityBox.Text); Host.SetStateByTemperatureOnQualityLine(temperature, quality); }
                        else if (first.Name == StringTable.bxn(369354301) && second.Name == StringTable.bxn(369354480) ||
                                 first.Name == StringTable.bxn(369354480) && second.Name == StringTable.bxn(369354301))
                        { double enthalpy = Convert.ToDouble(EnthalpyBox.Text); double quality = Convert.ToDouble(QualityBox.Text); Host.SetStateByEnthalpyOnQualityLine(enthalpy * 1000, quality); }
                        else if (first.Name == StringTable.bxn(369354258) && second.Name == StringTable.bxn(369354480) ||
                                 first.Name == StringTable.bxn(369354480) && second.Name == StringTable.bxn(369354258))
                        { double entropy = Convert.ToDouble(EntropyBox.Text); double quality = Convert.ToDouble(QualityBox.Text); Host.SetStateByEntropyOnQualityLine(entropy * 1000, quality); }
                        else if (first.Name == StringTable.bxn(369354243) && second.Name == StringTable.bxn(369354480) ||
                                 first.Name == StringTable.bxn(369354480) && second.Name == StringTable.bxn(369354243))
                        { double volume = Convert.ToDouble(VolumeBox.Text); double quality = Convert.ToDouble(QualityBox.Text); Host.SetStateByVolumeOnQualityLine(volume, quality); }
                    }
                }
            }
            else // only 1 body !!
            {
                // A single-constant style applies only the one ticked value, with the same unit
                // conversions as the pairs above.
                if (firstCheck != null) // 체크한 것만 반영.
                {
                    CheckBox checkedBox = firstCheck;
                    string name = checkedBox.Name;
                    if (name == StringTable.bxn(369354335))
                    { double pressure = Convert.ToDouble(PressureBox.Text); Host.SetPressure(pressure * 1000000); }
                    else if (name == StringTable.bxn(369354316))
                    { double temperature = Convert.ToDouble(TemperatureBox.Text) + 273.15; Host.SetTemperature(temperature); }
                    else if (name == StringTable.bxn(369354301))
                    { double enthalpy = Convert.ToDouble(EnthalpyBox.Text); Host.SetEnthalpy(enthalpy * 1000); }
                    else if (name == StringTable.bxn(369354258))
                    { double entropy = Convert.ToDouble(EntropyBox.Text); Host.SetEntropy(entropy * 1000); }
                    else if (name == StringTable.bxn(369354243))
                    { double volume = Convert.ToDouble(VolumeBox.Text); Host.SetVolume(volume); }
                    else if (name == StringTable.bxn(369354480))
                    {
                        // Quality is set only in region 4. Otherwise nothing changes, but the
                        // panel is still refreshed below.
                        if (AppContext.GetCurrentItem().RegionCode == 4) { double quality = Convert.ToDouble(QualityBox.Text); Host.SetVapourFraction(quality); }
                    }
                }
            }

            // RefreshLayers runs before the refresh, so RefreshFromState reads the updated current
            // item and ends edit mode.
            Host.RefreshLayers(); // 타당성 검토
            RefreshFromState(); // Tooltip 초기화
        }

        // 스위치
        private void SwitchInput(string name, bool enable)
        {
            // With enable true, the named value's text box is shown and its label collapsed; false
            // reverses this. A name matching no table string changes nothing.
            Visibility shown, hidden;
            if (enable == true) { shown = System.Windows.Visibility.Visible; hidden = Visibility.Collapsed; }
            else { shown = Visibility.Collapsed; hidden = System.Windows.Visibility.Visible; }

            if (name == StringTable.bxn(369354335))
            {
                PressureBox.Visibility = shown; PressureLabel.Visibility = hidden;
            }
            else if (name == StringTable.bxn(369354316))
            {
                TemperatureBox.Visibility = shown; TemperatureLabel.Visibility = hidden;
            }
            else if (name == StringTable.bxn(369354301))
            {
                EnthalpyBox.Visibility = shown; EnthalpyLabel.Visibility = hidden;
            }
            else if (name == StringTable.bxn(369354258))
            {
                EntropyBox.Visibility = shown; EntropyLabel.Visibility = hidden;
            }
            else if (name == StringTable.bxn(369354243))
            {
                VolumeBox.Visibility = shown; VolumeLabel.Visibility = hidden;
            }
            else if (name == StringTable.bxn(369354480))
            {
                QualityBox.Visibility = shown; QualityLabel.Visibility = hidden;
            }
        }

        private void OnValueBoxPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Spaces are kept out of the value boxes by swallowing the key here.
            if (e.Key == Key.Space) { e.Handled = true; }
        }

        // 숫자만 입력 표시
        private void OnValueBoxPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox box = (TextBox)sender;
            // Saves the text as it was before this input, so OnValueBoxTextChanged can restore it
            // if the result is too long or not a number.
            box.Tag = box.Text; // 입력한 숫자 저장

            // The two table strings pass through unchecked; any other input must parse as a short.
            // For example, "7" is accepted and "a" is rejected.
            if (e.Text == StringTable.bxn(369354465) || e.Text == StringTable.bxn(369355324)) { return; }
            short digit;
            if (!short.TryParse(e.Text, out digit)) { e.Handled = true; }
        }

        // 데이터 길이 표시
        private void OnValueBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox box = (TextBox)sender;

            // An empty box is allowed while typing. OK then does nothing until it holds a number.
            if (box.Text.Length == 0) { return; }
            // More than nine characters restores the saved text. For example, a tenth digit typed
            // into "123456789" leaves "123456789", with the caret moved to the end.
            if (box.Text.Length > 9) // 길이를 초과하면
            {
                box.Text = (string)box.Tag;
                box.CaretIndex = box.Text.Length;
                return;
            }
            double value;
            // Text that doesn't parse as a double is replaced by the saved text and the caret goes
            // to the end.
            if (!double.TryParse(box.Text, out value)) // 숫자가 아니라면
            {
                if (!double.TryParse(box.Text, out value))
                {
                    box.Text = (string)box.Tag;
                }
                box.CaretIndex = box.Text.Length;
            }
        }

        // 이동
        private void OnDragBorderMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the window be dragged by the border; it is called from a left-button-down
            // handler, which DragMove requires.
            DragMove();
        }
        /// <summary>
        /// The arrow keys move the state through Host's step methods. Each is marked handled and
        /// the panel refreshed, which also drops any edit in progress; other keys pass through
        /// untouched.
        /// </summary>
        internal void OnWindowPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left) {
				Host.StepLeft();
                FinishKey(e); return; 
            }
            if (e.Key == Key.Right) {
				Host.StepRight();
                FinishKey(e); return; 
            }
            if (e.Key == Key.Up) {
                Host.StepUp(); 
                FinishKey(e); return; 
            }
            if (e.Key == Key.Down)
            {
                Host.StepDown();
                FinishKey(e); return; 
            }
        }
        /// <summary>
        /// Marking the key handled stops later handlers from acting on it, and the refresh shows
        /// the stepped state.
        /// </summary>
        private void FinishKey(KeyEventArgs e) { e.Handled = true; RefreshFromState(); }

        /// <summary>
        /// Places the window at a fixed offset from the given point.
        /// </summary>
        internal void SetPosition(double left, double top)
        {
            this.Left = left + left_infoscreen;
            this.Top = top + top_infoscreen;
        }
    }
} 
