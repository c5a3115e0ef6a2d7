/*
 * Builds and prints a one-page hydrogen sensor report with System.Drawing printing. The
 * constructor keeps the sensor, calibration and configuration data, drops calibration records not
 * marked present, sorts the rest by time and hooks the page handler onto a PrintDocument.
 * PrintReport starts printing, and the page handler then draws from top to bottom with a running
 * X/Y cursor: logo and title, a system block, a sensor block, a table and graph of the calibration
 * records, then the generated-by line and a signature line. The nested GraphInfo scales
 * resistances into graph coordinates for the plot drawn beside the table.
 */
using System.Drawing;
using System.Drawing.Printing;
using System;

using Agilent.Analytical.WS7890.Client;
using System.Collections.Generic;
using System.Linq;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// The report texts come from the i18N resource class, and positions are fixed offsets from the
    /// page margins, so the whole report is laid out for a single page.
    /// </summary>
    public class H2Report
    {
        /// <summary>
        /// Shares its Records array with the calibrationInfo argument, so after construction it
        /// holds only present records, sorted by time.
        /// </summary>
        HydrogenSensorCalibrationInfo m_calib;
        HydrogenSensorInfo m_sensor;
        GCContextualMethod m_config;
        PrintDocument m_document;
        private string m_generatedBy;
        private string m_gcManufDate;
        private string m_sensorStatus;


        /// <summary>
        /// Filtering and sorting run once, here, so every print uses the prepared records. The
        /// resulting array replaces Records on the caller's calibrationInfo object, which m_calib
        /// references, so the caller sees the change too. An empty or all-absent record set leaves
        /// an empty array, which the table and graph still handle.
        /// </summary>
        public H2Report(HydrogenSensorInfo sensorInfo, HydrogenSensorCalibrationInfo calibrationInfo, GCContextualMethod config, string GeneratedBy, string GC_ManufDate,string sensorStatus)
        {
            m_sensor = sensorInfo;
            m_calib = calibrationInfo;
            m_config = config;
            m_generatedBy = GeneratedBy;
            m_gcManufDate = GC_ManufDate;
            m_sensorStatus = sensorStatus;
            // Got to remove non present values
            List<HydrogenSensorCalibrationRecord> filteredCalibrationData = new List<HydrogenSensorCalibrationRecord>();
            foreach( HydrogenSensorCalibrationRecord record  in m_calib.Records)
            {
                // Absent records are dropped here, so later code can treat each remaining record
                // as present.
                if (record.Present)
                {
                    filteredCalibrationData.Add(record);
                }
            }

            // Sort 
            filteredCalibrationData.Sort(
                delegate(HydrogenSensorCalibrationRecord r1, HydrogenSensorCalibrationRecord r2)
                {
                    // Orders records oldest first by UTC_Time; List.Sort is not stable, so records
                    // with equal times may come out in any order.
                    if (r1.UTC_Time == r2.UTC_Time)
                    {
                        return 0;
                    }

                    return (r1.UTC_Time < r2.UTC_Time) ? -1 : 1;
                }
                );

            // Set back to calibration info
            calibrationInfo.Records = filteredCalibrationData.ToArray();

            // No printer settings are changed, so Print uses the PrintDocument defaults.
            m_document = new PrintDocument();
            m_document.PrintPage += new PrintPageEventHandler(m_document_PrintPage);
        }

        /// <summary>
        /// Layout cursor, shared between the page handler and PrintReportTable through ref; the
        /// handler resets it to the top-left margin on each page event.
        /// </summary>
        float currentX = 0;
        float currentY = 0;

        /// <summary>
        /// Draws the whole report in one pass. Each block draws a string, measures the same string
        /// with the same font, and advances currentY by its height plus a gap. A change to a text
        /// or font must therefore be made in both the DrawString and MeasureString calls, or lines
        /// overlap.
        /// </summary>
        void m_document_PrintPage(object sender, PrintPageEventArgs e)
        {
            currentX = e.MarginBounds.Left;
            currentY = e.MarginBounds.Top;

            Font headerFont = new Font(FontFamily.GenericSerif, 24);
            Font subHeaderFont = new Font(FontFamily.GenericSerif, 16);
            Font regularFont = new Font(FontFamily.GenericSerif, 12);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            Pen truePen = new Pen(blackBrush);
            
            // Draw HeadLogo Line
            e.Graphics.DrawImage(i18N.logo, new PointF(currentX, currentY));
            // The logo height moves the cursor below the image before the title is drawn.
            currentY += i18N.logo.Height;
            e.Graphics.DrawString(i18N.H2ReportHeader, headerFont, blackBrush, new PointF(currentX, currentY));
            SizeF stringSize = e.Graphics.MeasureString(i18N.H2ReportHeader, headerFont);
            // Moves 2 units under the title so the rule sits just beneath it.
            currentY += stringSize.Height + 2;
            e.Graphics.DrawLine(truePen, new PointF(currentX, currentY), new PointF(e.MarginBounds.Right, currentY));

            // Draw System Information
            currentY += 10;
            e.Graphics.DrawString(i18N.H2ReportSystemInformation, subHeaderFont, blackBrush, new PointF(currentX, currentY));
            stringSize = e.Graphics.MeasureString(i18N.H2ReportSystemInformation, subHeaderFont);
            currentY += stringSize.Height + 2;
            e.Graphics.DrawLine(truePen, new PointF(currentX, currentY), new PointF(e.MarginBounds.Right, currentY));
            // S/N and date
            currentY += 5;
            e.Graphics.DrawString(string.Format (i18N.H2ReportGCSNFormat
                ,m_config.configuration.ConnectionSettings.SerialNumber), regularFont, blackBrush, new PointF(currentX, currentY));
            stringSize = e.Graphics.MeasureString(string.Format (i18N.H2ReportGCSNFormat
                ,m_config.configuration.ConnectionSettings.SerialNumber), regularFont);
            float rightColumn = currentX + stringSize.Width + 10;
            // The second row sits 5 units under the first; right-column entries reuse currentY and
            // nextLine so both columns align.
            float nextLine = currentY + stringSize.Height + 5;
            e.Graphics.DrawString(string.Format(i18N.H2ReportGCManufDateFormat, m_gcManufDate ), regularFont, blackBrush, new PointF(currentX, nextLine));
            stringSize = e.Graphics.MeasureString(string.Format(i18N.H2ReportGCManufDateFormat, m_gcManufDate), regularFont);
            rightColumn = Math.Max(rightColumn, currentX + stringSize.Width + 10);
            // Created on
            e.Graphics.DrawString(string.Format(i18N.H2ReportGeneratedOn, System.DateTime.Now.ToString() ), regularFont, blackBrush, new PointF(rightColumn, currentY));
            // sensor status
            e.Graphics.DrawString(string.Format(i18N.H2ReportSensorStatus,m_sensorStatus), regularFont, blackBrush, new PointF(rightColumn, nextLine));

            // stringSize here holds the manufacturing date measurement, so the next section starts
            // 15 units below the second row.
            currentY = nextLine + stringSize.Height + 15;
            // Draw Sensor information
            e.Graphics.DrawString(i18N.H2ReportSystemInformation, subHeaderFont, blackBrush, new PointF(currentX, currentY));
            stringSize = e.Graphics.MeasureString(i18N.H2ReportSystemInformation, subHeaderFont);
            currentY += stringSize.Height + 2;
            e.Graphics.DrawLine(truePen, new PointF(currentX, currentY), new PointF(e.MarginBounds.Right, currentY));
            currentY += 5;
            e.Graphics.DrawString(string.Format (i18N.H2ReportSensorManufID, m_sensor.ManufacturingID), regularFont, blackBrush, new PointF(currentX, currentY));
            stringSize = e.Graphics.MeasureString(string.Format (i18N.H2ReportSensorManufID, m_sensor.ManufacturingID), regularFont);
            // The same two-column scheme as above, now with three rows: currentY, nextLine and
            // nextNextLine.
            rightColumn = currentX + stringSize.Width + 10;
            nextLine = currentY + stringSize.Height + 5;
            e.Graphics.DrawString(string.Format (i18N.H2ReportSensorManufacturingDate, GetDateTimeFromUint( m_sensor.ManufacturingDate).ToShortDateString())
                , regularFont, blackBrush, new PointF(currentX, nextLine));
            stringSize = e.Graphics.MeasureString(string.Format (i18N.H2ReportSensorManufacturingDate, GetDateTimeFromUint( m_sensor.ManufacturingDate).ToShortDateString()), regularFont);
            rightColumn = Math.Max(rightColumn, currentX + stringSize.Width + 10);
            float nextNextLine = nextLine + stringSize.Height + 5;
            // Draw next line
            e.Graphics.DrawString(string.Format (i18N.H2ReportSensorInstallDate, GetDateTimeFromUint( m_calib.Installed_UTC_Time).ToShortDateString()),
                regularFont, blackBrush, new PointF(currentX, nextNextLine));
            stringSize = e.Graphics.MeasureString(string.Format (i18N.H2ReportSensorInstallDate, GetDateTimeFromUint( m_calib.Installed_UTC_Time).ToShortDateString()), regularFont);
            rightColumn = Math.Max(rightColumn, currentX + stringSize.Width + 10);
            // The right column holds bottle lot, bottle expiry and factory resistance, aligned to
            // the three left rows.
            e.Graphics.DrawString(string.Format(i18N.H2ReportBottleLotNumber, m_sensor.BottleLotNumber), regularFont, blackBrush, new PointF(rightColumn, currentY));
            e.Graphics.DrawString(string.Format(i18N.H2ReportBottleExpDate, m_sensor.BottleExpirationDate), regularFont, blackBrush, new PointF(rightColumn, nextLine));
            e.Graphics.DrawString(string.Format(i18N.H2ReportFactoryCalib, m_sensor.ManufacturingResistance), regularFont, blackBrush, new PointF(rightColumn, nextNextLine));


            stringSize = e.Graphics.MeasureString(string.Format (i18N.H2ReportFactoryCalib, m_sensor.ManufacturingResistance), regularFont);
            // The section ends 15 units under the third row, measured by the factory calibration
            // line.
            currentY = nextNextLine + stringSize.Height + 15;

            // Print Data table
            PrintReportTable(ref currentX, ref currentY, e.Graphics, m_calib);
            // PrintReportTable has advanced currentY below the 21 table rows, 420 units from its
            // top. The graph beside it ends 410 units down, so the table bottom decides where this
            // text goes.
            currentY += 30;
            e.Graphics.DrawString(string.Format(i18N.H2ReportGeneratedBy, m_generatedBy), subHeaderFont, blackBrush, new PointF(currentX, currentY));
            stringSize = e.Graphics.MeasureString(string.Format(i18N.H2ReportGeneratedBy, m_generatedBy), subHeaderFont);
            currentY += stringSize.Height + 30;
            e.Graphics.DrawString(i18N.H2ReportSignature, subHeaderFont, blackBrush, new PointF(currentX, currentY));
            stringSize = e.Graphics.MeasureString(i18N.H2ReportSignature, subHeaderFont);
            // The signature line is 300 units long, starting 5 units right of the label and 5
            // units below its measured box.
            e.Graphics.DrawLine(truePen, new PointF(currentX + stringSize.Width + 5, currentY + stringSize.Height + 5), new PointF(currentX + stringSize.Width + 305, currentY + stringSize.Height + 5));
            // Only one page is ever printed; content drawn past the page is lost rather than
            // carried to a next page.
            e.HasMorePages = false;
        }


        /// <summary>
        /// Treats the value as seconds since 1970-01-01; for example, 86400 gives 1970-01-02. The
        /// result's Kind is Unspecified, so ToShortDateString shows that date without any time zone
        /// shift.
        /// </summary>
        internal static DateTime GetDateTimeFromUint(uint unixTime)
        {
            return new DateTime(1970,1,1).AddSeconds(unixTime);
        }

        
        /// <summary>
        /// Draws the graph 260 units right of the table (a 250-wide table plus a 10-unit gap) at
        /// the same top, then the header row and exactly 20 data rows. x is not changed, and y ends
        /// 21 × 20 = 420 units lower. Records beyond the twentieth are plotted on the graph but not
        /// listed.
        /// </summary>
        private void PrintReportTable(ref float x, ref float y, Graphics graphics, HydrogenSensorCalibrationInfo info)
        {
            float graphX = x + 260;

            PrintGraph(graphX, y, info, graphics);
            // First Print The Header

            PrintReportRow(i18N.H2ReportDate, i18N.H2ReportResistance, ref x, ref y, graphics, true);

            // Always draws 20 rows so the table keeps a fixed height; rows with no record use a
            // newly constructed one.
            for (int i = 0; i < 20; i++)
            {
                HydrogenSensorCalibrationRecord record = new HydrogenSensorCalibrationRecord();
                // For indexes past the end, the new record's Present flag decides whether its date
                // and resistance text is drawn; the cell outlines are drawn either way.
                if (i < info.Records.Length)
                {
                    record = info.Records[i];
                }
                DateTime dtGetDate1970 = new DateTime(1970,1,1);

                DateTime dtTime = dtGetDate1970.AddSeconds(record.UTC_Time);
                // Dates use the same 1970-based seconds conversion as GetDateTimeFromUint.
                PrintReportRow(dtTime.ToShortDateString(), record.Resistance.ToString()
                    , ref x, ref y, graphics, record.Present);
            }
        }

        /// <summary>
        /// The graph area is 330 wide and 350 high, with axes from (x+50, y+20) down to (x+50,
        /// y+410) and across to (x+390, y+410). Points are flipped with y + 390 - point.Y because
        /// page Y grows downward. The padded minimum therefore sits 20 units above the bottom axis,
        /// and the padded maximum sits at y + 40.
        /// </summary>
        private void PrintGraph(float x, float y, HydrogenSensorCalibrationInfo info, Graphics graphics)
        {
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            Pen truePen = new Pen(blackBrush);
            Font subHeaderFont = new Font(FontFamily.GenericSerif, 7);

            //Draw Graph Background.
            GraphInfo calibInfo = new GraphInfo(330, 350, info);

            // Draw Points
            foreach (PointF point in calibInfo.Points)
            {
                // Points start 10 units inside the plot width, so with the 60 offset the first
                // lands at x + 70 and the last at x + 380, inside the 50 to 390 axis span.
                PlotSymbol(graphics, x + 60 + point.X, y + 390 - point.Y);
            }

            // Draw Top Header String - Resistance
            SizeF stringSize;
            stringSize = graphics.MeasureString(i18N.H2ReportResistance, subHeaderFont);
            // Centers the axis title over the left axis and places its bottom 5 units above the
            // axis top.
            graphics.DrawString(i18N.H2ReportResistance, subHeaderFont, blackBrush, new PointF(x + 50 - stringSize.Width / 2, y + 15 - stringSize.Height));

            // Draw Left Axes
            graphics.DrawLine(truePen, new PointF(x + 50, y + 20), new PointF(x + 50, y + 410));
            // Draw Bottom Axes
            graphics.DrawLine(truePen, new PointF(x + 50, y + 410), new PointF(x + 390, y + 410));
            // Draw Bottom Header String - Date
            stringSize = graphics.MeasureString(i18N.H2ReportDate, subHeaderFont);
            // The Date label sits right of the bottom axis end, centered vertically on it.
            graphics.DrawString(i18N.H2ReportDate, subHeaderFont, blackBrush, new PointF(x + 395, y + 410 - stringSize.Height / 2));

            //Draw Values
            // Max
            graphics.DrawLine(truePen, new PointF(x + 46, y+ 390 - calibInfo.MaxPoint.Y), new PointF(x + 54, y + 390 - calibInfo.MaxPoint.Y));
            // MaxR, MinR and AvgR are truncated to int, and max and min include the 5% padding, so
            // the tick labels show the padded range rather than the raw extremes.
            stringSize = graphics.MeasureString(calibInfo.MaxR.ToString(), subHeaderFont);
            // Right-aligns the label to end 3 units left of the 8-unit tick mark and centers it on
            // the tick height.
            graphics.DrawString(calibInfo.MaxR.ToString(), subHeaderFont, blackBrush, new PointF(x + 43 - stringSize.Width,y+ 390 - calibInfo.MaxPoint.Y-stringSize.Height/2));
            
            // MIN
            graphics.DrawLine(truePen, new PointF(x + 46, y + 390 - calibInfo.MinPoint.Y), new PointF(x + 54, y + 390 - calibInfo.MinPoint.Y));
            stringSize = graphics.MeasureString(calibInfo.MinR.ToString(), subHeaderFont);
            graphics.DrawString(calibInfo.MinR.ToString(), subHeaderFont, blackBrush, new PointF(x + 43 - stringSize.Width,y+ 390 - calibInfo.MinPoint.Y-stringSize.Height/2));
     
            // Avg
            graphics.DrawLine(truePen, new PointF(x + 46, y + 390 - calibInfo.AvgPoint.Y), new PointF(x + 54, y + 390 - calibInfo.AvgPoint.Y));
            stringSize = graphics.MeasureString(calibInfo.AvgR.ToString(), subHeaderFont);
            graphics.DrawString(calibInfo.AvgR.ToString(), subHeaderFont, blackBrush, new PointF(x + 43 - stringSize.Width, y+ 390 - calibInfo.AvgPoint.Y-stringSize.Height/2));
     

        }

        /// <summary>
        /// Marks a point with a plus sign 4 units wide and 4 high, centered on (x, y).
        /// </summary>
        private void PlotSymbol(Graphics graphics, float x, float y )
        {
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            Pen truePen = new Pen(blackBrush);

            graphics.DrawLine(truePen, new PointF(x - 2, y), new PointF(x + 2, y));
            graphics.DrawLine(truePen, new PointF(x, y - 2), new PointF(x, y + 2));
        }

        /// <summary>
        /// Draws one 250 × 20 table row split into two 125-wide cells and centers each text in its
        /// cell. Text is drawn only when present is true, but the border is always drawn. y always
        /// advances by 20, so rows stack with shared edges.
        /// </summary>
        private void PrintReportRow(string date, string resistance
            , ref float x, ref float y, Graphics graphics, bool present)
        {
            Font subHeaderFont = new Font(FontFamily.GenericSerif, 8);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            Pen truePen = new Pen(blackBrush);
            SizeF stringSize;
            graphics.DrawLine(truePen, new PointF(x, y), new PointF(x + 250, y));
            graphics.DrawLine(truePen, new PointF(x + 250, y), new PointF(x + 250, y + 20));
            graphics.DrawLine(truePen, new PointF(x + 250, y + 20), new PointF(x, y + 20));
            graphics.DrawLine(truePen, new PointF(x, y), new PointF(x, y + 20));

            graphics.DrawLine(truePen, new PointF(x + 125, y), new PointF(x + 125, y + 20));
            if (present)
            {
                // Print text on first cell
                stringSize = graphics.MeasureString(date, subHeaderFont);
                // Centering example: a 60-wide string gets middleX = x + 32.5.
                float middleX = x + (125 - stringSize.Width) / 2;
                float centerY = y + (20 - stringSize.Height) / 2;
                graphics.DrawString(date, subHeaderFont, blackBrush, new PointF(middleX, centerY));
                // Print text on second cell
                stringSize = graphics.MeasureString(resistance, subHeaderFont);
                middleX = x + 125 + (125 - stringSize.Width) / 2;
                centerY = y + (20 - stringSize.Height) / 2;
                graphics.DrawString(resistance, subHeaderFont, blackBrush, new PointF(middleX, centerY));
            }
            y += 20;
        }

        /// <summary>
        /// Only starts printing; the drawing happens in m_document_PrintPage, which the
        /// PrintDocument raises for the page.
        /// </summary>
        public void PrintReport()
        {
            m_document.Print();
        }

        #region Graph Classes

        /// <summary>
        /// Converts the calibration resistances into points in a sizeX × sizeY box whose origin is
        /// its bottom-left corner. It also gives the Y positions for the max, min and average tick
        /// marks.
        /// </summary>
        private class GraphInfo
        {
            public PointF[] Points
            {
                get
                {
                    return m_points;
                }
            }

            public int MaxR
            {
                get { return (int)m_maxR; }
            }

            public int MinR
            {
                get { return (int)m_minR; }
            }

            public int AvgR
            {
                get { return (int)m_avgR; }
            }

            public PointF MaxPoint
            {
                get { return m_maxPoint; }
            }

            public PointF MinPoint
            {
                get { return m_minPoint; }
            }

            public PointF AvgPoint
            {
                get { return m_avgPoint; }
            }

            /// <summary>
            /// True when at least one record was given.
            /// </summary>
            public bool IsGraph
            {
                get
                {
                    return m_isGraph;
                }
            }



            /// <summary>
            /// Example with resistances 100, 200 and 300: avg 200, padded max 310 and min 90,
            /// hPerPixel 220 / 350 ≈ 0.629. With sizeX 330 the X step is 155, giving points (10,
            /// 15.9), (165, 175) and (320, 334.1), a max tick at 350 and an average tick at 175.
            /// </summary>
            internal GraphInfo(float sizeX, float sizeY, HydrogenSensorCalibrationInfo info)
            {
                // First Find The Max, min, avg values
                float maxR = info.Records.Select( i => i.Resistance).DefaultIfEmpty().Max();
                // DefaultIfEmpty makes an empty record set yield 0 for max, min and average
                // instead of throwing.
                float minR = info.Records.Select(i => i.Resistance).DefaultIfEmpty().Min();
                float avgR = (float) info.Records.Select(i => i.Resistance).DefaultIfEmpty().Average();
                // Padding by 5% of the average keeps the extreme points off the box edges when the
                // average is positive.
                maxR = maxR + avgR * 0.05f;
                minR = minR - avgR * 0.05f;

                m_maxR = maxR;
                m_minR = minR;
                m_avgR = avgR;


                // Get Hieght of Each Pixel.
                float hPerPixel = (maxR - minR) / sizeY;
                // A zero or negative range, as with no records or all resistances zero, falls back
                // to 1 per unit so the divisions below stay finite. Points and ticks then scale by
                // raw resistance.
                if (hPerPixel <= 0)
                {
                    hPerPixel = 1;
                }

                List<PointF> points = new List<PointF>();
                // Get Width of each pixel
                // Need Min , Max, and avg points also
                float wPerPixel;
                // Get Points
                int count = info.Records.Count();
                m_isGraph = count > 0 ? true : false;
                
                // Need 2 values for this.
                if (count > 1)
                {
                    // Spreads the points evenly from 10 to sizeX - 10; the count - 1 gaps need at
                    // least two records.
                    wPerPixel = (sizeX - 20) / (count - 1);
                    float currWidth = 10;
                    foreach (HydrogenSensorCalibrationRecord record in info.Records)
                    {
                        points.Add(new PointF(currWidth, (record.Resistance - minR) / hPerPixel));
                        currWidth += wPerPixel;
                    }
                }
                else if(count == 1)
                {
                    // A single record is drawn at the box center. Its padded range also puts the
                    // average tick at mid height, 175 for a sizeY of 350.
                    points.Add(new PointF(sizeX / 2, sizeY / 2));
                }

                
                m_points = points.ToArray();

                // max, mean, min
                m_maxPoint = new PointF(0, (m_maxR - m_minR) / hPerPixel);
                // The padded minimum is the zero line, so its tick is at height 0 and the maximum
                // tick is at the full range, which is sizeY when the range is positive.
                m_minPoint = new PointF(0, 0);
                m_avgPoint = new PointF(0, (m_avgR - m_minR) / hPerPixel);
            }


            PointF[] m_points;
            float m_maxR;
            float m_minR;
            float m_avgR;
            PointF m_maxPoint;
            PointF m_minPoint;
            PointF m_avgPoint;
            bool m_isGraph;
        }
        #endregion
    }
}
