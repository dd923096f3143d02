/*
 * Prints a report of a device parameter set through the standard PrintDocument event cycle.
 * OnBeginPrint resets the page counters, margins and fonts, and OnEndPrint disposes those fonts.
 * OnPrintPage numbers each page, decides from the printer's page range whether it is drawn, and
 * calls DrawPage. DrawPage lays out a header with date, logo and form title, then the path, note
 * and CRC sections and a two-column parameter table. The draw helpers and DrawTable read the
 * shared _doDrawPage flag, so a page outside the range is laid out without any output.
 */
namespace ZeitrelaisKonfigurator {
  using System;
  using System.Drawing;
  using System.Drawing.Printing;
  using System.Resources;
  using System.Reflection;

  class PrintClass : PrintDocument {
    /// <summary>
    /// Margins in GraphicsUnit.Display units, which on a printer are hundredths of an inch, so 40
    /// means 0.4 inch; OnBeginPrint copies them into the margin fields below.
    /// </summary>
    private const int _rRandConst = 40;
    private const int _lRandConst = 40;
    private const int _oRandConst = 40;
    private const int _uRandConst = 40;

    MainForm _mainForm;
    DevParSet _devParSet;

    Font _printFont1;
    Font _printFont2;
    Font _printFont3;
    Font _printFont4;

    int _rRand = 0;
    int _lRand = 0;
    int _oRand = 0;
    int _uRand = 0;

    /// <summary>
    /// Set for each page by OnPrintPage; while it is false, every drawing helper and DrawTable
    /// returns without drawing.
    /// </summary>
    bool _doDrawPage;
    /// <summary>
    /// Counts pages across OnPrintPage calls, skipped ones included, so it can be compared with
    /// FromPage and ToPage.
    /// </summary>
    int _pageNum;
    /// <summary>
    /// Page width minus the right margin, set by DrawPage; DrawTable uses it for the table's right
    /// edge and column width.
    /// </summary>
    int _pageWidth;

    int _anzTextpages;



    /// <summary>
    /// Keeps the default PrinterSettings and sets only its page range and file flag; the range is
    /// honoured only when PrintRange is SomePages.
    /// </summary>
    public PrintClass(MainForm mainForm, DevParSet devParSet, int fromPage, int toPage, Boolean toFile) {

      _mainForm = mainForm;
      _devParSet = devParSet;

      this.PrinterSettings.FromPage = fromPage;
      this.PrinterSettings.ToPage   = toPage;
        this.PrinterSettings.PrintToFile = toFile;
    }


    /// <summary>
    /// Replaces the whole settings object, for example one filled in by a print dialog, so printer,
    /// range and file flag all come from it.
    /// </summary>
    public PrintClass(MainForm mainForm, DevParSet devParSet, PrinterSettings printerSettings) {

      _mainForm = mainForm;
      _devParSet = devParSet;

      this.PrinterSettings = printerSettings;
    }

    private void DrawLine(Graphics g, Pen pen, Point pt1, Point pt2) {
      if(!_doDrawPage) {
        return;
      }

      g.DrawLine(pen, pt1, pt2);
    }

    private void DrawString(Graphics g, String s, Font font, Brush brush, PointF point) {

      if (!_doDrawPage) {
        return;
      }

      g.DrawString(s, font, brush, point);
    }

    private void DrawImage(Graphics g, Image img, PointF point) {
      if (!_doDrawPage) {
        return;
      }

      g.DrawImage(img, point);
    }

    /// <summary>
    /// Draws the title row, then value rows from values[rowIdx] on, until the values run out or the
    /// next row would reach the page bottom. rowIdx is advanced past each drawn row, so passing it
    /// back resumes at the next row with the titles repeated. Returns true only if rows remain.
    /// Example: three values on a tall page draw the titles and all three rows, leave rowIdx at 4
    /// and return false.
    /// </summary>
    private bool DrawTable(PrintPageEventArgs e, int x, int y, String[] titles, Font titleFont, String[][] values, 
                                                 String emptyPlaceholder, Font valueFont, ref int rowIdx) {

      if (!_doDrawPage) {
        return false;
      }

      if (values.Length == 0 || values[0] == null || values[0].Length == 0) {
        return false;
      }

      Graphics g = e.Graphics;


      SizeF size = g.MeasureString("M", titleFont);
      SizeF sizeV = g.MeasureString("M", valueFont);

      Brush brush = new SolidBrush(Color.Black);
      Pen pen = new Pen(brush, 2);
      Pen pen1 = new Pen(brush, 1);

      // Every row, value rows included, takes its height from the title font plus 4 for padding.
      int height   = (int)size.Height + 4;
      // Columns share the width between the side offsets equally, truncated: _pageWidth 810, x 40
      // and two titles give (810 - 80) / 2 = 365.
      int colWidth = (_pageWidth - 2 * x) / titles.Length;

      Point pt = new Point(x, y);                 // first point
      Point pt0 = new Point(x, y);                 // second point

      int rowIndex = 0;
      // rowIndex counts rows drawn in this call, 0 being the title row; rowIdx runs one ahead of
      // the value index, so values[rowIdx - 1] is the row after the titles.
      while (rowIdx <= values.Length) {
        String[] row = (rowIndex == 0) ? titles : values[rowIdx - 1];
        pt0 = new Point(_pageWidth - x, pt.Y);
        g.DrawLine(pen, pt, pt0);

        pt0 = new Point(x, pt.Y + height);
        // row.Length + 1 vertical lines close both the left and the right side of the cells.
        for (int i = 0; i < row.Length + 1; i++) {
          g.DrawLine(pen, pt, pt0);
          pt.X += colWidth;
          pt0.X = pt.X;
        }

        pt0 = new Point(x + 2, pt.Y + 2);
        for (int i = 0; i < row.Length; i++) {
          String text = row[i];
          // A null or empty cell prints as the placeholder, but only when a non-empty placeholder
          // is given.
          g.DrawString((emptyPlaceholder.Length > 0 && (text == null || text.Length <= 0))?emptyPlaceholder:row[i], (rowIndex == 0) ? titleFont : valueFont, brush, pt0);
          pt0.X += colWidth;
        }

        pt = new Point(x, pt.Y + height);
        // Stops before a row whose bottom would reach the page height; rowIdx is then not
        // advanced, so a resumed call does not repeat the last drawn row.
        if (pt.Y + height >= e.PageBounds.Height) {
          break;
        }
        rowIndex++;
        rowIdx++;
      }

      // Bottom line under the last drawn row.
      pt0 = new Point(_pageWidth - x, pt.Y);
      g.DrawLine(pen, pt, pt0);
      pen1.Dispose();
      pen.Dispose();
      brush.Dispose();

      // rowIdx equals values.Length after a break on the last row and values.Length + 1 after a
      // normal end; both mean no rows are left.
      if (rowIdx >= values.Length) {
        return false;       // no more rows to print.
      }

      return true;          // more rows to print available.
    }

    private void DrawPage(PrintPageEventArgs e) {

      Graphics g = e.Graphics;

      // On a printer Display units are hundredths of an inch, the same unit as PageBounds, so
      // margins and bounds can be mixed directly.
      g.PageUnit = System.Drawing.GraphicsUnit.Display;

      _pageWidth = e.PageBounds.Width - _rRand;

      String text = "M";

      SizeF size = g.MeasureString(text, _printFont1);
      Point point = new Point(_lRand, _oRand);

      text = DateTime.Today.ToShortDateString();
      size = g.MeasureString(text, _printFont4);
      // Right-aligns the date inside the margin: page width 850 and text width 70 give 850 - 70 -
      // 40 - 4 = 736.
      point = new Point(e.PageBounds.Width - (int)size.Width - _rRand - 4, _oRand);

      DrawString(g, text, _printFont4, Brushes.Black, point);

      ResourceManager rm = new ResourceManager("ZeitrelaisKonfigurator.Properties.Resources", Assembly.GetExecutingAssembly());
      Image logo = (Image)rm.GetObject("Transportation_Logo");

      // _pageWidth already excludes the right margin, so the logo sits one margin further in than
      // the date: 810 - 200 - 40 - 4 = 566 for a 200-wide logo, two date lines below the top.
      point = new Point(_pageWidth - logo.Width - _rRand - 4, _oRand + (int)(2 * size.Height));
      DrawImage(g, logo, point);


      text = _mainForm.Text;
      text = text.Replace("  ", "||");      // Two Spaces in a row are replaced with '||' ...
      text = text.Split('|')[0];          // ... so that the single Space in 'Set Parameter'(e.g.) remains intact.

      size =  g.MeasureString(text, _printFont1);
      point = new Point(_lRand, _oRand + logo.Height / 2);

      DrawString(g, text, _printFont1, Brushes.Black, point);

      point.X = _lRand;
      // Two title lines plus half the logo height put the next section below the logo, since the
      // title line is taller than the date line the logo is offset by.
      point.Y += (int)(2 * size.Height) + logo.Height / 2;

      text = "Pathname:";

      size = g.MeasureString("M", _printFont2);
      DrawString(g, text, _printFont2, Brushes.Black, point);

      // Each section follows this pattern: bold label, a step of 1.2 label lines, the value in the
      // small font, then two label lines before the next label.
      point.Y += (int)(1.2 * size.Height);
      text = ((_mainForm.OpenedPathName == null) || _mainForm.OpenedPathName.Length == 0) ? "<none>" : _mainForm.OpenedPathName;

      DrawString(g, text, _printFont4, Brushes.Black, point);
      point.Y += (int)size.Height;


      // Next item...........
      size = g.MeasureString("M", _printFont2);
      point.X = _lRand;
      point.Y += (int)(2 * size.Height);

      text = "Global Note:";

      size = g.MeasureString("M", _printFont2);
      DrawString(g, text, _printFont2, Brushes.Black, point);

      point.Y += (int)(1.2 * size.Height);
      text = _mainForm.GlobalNote;

      DrawString(g, text, _printFont4, Brushes.Black, point);
      // Measured after drawing, so a note with several lines moves the next section down by its
      // full height.
      size = g.MeasureString(text, _printFont4);
      point.Y += (int)size.Height;


      // Next item...........
      size = g.MeasureString("M", _printFont2);
      point.X = _lRand;
      point.Y += (int)(2 * size.Height);

      text = "Device Parameter Set CRC:";

      // Only the height of this measurement is used for the spacing that follows.
      size = g.MeasureString(text, _printFont2);
      DrawString(g, text, _printFont2, Brushes.Black, point);

      point.X = _lRand;
      point.Y += (int)(1.2 * size.Height);
      text = _mainForm.XmlFileCRC;
      if (text == null || text.Length == 0) {
        text = "<Device Parameter Set not saved or retrievable>";
      }
      DrawString(g, text, _printFont4, Brushes.Black, point);
      point.Y += (int)(size.Height);



      // Next item...........
      size = g.MeasureString("M", _printFont2);
      point.X = _lRand;
      point.Y += (int)(2 * size.Height);

      text = "Device Parameter Set:";

      size = g.MeasureString(text, _printFont2);
      DrawString(g, text, _printFont2, Brushes.Black, point);

      point.X = _lRand;
      point.Y += (int)(1.2 * size.Height);

      String[] headers = new String[] { "Item", "Value" };
      String[][] values = _mainForm.GetKeyValueStrings(_devParSet);
      int valIdx = 0;
      DrawTable(e, point.X, point.Y, headers, _printFont3, values, "---", _printFont4, ref valIdx);
      logo.Dispose();
    }

    protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e) {
      base.OnBeginPrint(e);

      // Forces portrait layout for every print job.
      DefaultPageSettings.Landscape = false;

      // Resets the per-job state so the same document can be printed again.
      _doDrawPage = false;
      _pageNum = 0;
      _pageWidth = 0;
      _anzTextpages = 0;

      _lRand = _lRandConst;
      // The right margin mirrors the left and the bottom mirrors the top.
      _rRand = _lRand;
      _oRand = _oRandConst;
      _uRand = _oRand;

      // The fonts live for the whole job and are disposed in OnEndPrint, so any font added here
      // must be disposed there too.
      _printFont1 = new Font("Courier", 18, FontStyle.Bold);
      _printFont2 = new Font("Courier", 12, FontStyle.Bold);
      _printFont3 = new Font("Courier", 12, FontStyle.Bold);
      _printFont4 = new Font("Courier", 10);

    }
    protected override void OnEndPrint(System.Drawing.Printing.PrintEventArgs e) {

      _printFont2.Dispose();
      _printFont3.Dispose();
      _printFont4.Dispose();
      _printFont1.Dispose();

      base.OnEndPrint(e);
    }
    protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e) {
      // Pages outside the range are laid out without output until a page is drawn or ToPage is
      // reached. With SomePages 3 to 5, the first call counts pages 1 and 2 silently and draws
      // page 3 on the same sheet.
      do {
        _pageNum++;

        // AllPages draws every page; SomePages draws only FromPage..ToPage; any other range draws
        // nothing.
        _doDrawPage = (PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.AllPages) ||
          ((PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages) &&
            _pageNum >= PrinterSettings.FromPage && _pageNum <= PrinterSettings.ToPage
          ) ? true : false;

        DrawPage(e);

      } while ((!_doDrawPage) && _pageNum < PrinterSettings.ToPage);

      // Another page is requested only while _pageNum is at most _anzTextpages and below ToPage.
      e.HasMorePages = (_pageNum <= _anzTextpages);
      e.HasMorePages = e.HasMorePages && (_pageNum < PrinterSettings.ToPage);

      base.OnPrintPage(e);
    }
  }
}
