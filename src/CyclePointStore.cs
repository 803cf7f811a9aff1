/*
 * Keeps a steam-cycle diagram's points in an XML file of FileCyclePoints records, reading them
 * into the diagram and writing them back out. On construction it makes sure the data folder and a
 * default data file exist, then loads that file into the CycleRoute it was given. Import and
 * export let the user pick another XML file through file dialogs. Saving turns diagram nodes, or a
 * built-in six-point sample, into ParFile records. Loading snaps each record onto its line style
 * and inserts it into the diagram, linking it to the point before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Threading;
using System.Windows;

using NorriVio.DiagramHS.v2_4;
using NorriVio.DiagramHS.v2_4.FileDhs;
using FileStreamDhs = System.IO.Stream;
using FileDialogDhs = System.Windows.Forms.OpenFileDialog;
using DialogResultOKDhs = System.Windows.Forms.DialogResult;
using SaveFileDialogDhs = System.Windows.Forms.SaveFileDialog;

sealed class CyclePointStore
{   internal CycleRoute Diagram;
    /// <summary>
    /// Files are written with this version and loaded only when their Version equals it exactly;
    /// any other value makes the file be ignored silently.
    /// </summary>
    private const double mDhsVersion = 2.4;

    //------------------------------------------------- Constructor -------------------------------------------------
    internal CyclePointStore( CycleRoute handle )
    {   Diagram = handle;
        //------------------------------
        MakeFolder();
        // Runs after MakeFolder, because File.Create needs the folder to exist; if the folder
        // could not be made, the failure shows up here as the error message box.
        MakeFile();
        // The file is normally present by now, either from an earlier run or the default sample
        // MakeFile just wrote, so the first start already shows points.
        LoadFromFile();
    }

    //----------------------------------------------- Global Methods ------------------------------------------------
    internal static readonly string DocumentsFolder = string.Concat(
        System.Environment.GetFolderPath( System.Environment.SpecialFolder.Personal ),
        @"\NorriVio - Diagram HS Files" );
    //------------------------------
    internal static readonly string DataFolder = string.Concat( DocumentsFolder, @"\Cycle Diagram" );
    /// <summary>
    /// The fixed data file inside the Cycle Diagram subfolder of the user's personal documents
    /// folder; import and export dialogs also open in that folder.
    /// </summary>
    private static readonly string mDhsDataFile = string.Concat( DataFolder, @"\dhsDataFile.xml" );
    //------------------------------
    private void MakeFolder()
    {   try
        {   if ( !System.IO.Directory.Exists( DataFolder ) )
            {   System.IO.Directory.CreateDirectory( DataFolder );
            }
        }
        catch ( Exception ) { }
    }
    //------------------------------
    private void MakeFile()
    {   try
        {   if ( !File.Exists( mDhsDataFile ) )
            {   using ( FileStream file = File.Create( mDhsDataFile ) )
                {   SaveToFile( file );
                }
            }
        }
        catch ( Exception )
        {   MessageBox.Show( Lng.Error_Message, Lng.Error_Header,
                MessageBoxButton.OK, MessageBoxImage.Error );
        }
    }
    /// <summary>
    /// Any failure here, such as a missing file, malformed XML or a DTD, is caught and ignored, so
    /// the diagram simply starts with no loaded points.
    /// </summary>
    private void LoadFromFile()
    {   try
        {   if ( File.Exists( mDhsDataFile ) )
            {   using ( FileStream file = File.OpenRead( mDhsDataFile ) )
                {   XmlSerializer XmlData = new XmlSerializer( typeof( FileCyclePoints ) );
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // With DTDs prohibited the reader throws when it meets one, and with no
                    // resolver it fetches no external resources, so such a file ends up in the
                    // empty catch.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    FileCyclePoints dataFile = XmlData.Deserialize( XmlReader.Create( file, settings ) ) as FileCyclePoints;
                    // Both the exact version match and a non-null record array are needed before
                    // anything reaches the diagram.
                    if ( dataFile.Version == mDhsVersion && null != dataFile.pars )
                    {   GenPointsFromFile( dataFile );
                    }
                }
            }
        }
        catch ( Exception ) { }
    }

    //----------------------------------------------- External Methods ----------------------------------------------
    internal bool ConfirmReset()
    {   bool res = false;
        //------------------------------
        if ( MessageBoxResult.OK == MessageBox.Show(
            Lng.Save_Common_Message, Lng.Error_Header,
            MessageBoxButton.OKCancel, MessageBoxImage.Information ) )
        {   Diagram.SetLastIndex( -1 );
            Diagram.SetSelectedIndex( -1 );
            //------------------------------
            res = true;
        }
        // True only when the user pressed OK; before that, the last and selected indices are both
        // set to -1, while Cancel leaves them as they were.
        return res;
    }
    //------------------------------
    internal bool ImportCycles()
    {   bool res = false;
        //------------------------------
        try
        {   if ( !Directory.Exists( DataFolder ) )
            {   Directory.CreateDirectory( DataFolder );
            }
            //------------------------------
            FileDialogDhs openFile = new FileDialogDhs();
            openFile.InitialDirectory = DataFolder;
            openFile.Filter = @"xml Diagram HS (*.xml)|*.xml";
            openFile.FilterIndex = 2;
            openFile.RestoreDirectory = true;
        
            // The dialog filter has just one entry, the .xml pattern; the file is read with the
            // same reader settings as the startup load.
            if ( openFile.ShowDialog() == DialogResultOKDhs.OK )
            {   using ( FileStreamDhs file = openFile.OpenFile() )
                {   XmlSerializer XmlData = new XmlSerializer( typeof( FileCyclePoints ) );
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    FileCyclePoints dataFile = XmlData.Deserialize( XmlReader.Create( file, settings ) ) as FileCyclePoints;
                    if ( dataFile.Version == mDhsVersion && null != dataFile.pars )
                    {   GenPointsFromFile( dataFile );
                    }
                }
                // Set once the chosen file was read without an exception, even if the version
                // check skipped it, so true does not guarantee that points were added.
                res = true;
            }
        }
        catch ( Exception )
        {   MessageBox.Show( Lng.Error_Message, Lng.Error_Header,
                MessageBoxButton.OK, MessageBoxImage.Error );
        }
        return res;
    }
    //------------------------------
    internal bool ExportCycles()
    {   bool res = false;
        //------------------------------
        try
        {   if ( !Directory.Exists( DataFolder ) )
            {   Directory.CreateDirectory( DataFolder );
            }
            //------------------------------
            SaveFileDialogDhs saveFile = new SaveFileDialogDhs();
            saveFile.InitialDirectory = DataFolder;
            saveFile.Filter = @"xml Diagram HS (*.xml)|*.xml";
            saveFile.FilterIndex = 2;
            saveFile.RestoreDirectory = true;
            //------------------------------
            if ( saveFile.ShowDialog() == DialogResultOKDhs.OK )
            {   using ( FileStreamDhs file = saveFile.OpenFile() )
                {   SaveCyclesToFile( file );
                }
                //------------------------------
                res = true;
            }
        }
        catch ( Exception )
        {   MessageBox.Show( Lng.Error_Message, Lng.Error_Header,
                MessageBoxButton.OK, MessageBoxImage.Error );
        }
        // True when the user confirmed a target and writing finished; cancelling returns false
        // without a message, and an exception shows the error box and returns false.
        return res;
    }

    //------------------------------
    private void SaveToFile( FileStreamDhs file )
    {   //------------------------------
        XmlSerializer XmlData = new XmlSerializer( typeof( FileCyclePoints ) );
        FileCyclePoints dataFile = new FileCyclePoints();
        //------------------------------
        Thread.CurrentThread.CurrentCulture = Lng.en_US;
        // Date and time text is formatted while the thread culture is Lng.en_US, so the stored
        // strings follow that culture whatever the user's settings are.
        dataFile.Version = mDhsVersion;
        dataFile.strDate = DateTime.Now.ToShortDateString();
        dataFile.strTime = DateTime.Now.ToShortTimeString();
        //------------------------------
        Thread.CurrentThread.CurrentCulture = Lng.CurrCult;
        // From here the thread culture is Lng.CurrCult again; the ParFile values are numbers, and
        // the serializer writes them independently of this culture.
        List<ParFile> pars = new List<ParFile>();
        ParFile record = null;
        //------------------------------
        //  в этой версии генерация по Всем Параметрам
        //
        record = new ParFile();
        // Start point: entropy 5700 and enthalpy 3.1e6 fix a state on the entropy segments, and
        // the pressure, temperature, volume, quality and region are read back from it.
        record.Const = LineStyleRegistry.GetLineName( ConstantKind.All );
        record.Enthalpy = 3.1e6;
        record.Entropy = 5700d;
        SteamState[] points = SteamSegments.BuildEntropySegments( record.Entropy );
        SteamState pt = SteamSegments.InterpolateEntropySegmentsByEnthalpy( points, record.Entropy, record.Enthalpy );

        record.state = pt.RegionCode;
        record.Pressure = pt.Pressure;
        record.Temperature = pt.Temperature;
        record.Volume = pt.SpecificVolume;
        record.Quality = pt.Quality;
        pars.Add( record );

        // Each later record carries one value from the record before it and adds a fixed second
        // value; here it takes the start point's volume, with entropy 5500.
        ParFile recordV = new ParFile();
        recordV.Const = LineStyleRegistry.GetLineName( ConstantKind.Vconst );
        recordV.Entropy = 5500d;
        recordV.Volume = record.Volume;
        points = SteamSegments.BuildVolumeSegments( recordV.Volume );
        pt = SteamSegments.InterpolateVolumeSegmentsByEntropy( points, recordV.Volume, recordV.Entropy );

        recordV.state = pt.RegionCode;
        recordV.Pressure = pt.Pressure;
        recordV.Temperature = pt.Temperature;
        recordV.Enthalpy = pt.Enthalpy;
        recordV.Quality = pt.Quality;
        pars.Add( recordV );

        // Takes recordV's temperature and moves along that isotherm to entropy 6000.
        ParFile recordT = new ParFile();
        recordT.Const = LineStyleRegistry.GetLineName( ConstantKind.Tconst );
        recordT.Temperature = recordV.Temperature;
        recordT.Entropy = 6000d;
        points = SteamSegments.BuildTemperatureSegments( recordT.Temperature );
        pt = SteamSegments.InterpolateTemperatureSegmentsByEntropy( points, recordT.Temperature, recordT.Entropy );

        recordT.state = pt.RegionCode;
        recordT.Pressure = pt.Pressure;
        recordT.Enthalpy = pt.Enthalpy;
        recordT.Volume = pt.SpecificVolume;
        recordT.Quality = pt.Quality;
        pars.Add( recordT );

        // Takes recordT's pressure and goes back to entropy 5500 along that isobar.
        ParFile recordP = new ParFile();
        recordP.Const = LineStyleRegistry.GetLineName( ConstantKind.Pconst );
        recordP.Pressure = recordT.Pressure;
        recordP.Entropy = 5500d;
        points = SteamSegments.BuildPressureSegments( recordP.Pressure );
        pt = SteamSegments.InterpolatePressureSegmentsByEntropy( points, recordP.Pressure, recordP.Entropy );

        recordP.state = pt.RegionCode;
        recordP.Temperature = pt.Temperature;
        recordP.Enthalpy = pt.Enthalpy;
        recordP.Volume = pt.SpecificVolume;
        recordP.Quality = pt.Quality;
        pars.Add( recordP );

        // Uses recordP's entropy, which is 5500, and drops to enthalpy 2.6e6 along it.
        ParFile recordS = new ParFile();
        recordS.Const = LineStyleRegistry.GetLineName( ConstantKind.Sconst );
        recordS.Entropy = recordP.Entropy;
        recordS.Enthalpy = 2.6e6;
        points = SteamSegments.BuildEntropySegments( recordS.Entropy );
        pt = SteamSegments.InterpolateEntropySegmentsByEnthalpy( points, recordS.Entropy, recordS.Enthalpy );

        recordS.state = pt.RegionCode;
        recordS.Pressure = pt.Pressure;
        recordS.Temperature = pt.Temperature;
        recordS.Volume = pt.SpecificVolume;
        recordS.Quality = pt.Quality;
        pars.Add( recordS );

        // Keeps recordS's quality and picks the point where the temperature is 500 on that quality
        // line; this record stores its computed entropy instead of taking it as an input.
        ParFile recordX = new ParFile();
        recordX.Const = LineStyleRegistry.GetLineName( ConstantKind.Xconst );
        recordX.Quality = recordS.Quality;
        recordX.Temperature = 500d;
        points = SteamSegments.BuildQualitySegments( recordX.Quality );
        pt = SteamSegments.InterpolateQualitySegmentsByTemperature( points, recordX.Quality, recordX.Temperature );

        recordX.state = pt.RegionCode;
        recordX.Pressure = pt.Pressure;
        recordX.Enthalpy = pt.Enthalpy;
        recordX.Entropy = pt.Entropy;
        recordX.Volume = pt.SpecificVolume;
        pars.Add( recordX );
        //------------------------------
        dataFile.pars = pars.ToArray();
        // The six records are written in building order, so on load the first becomes the origin
        // and the rest are chained in this sequence.
        XmlData.Serialize( file, dataFile );
    }

    //------------------------------
    private void SaveCyclesToFile( FileStreamDhs file )
    {   FileCyclePoints dataFile = new FileCyclePoints();
        //------------------------------
        Thread.CurrentThread.CurrentCulture = Lng.en_US;
        // Exports use the same version and culture-specific date and time stamp as the default
        // file, so they pass the version check on import.
        dataFile.Version = mDhsVersion;
        dataFile.strDate = DateTime.Now.ToShortDateString();
        dataFile.strTime = DateTime.Now.ToShortTimeString();
        //------------------------------
        Thread.CurrentThread.CurrentCulture = Lng.CurrCult;
        List<ParFile> pars = new List<ParFile>();
        // The first node is always written with the All kind, whatever its own mode is, which
        // matches GenPointsFromFile treating record 0 as the All origin.
        DiagramSnapshot first = Diagram.GetFirstNode();
        ParFile record = new ParFile();
        record.Const = LineStyleRegistry.GetLineName( ConstantKind.All );
        record.state = first.State.RegionCode;
        record.Pressure = first.State.Pressure;
        record.Temperature = first.State.Temperature;
        record.Enthalpy = first.State.Enthalpy;
        record.Entropy = first.State.Entropy;
        record.Volume = first.State.SpecificVolume;
        record.Quality = first.State.Quality;
        pars.Add( record );
        //------------------------------
        DiagramSnapshot[] nodes = Diagram.GetNodesAfterFirst();
        // Each later node keeps its own mode as the Const name, so a reload snaps it onto the same
        // kind of line.
        foreach ( DiagramSnapshot node in nodes )
        {   record = new ParFile();
            record.Const = LineStyleRegistry.GetLineName( node.Mode );
            record.state = node.State.RegionCode;
            record.Pressure = node.State.Pressure;
            record.Temperature = node.State.Temperature;
            record.Enthalpy = node.State.Enthalpy;
            record.Entropy = node.State.Entropy;
            record.Volume = node.State.SpecificVolume;
            record.Quality = node.State.Quality;
            pars.Add( record );
        }
        //------------------------------
        dataFile.pars = pars.ToArray();
        XmlSerializer XmlData = new XmlSerializer( typeof( FileCyclePoints ) );
        XmlData.Serialize( file, dataFile );
    }

    //------------------------------
    private void GenPointsFromFile( FileCyclePoints dataFile )
    {   if ( null == dataFile.pars )
        {   return;
        }
        //------------------------------
        ParFile[] pars = dataFile.pars;
        //------------------------------
        ParFile record = pars[0];
        // Record 0 sets the start point; its stored Const text is not read, and it is always
        // placed with the All style.
        SteamState ptStart = new SteamState();
        ptStart.RegionCode = record.state;
        ptStart.Pressure = record.Pressure;
        ptStart.Temperature = record.Temperature;
        ptStart.Enthalpy = record.Enthalpy;
        ptStart.Entropy = record.Entropy;
        ptStart.SpecificVolume = record.Volume;
        ptStart.Quality = record.Quality;
        //------------------------------
        ChartStyleBase state = LineStyleRegistry.GetLineStyle( ConstantKind.All );
        // The stored values are passed through GetNeighbor, so the node holds the state that style
        // returns rather than the raw file values.
        SteamState pt = state.GetNeighbor( ptStart );
        DiagramSnapshot cycle = new DiagramSnapshot();
        cycle.Mode = ConstantKind.All;
        cycle.State = pt;
        cycle.Path = new SteamState[ 0 ];
        //------------------------------
        Diagram.InsertNode( cycle, true );
        // The first node gets an empty path, since nothing comes before it, and is inserted with
        // true and made the diagram origin.
        Diagram.SetOrigin( cycle.State );
        //------------------------------
        SteamState ptV = pt;
        // Records from index 1 onward are read in file order, and each is connected to the state
        // placed just before it.
        for ( int i = 1; i < pars.Length; i++ )
        {   record = pars[ i ];
            //------------------------------
            ptStart = new SteamState();
            ptStart.RegionCode = record.state;
            ptStart.Pressure = record.Pressure;
            ptStart.Temperature = record.Temperature;
            ptStart.Enthalpy = record.Enthalpy;
            ptStart.Entropy = record.Entropy;
            ptStart.SpecificVolume = record.Volume;
            ptStart.Quality = record.Quality;
            //------------------------------
            ConstantKind cCurrent = LineStyleRegistry.ParseLineKind( record.Const );
            ChartStyleBase stateC = LineStyleRegistry.GetLineStyle( cCurrent );
            pt = stateC.GetNeighbor( ptStart );
            //------------------------------
            DiagramSnapshot cycleC = new DiagramSnapshot();
            cycleC.Mode = cCurrent;
            cycleC.State = pt;
            // Path and Envelope both run from the previous placed state ptV to this one along the
            // current line style, so the segment follows that record's constant.
            cycleC.Path = stateC.Connect( ptV, pt );
            cycleC.Envelope = stateC.Interpolate( ptV, pt );
            //------------------------------
            ptV = pt;
            Diagram.InsertNode( cycleC, false );
        }
    }
}
