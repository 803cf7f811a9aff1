/*
 * Draws a printable report of up to three pages into three DrawingVisuals, one per page. Page one
 * holds a header frame, a centred title naming the active diagram kind, the chart drawn by
 * ReportChartFrame, and a table 740 units down. Pages two and three hold only the frame and
 * further table rows. One method family takes SteamState arrays and labels every row with the
 * active mode; a parallel family takes DiagramSnapshot lists and uses each snapshot's own mode.
 * Each row is written by filling the shared cols_str buffer and then passing it to drawData, so
 * the fill must come right before each draw.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.Generic;

sealed class ReportPrinter
{
    /// <summary>
    /// Content of pages one to three; each render call replaces its visual's previous drawing
    /// through RenderOpen.
    /// </summary>
    internal DrawingVisual page1Visual = new DrawingVisual();
    internal DrawingVisual page2Visual = new DrawingVisual();
    internal DrawingVisual page3Visual = new DrawingVisual();

    private PrintDialog printDlg = new PrintDialog();

    /// <summary>
    /// The page is 800 × 1100. The content area is 730 × 1020 (width 800 − 80 + 10) placed at (40,
    /// 40), so its right edge is at 770.
    /// </summary>
    private static Size m_pageSize  = new Size(800, 1100);
    internal static Size contentSize = new Size(m_pageSize.Width - 80+10, m_pageSize.Height - 80);
    private static Rect m_PageMargins = new Rect(40, 40, contentSize.Width, contentSize.Height);

    /// <summary>
    /// Header labels for the eight data columns, in the order drawHLine places them.
    /// </summary>
    private string[] cols = new string[]{
            FENVOTIA.DS20, FENVOTIA.DS21, FENVOTIA.DS13, FENVOTIA.DS14,
            FENVOTIA.DS15, FENVOTIA.DS16, FENVOTIA.DS17, FENVOTIA.DS18
    };
    /// <summary>
    /// Shared buffer for one table row; addCols or printTableHeaders fills it just before each
    /// drawData call.
    /// </summary>
    private string[] cols_str = new string[8];

    /// <summary>
    /// Indexed by RegionCode, so only codes 0 to 5 can be printed.
    /// </summary>
    private readonly string[] temodes = new string[]
    {
        FENVOTIA.DS29,FENVOTIA.DS30,FENVOTIA.DS31,
        FENVOTIA.DS32,FENVOTIA.DS35,FENVOTIA.DS36
    };

    private AppContext f_zw;
    /// <summary>
    /// Draws the chart on page one from the same AppContext.
    /// </summary>
    private ReportChartFrame f_a2;
    
    internal ReportPrinter(AppContext zw) 
    {
        f_zw = zw;
        f_a2 = new ReportChartFrame(zw);
    }

    internal void RenderPageOne(SteamState[] a2)
    {
        using (DrawingContext dc = this.page1Visual.RenderOpen())
        {
            // Each part gets its own translation, pushed and popped: the frame moves up 16, the
            // title down 15, the chart 10 on both axes, and the table down 740.
            dc.PushTransform(new TranslateTransform(0, -16));
            drawPageFrame(dc, 1);
            dc.Pop();
            dc.PushTransform(new TranslateTransform(0, 15));
            printPstatic(dc);
            dc.Pop();
            dc.PushTransform(new TranslateTransform(10, 10));
            f_a2.Render(dc);
            dc.Pop();
            dc.PushTransform(new TranslateTransform(0, 740));
            printTableHeaders(dc, a2);
            dc.Pop();
        }
    }

    internal void RenderPageTwo(SteamState[] a2)
    {
        using (DrawingContext dc = this.page2Visual.RenderOpen()) { 
            dc.PushTransform(new TranslateTransform(0,-16));
            drawPageFrame(dc, 2);
            dc.Pop();
            // Pages two and three skip the title and chart, so the table starts 30 down.
            dc.PushTransform(new TranslateTransform(0,30));
            printTableHeaders2(dc, a2);
            dc.Pop();
        }
    }

    internal void RenderPageThree(SteamState[] a2)
    {
        using (DrawingContext dc = this.page3Visual.RenderOpen())
        {
            dc.PushTransform(new TranslateTransform(0, -16));
            drawPageFrame(dc, 3);
            dc.Pop();
            dc.PushTransform(new TranslateTransform(0, 30));
            printTableHeaders3(dc, a2);
            dc.Pop();
        }
    }

    /// <summary>
    /// Row 0 holds the labels drawn by drawHLine, row 1 the current item, then comes a rule at 60,
    /// then the point rows from row 3. Row n is drawn 20·n + 10 below the margin: row 1 at 30 and
    /// row 3 at 70, so the rule at 60 separates them.
    /// </summary>
    private void printTableHeaders(DrawingContext dc, SteamState[] a2)
    {
        drawHLine(dc, 20);

        ConstantKind specId = f_zw.GetActiveStyle();
        SteamState a1 = AppContext.GetCurrentItem();

        cols_str[0] = temodes[a1.RegionCode];
        cols_str[1] = printSpecIdName(specId);
        cols_str[2] = AppContext.FormatLongValue(a1.Pressure*1e-6);
        cols_str[3] = AppContext.FormatLongValue(a1.Temperature - 273.15);
        cols_str[4] = AppContext.FormatLongValue(a1.Enthalpy * 1e-3);
        cols_str[5] = AppContext.FormatLongValue(a1.Entropy * 1e-3);
        cols_str[6] = AppContext.FormatLongValue(a1.SpecificVolume);
        cols_str[7] = printd3(a1.Quality);

        drawData(dc, 1, "",FENVOTIA.DS33, cols_str);

        // Line

        double ylin = 60;
        dc.DrawLine(
            new Pen(Brushes.Black, 0.5),
            new Point(m_PageMargins.X + 10, m_PageMargins.Y + ylin),
            new Point(m_PageMargins.X - 10 + m_PageMargins.Width, m_PageMargins.Y + ylin));

        // Rows start at 3 with a numbering offset of −3, so the first point is numbered 0.
        drawData(dc, a2, 3, -3);
    }

    private void printTableHeaders2(DrawingContext dc, SteamState[] a2)
    {
        drawHLine(dc, 20);

        // Page two numbers its rows from 1 + 7 = 8; page three numbers from 1 + 53 = 54.
        drawData(dc, a2, 1,7);
    }

    private void printTableHeaders3(DrawingContext dc, SteamState[] a2)
    {
        drawHLine(dc, 20);
        drawData(dc, a2, 1, 53);
    }

    private void drawData(DrawingContext dc, SteamState[] a2, int i, int numbering_diff)
    {
        // An empty array draws no rows and no closing rule.
        if (a2.Length <= 0) return;

        int p = i;

        string pstad;
        foreach (SteamState point in a2)
        {
            pstad = (p + numbering_diff).ToString() + FENVOTIA.DS10;
            // addCols must fill cols_str before drawData reads it.
            addCols(point);
            drawData(dc, p, pstad, FENVOTIA.DS6, cols_str);
            p++;
        }

        {
            // After the loop, p is one past the last row. Row n's text starts 20·n + 10 below the
            // margin, so the rule at 20 + p·20 lies under the last row's text.
            double ylin = 20 + p * 20;
            dc.DrawLine(
                new Pen(Brushes.Black, 0.5),
                new Point(m_PageMargins.X + 10, m_PageMargins.Y + ylin),
                new Point(m_PageMargins.X - 10 + m_PageMargins.Width, m_PageMargins.Y + ylin));
        }
    }

    /// <summary>
    /// Pressure is scaled by 1e-6, temperature is lowered by 273.15, and enthalpy and entropy are
    /// scaled by 1e-3. For example, 101325 is passed as 0.101325 and 373.15 as 100. Every row shows
    /// the active style's mode.
    /// </summary>
    private void addCols(SteamState v)
    {
        cols_str[0] = temodes[v.RegionCode];
        cols_str[1] = printSpecIdName(f_zw.GetActiveStyle());
        cols_str[2] = AppContext.FormatLongValue(v.Pressure*1e-6);
        cols_str[3] = AppContext.FormatLongValue(v.Temperature-273.15);
        cols_str[4] = AppContext.FormatLongValue(v.Enthalpy*1e-3);
        cols_str[5] = AppContext.FormatLongValue(v.Entropy*1e-3);
        cols_str[6] = AppContext.FormatLongValue(v.SpecificVolume);
        cols_str[7] = printd3(v.Quality);
    }
    internal void RenderListPageOne(List<DiagramSnapshot> a2)
    {
        using (DrawingContext dc = this.page1Visual.RenderOpen())
        {
            dc.PushTransform(new TranslateTransform(0, -16));
            drawPageFrame(dc, 1);
            dc.Pop();
            dc.PushTransform(new TranslateTransform(0, 15));
            printPstatic(dc);
            dc.Pop();
            dc.PushTransform(new TranslateTransform(10, 10));
            f_a2.Render(dc);
            dc.Pop();
            dc.PushTransform(new TranslateTransform(0, 740));
            // Same layout as RenderPageOne, with the rows taken from route snapshots.
            printTableHeaders(dc, a2);
            dc.Pop();
        }
    }

    internal void RenderListPageTwo(List<DiagramSnapshot> a2)
    {
        using (DrawingContext dc = this.page2Visual.RenderOpen())
        {
            dc.PushTransform(new TranslateTransform(0, -16));
            drawPageFrame(dc, 2);
            dc.Pop();
            dc.PushTransform(new TranslateTransform(0, 30));
            printTableHeaders2(dc, a2);
            dc.Pop();
        }
    }

    internal void RenderListPageThree(List<DiagramSnapshot> a2)
    {
        using (DrawingContext dc = this.page3Visual.RenderOpen())
        {
            dc.PushTransform(new TranslateTransform(0, -16));
            drawPageFrame(dc, 3);
            dc.Pop();
            dc.PushTransform(new TranslateTransform(0, 30));
            printTableHeaders3(dc, a2);
            dc.Pop();
        }
    }

    private void printTableHeaders(DrawingContext dc, List<DiagramSnapshot> a2)
    {
        drawHLine(dc, 20);

        ConstantKind specId = f_zw.GetActiveStyle();
        SteamState a1 = AppContext.GetCurrentItem();

        cols_str[0] = temodes[a1.RegionCode];
        cols_str[1] = printSpecIdName(specId);
        cols_str[2] = AppContext.FormatLongValue(a1.Pressure * 1e-6);
        cols_str[3] = AppContext.FormatLongValue(a1.Temperature - 273.15);
        cols_str[4] = AppContext.FormatLongValue(a1.Enthalpy * 1e-3);
        cols_str[5] = AppContext.FormatLongValue(a1.Entropy * 1e-3);
        cols_str[6] = AppContext.FormatLongValue(a1.SpecificVolume);
        cols_str[7] = printd3(a1.Quality);

        drawData(dc, 1, "", FENVOTIA.DS33, cols_str);

        // Line

        double ylin = 60;
        dc.DrawLine(
            new Pen(Brushes.Black, 0.5),
            new Point(m_PageMargins.X + 10, m_PageMargins.Y + ylin),
            new Point(m_PageMargins.X - 10 + m_PageMargins.Width, m_PageMargins.Y + ylin));

        drawData(dc, a2, 3, -3);
    }

    private void printTableHeaders2(DrawingContext dc, List<DiagramSnapshot> a2)
    {
        drawHLine(dc, 20);

        drawData(dc, a2, 1, 7);
    }

    private void printTableHeaders3(DrawingContext dc, List<DiagramSnapshot> a2)
    {
        drawHLine(dc, 20);
        drawData(dc, a2, 1, 53);
    }

    private void drawData(DrawingContext dc, List<DiagramSnapshot> a2, int i, int numbering_diff)
    {
        // An empty list draws no rows and no closing rule.
        if (a2.Count == 0) return;

        string pstad;
        int p = i;
        foreach (DiagramSnapshot point in a2)
        {
            pstad = (p + numbering_diff).ToString() + FENVOTIA.DS10;
            addCols(point);
            drawData(dc, p, pstad, FENVOTIA.DS34, cols_str);
            p++;
        }

        {
            // Same rule placement as in the array overload.
            double ylin = 20 + p * 20;
            dc.DrawLine(
                new Pen(Brushes.Black, 0.5),
                new Point(m_PageMargins.X + 10, m_PageMargins.Y + ylin),
                new Point(m_PageMargins.X - 10 + m_PageMargins.Width, m_PageMargins.Y + ylin));
        }
    }

    private void addCols(DiagramSnapshot v)
    {
        // Uses the snapshot's stored state and its own mode, whereas the SteamState overload uses
        // the active style.
        cols_str[0] = temodes[v.State.RegionCode];
        cols_str[1] = printSpecIdName(v.Mode);
        cols_str[2] = AppContext.FormatLongValue(v.State.Pressure*1e-6);
        cols_str[3] = AppContext.FormatLongValue(v.State.Temperature - 273.15);
        cols_str[4] = AppContext.FormatLongValue(v.State.Enthalpy * 1e-3);
        cols_str[5] = AppContext.FormatLongValue(v.State.Entropy * 1e-3);
        cols_str[6] = AppContext.FormatLongValue(v.State.SpecificVolume);
        cols_str[7] = printd3(v.State.Quality);
    }

    //Zeichnen der Seitenraender und der ersten Zeile
    private void drawPageFrame(DrawingContext dc, int p)
    {
        // The header line has DS23 at the left, the date and time right-aligned 40 units short of
        // the right edge, and the page number at the right edge.
        String str = FENVOTIA.DS23;
        FormattedText fText1 = new FormattedText(str, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
            new Typeface(FENVOTIA.DS9), 12, Brushes.Black);

        // The date and time are formatted under the culture named by DS2. The thread culture is
        // then set to the one named by DS3, which stays in effect for later formatting on this
        // thread.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(FENVOTIA.DS2, false);
        string tsxx1 = System.DateTime.Now.ToLongDateString() + FENVOTIA.DS5 + System.DateTime.Now.ToLongTimeString();
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(FENVOTIA.DS3, false);
        FormattedText fText2 = new FormattedText(tsxx1, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
            new Typeface(FENVOTIA.DS9), 12, Brushes.Black);
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(FENVOTIA.DS3, false);

        //page number
        String pag = FENVOTIA.DS4 + p;

        // RightToLeft flow lays the page number out leftward from its origin, so the text ends at
        // the right margin.
        FormattedText fText3 = new FormattedText(pag, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.RightToLeft,
            new Typeface(FENVOTIA.DS9), 12, Brushes.Black);
        dc.DrawText(fText1, new Point(m_PageMargins.X, m_PageMargins.Y));
        dc.DrawText(fText2, new Point(m_PageMargins.X + m_PageMargins.Width - fText2.Width - 40, m_PageMargins.Y));
        dc.DrawText(fText3, new Point(m_PageMargins.X + m_PageMargins.Width, m_PageMargins.Y));

        // A 1-unit rule 15 below the header text closes the frame.
        double heightLine = 15;

        // horizontal
        dc.DrawLine(
            new Pen(Brushes.Black, 1),
            new Point(m_PageMargins.X, m_PageMargins.Y + heightLine),
            new Point(m_PageMargins.X + m_PageMargins.Width, m_PageMargins.Y + heightLine));
    }

    private void printPstatic(DrawingContext dc)
    {
        // The title is drawn at size 20 and centred: x = margin + (730 − text width) / 2.
        String tubeName = FENVOTIA.DS12 + AppContext.Diagram.ActiveAxis.Kind.ToString();

        FormattedText fText1 = new FormattedText(tubeName, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
            new Typeface(FENVOTIA.DS9), 20, Brushes.Black);

        Point position = new Point(m_PageMargins.X + (m_PageMargins.Width - fText1.Width) / 2, m_PageMargins.Y);

        dc.DrawText(fText1, position);
    }

    private void drawHLine(DrawingContext dc, double yxval)
    {
        // Draws the column labels on the margin line, at the same y as row 0, starting at x = 70
        // and stepping right by fixed widths. A rule is then drawn yxval below them, inset 10 from
        // each side.
        const double charwidths = 30.0;
        double tabX = m_PageMargins.X + charwidths;
        double tabY = m_PageMargins.Y;

        Point ptab = new Point(tabX, tabY);

        drawText(dc, FENVOTIA.DS25, ptab);

        ptab.X += charwidths;

        drawText(dc, FENVOTIA.DS26, ptab);

        ptab.X += 70;

        drawText(dc, cols[0], ptab);

        ptab.X += 110;
        drawText(dc, cols[1], ptab);

        ptab.X += 70;
        drawText(dc, cols[2], ptab);

        ptab.X += 78;
        drawText(dc, cols[3], ptab);

        ptab.X += 57;
        drawText(dc, cols[4], ptab);

        ptab.X += 72;
        drawText(dc, cols[5], ptab);

        ptab.X += 82;
        drawText(dc, cols[6], ptab);

        ptab.X += 72;
        drawText(dc, cols[7], ptab);

        //draw line
        dc.DrawLine(
            new Pen(Brushes.Black, 1),
            new Point(m_PageMargins.X + 10, m_PageMargins.Y + yxval),
            new Point(m_PageMargins.X - 10 + m_PageMargins.Width, m_PageMargins.Y + yxval));

    }

    private void drawData(
        DrawingContext dc,
        int row,
        string strrowno,
        string mwork,
        string[] mstr)
    {
        // Places one row: the number at x = 70, the label at 95, then the eight values starting at
        // 160, with a step of 120 and then steps of 72. Row n lies 20·n + 10 below the margin, and
        // row 0 sits on the margin line itself.
        const double charwidths = 30.0;
        double tabX = m_PageMargins.X + charwidths;
        double tabY = m_PageMargins.Y + row * 20 + 10;

        if (row == 0) tabY = m_PageMargins.Y + 0;

        Point ptab = new Point(tabX, tabY);
        drawText(dc, strrowno, ptab);

        ptab.X += 25;
        drawText(dc, mwork, ptab);

        ptab.X += 65;
        drawText(dc, mstr[0], ptab);

        ptab.X += 120;
        drawText(dc, mstr[1], ptab);

        ptab.X += 72;
        drawText(dc, mstr[2], ptab);

        ptab.X += 72;
        drawText(dc, mstr[3], ptab);

        ptab.X += 72;
        drawText(dc, mstr[4], ptab);

        ptab.X += 72;
        drawText(dc, mstr[5], ptab);

        ptab.X += 72;
        drawText(dc, mstr[6], ptab);

        ptab.X += 72;
        drawText(dc, mstr[7], ptab);
    }

    private string printSpecIdName(ConstantKind specId)
    {
        // The All mode prints as DS24; any other mode prints its enum name.
        if (specId == ConstantKind.All) return FENVOTIA.DS24;
        return specId.ToString();
    }

    private string printd3(double a)
    {
        // Quality outside 0..1 prints DS24; otherwise it is formatted with DS22.
        if (a < 0 || a > 1) return FENVOTIA.DS24;
        return a.ToString(FENVOTIA.DS22);
    }

    //Helper funtion prints text on dc-canvas
    private void drawText(DrawingContext dc, string str, Point pos)
    {
        FormattedText fText = constructFormattedString(str);
        dc.DrawText(fText, pos);
    }

    private FormattedText constructFormattedString(string str)
    {
        return constructFormattedString(str, new Typeface(FENVOTIA.DS9));
    }

    private FormattedText constructFormattedString(string str, Typeface fonttype)
    {
        // All table text is size 14, black, left-to-right, in the current thread culture.
        return new FormattedText(str, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
            fonttype, 14, Brushes.Black);
    }
}
