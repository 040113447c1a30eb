/*
 * Runs the graph window's interactive parts: dragging the test-window and alarm lines, importing
 * series from other runs, picking pressure decimal places, managing numbered note annotations, and
 * menu toggles for markers, alarms, the test window and job info. The drag handler keeps the start
 * and end lines in order and the alarm lines apart by snapping back to the lastValid* fields. It
 * then moves startOfTestPoint and endOfTestPoint, which bound every min/max search by
 * findMaxPressureValue and findMinPressureValue. Note handlers share noteEntryFormsList and act on
 * the first note whose annotation is selected. Most menu handlers set fileMayHaveChanged and reset
 * myGuid to Guid.Empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Hydro_Test_Software;
using Serial_Port_Example;

namespace Data_Management_Software
{
   public partial class GraphWindowForm : Form
   {
      /// <summary>
      /// Handles every annotation move with two guarded blocks. The first casts the sender to a
      /// vertical line and the second to a horizontal line. Whichever cast fails throws, and its
      /// catch swallows the error, so only the matching block does any work. Any other failure
      /// inside a block also ends that block silently.
      /// </summary>
      void chart1_AnnotationPositionChanged(object sender, EventArgs e)
      {
         try
         {
            VerticalLineAnnotation aLine = (VerticalLineAnnotation)sender;

            // An end line dragged past the right edge of the axis is put back on the last sample
            // of the primary series.
            if (aLine == EndTestLine.line)
            {
               if (aLine.X > aLine.AxisX.Maximum)
               {
                  aLine.X = primaryPressureSeries.Points.Last().XValue;
               }
            }

            // A start line dragged past the left edge of the axis is put back on the first sample.
            if (aLine == StartTestLine.line)
            {
               if (aLine.X < aLine.AxisX.Minimum)
               {
                  aLine.X = primaryPressureSeries.Points.First().XValue;
               }
            }

            // The line's X is an OLE Automation date. FromOADate throws for values outside its
            // range, and the X of the anchor point is used instead. If that fails too, the outer
            // catch ends the vertical-line block.
            DateTime dt;
            try
            {
               dt = DateTime.FromOADate(aLine.X);
            }
            catch
            {
               dt = DateTime.FromOADate(aLine.AnchorDataPoint.XValue);
            }




            // The start line may not pass the end line. If it does, it returns to the last
            // position that was accepted, and the time shown is read from that position.
            if (aLine == StartTestLine.line)
            {
               // Both checks use the other line's current X, so each line is bounded by wherever
               // the other line sits now.
               if (aLine.X > EndTestLine.line.X)
               {
                  aLine.X = lastValidStartOfTestLineValue;
                  dt = DateTime.FromOADate(aLine.X);
               }

               // Stored only after the order check, so the next bad drag snaps back to this
               // accepted X.
               lastValidStartOfTestLineValue = aLine.X;
               // The start point follows the line in X and keeps its Y. It is the lower bound of
               // the min/max search below.
               startOfTestPoint.SetValueXY(aLine.X, startOfTestPoint.YValues[0]);
               startOfTestDateTime = dt;
               startTimeOfTestLabel.Text = "Start: " + startOfTestDateTime.ToLongTimeString();
               // Whole hours come from TotalHours, so spans over a day do not wrap. Example: 1 day
               // 2 h 5 min 9 s gives TotalHours 26.08, shown as "26" + ":05:09" = "26:05:09".
               TimeSpan elapsedTestTime = (endOfTestDateTime - startOfTestDateTime);
               testElapsedTimeLabel.Text = "Elapsed Time: " + (int)(elapsedTestTime.TotalHours) + elapsedTestTime.ToString(@"\:mm\:ss");
               aLine.Visible = true;
            }

            if (aLine == EndTestLine.line)
            {
               // Mirror of the start-line rule: the end line cannot go left of the start line and
               // returns to lastValidEndOfTestLineValue.
               if (aLine.X < StartTestLine.line.X)
               {
                  aLine.X = lastValidEndOfTestLineValue;
                  dt = DateTime.FromOADate(aLine.X);
               }

               endOfTestPoint.SetValueXY(aLine.X, endOfTestPoint.YValues[0]);
               lastValidEndOfTestLineValue = aLine.X;
               endOfTestDateTime = dt;
               endTimeOfTestLabel.Text = "End: " + endOfTestDateTime.ToLongTimeString();
               TimeSpan elapsedTestTime = (endOfTestDateTime - startOfTestDateTime);
               testElapsedTimeLabel.Text = "Elapsed Time: " + (int)(elapsedTestTime.TotalHours) + elapsedTestTime.ToString(@"\:mm\:ss");
               aLine.Visible = true;
            }


            // The unit text is read again from the run's final unit index before each min/max
            // label is built.
            finalpressureunitstring = DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits];

            DataPoint pt1;
            // Min and max are searched again between the two bounding points after either line
            // moves. The format string is built from the resolution, e.g. 2 gives "{0:F2}", so
            // 123.456 shows as "123.46".
            pt1 = findMaxPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);
            maxTestPressureLabel.Text = "Maximum: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", pt1.YValues[0]) + " " + finalpressureunitstring;

            DataPoint pt2;
            pt2 = findMinPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);
            minTestPressureLabel.Text = "Minimum: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", pt2.YValues[0]) + " " + finalpressureunitstring;
         }
         catch
         {
         }

         try
         {
            // Horizontal-line block. For vertical lines this cast throws, and the catch below
            // skips the block.
            HorizontalLineAnnotation aLine = (HorizontalLineAnnotation)sender;
            // Each alarm line may move between the Y-axis limits, except that the high line cannot
            // go below LoAlarmValue and the low line cannot go above HiAlarmValue.
            double MaxBoundary = aLine.AxisY.Maximum;
            double MinBoundary = aLine.AxisY.Minimum;

            if (aLine == HiAlarmLine)
            {
               MinBoundary = LoAlarmValue;
            }
            if (aLine == LoAlarmLine)
            {
               MaxBoundary = HiAlarmValue;
            }


            // Out of bounds, the line returns to its last accepted value and is deselected, which
            // ends the drag.
            if (aLine.Y > MaxBoundary)
            {
               if (aLine == HiAlarmLine)
               {
                  aLine.Y = lastValidHiAlarmLineValue;
               }
               else
               {
                  aLine.Y = lastValidLoAlarmLineValue;
               }
               aLine.IsSelected = false;
            }
            if (aLine.Y < MinBoundary)
            {
               if (aLine == HiAlarmLine)
               {
                  aLine.Y = lastValidHiAlarmLineValue;
               }
               else
               {
                  aLine.Y = lastValidLoAlarmLineValue;
               }
               aLine.IsSelected = false;
            }


            if (aLine == HiAlarmLine)
            {
               // The stored alarm value is rounded to the display resolution with midpoints away
               // from zero. Example: resolution 1 and Y = 12.25 give 12.3. The line keeps its own
               // unrounded Y.
               HiAlarmValue = Math.Round(aLine.Y, loggingRun.ResolutionInChosenUnit, MidpointRounding.AwayFromZero);
               finalpressureunitstring = DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits];
               highAlarmLabel.Text = "High: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", HiAlarmValue) + " " + finalpressureunitstring;
               // The rounded value becomes the snap-back target for the next out-of-bounds drag.
               lastValidHiAlarmLineValue = HiAlarmValue;
            }
            if (aLine == LoAlarmLine)
            {
               LoAlarmValue = Math.Round(aLine.Y, loggingRun.ResolutionInChosenUnit, MidpointRounding.AwayFromZero);
               finalpressureunitstring = DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits];
               lowAlarmLabel.Text = "Low: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", LoAlarmValue) + " " + finalpressureunitstring;
               lastValidLoAlarmLineValue = LoAlarmValue;
            }

            aLine.AllowMoving = true;
            aLine.Visible = true;

         }
         catch
         {
         }

         // Forces the chart to repaint its invalid area at once, so the moved line and the updated
         // labels show together.
         pressureTemperatureChart.Update();
      }

      /// <summary>
      /// Adds the series from each imported run to the chart. The total number of series is capped
      /// at six through the static GraphableParameterClass.dataSeriesNumber. This method always
      /// returns true; failures are reported only through message boxes and by removing the run
      /// from the list, and the later runs are still added.
      /// </summary>
      bool addimportedDataToGraph(List<Logging_Run> importedLoggingRuns)
      {
         bool result = true;
         bool success;


         // Each run is imported in order. A failure in one run does not stop the later ones.
         foreach (Logging_Run thisLoggingRun in importedLoggingRuns.ToList())
         {
            success = true;
            // The number of variables the run's device recorded. It decides whether the second and
            // third variables are checked.
            int NumberOfGraphableSeries = thisLoggingRun.DeviceNumberOfVarariables;
            bool successfulImportOfFeatures = false;

            if (NumberOfGraphableSeries == 0)
            {
               NumberOfGraphableSeries = 3; //indicates a version prior to 1.3.3.25 revision working to read file which has 3 measurements.
            }

            // A run from the gauge with the same serial number as the current run is refused.
            if (thisLoggingRun.GaugeIdObject.SerialNumber == loggingRun.GaugeIdObject.SerialNumber)
            {
               MessageBox.Show("Measurement import failed, can not import data from the same logger");
               success = false;
            }

            if (success)
            {
               // Goes on if fewer than six series exist, or if the first variable is hidden and
               // needs no series. Example: with six series and ShowFirstVariable true, the else
               // branch shows the limit message and fails the run.
               if (!(GraphableParameterClass.dataSeriesNumber >= 6) || !thisLoggingRun.ShowFirstVariable)
               {
                  if (thisLoggingRun.ShowFirstVariable)
                  {
                     // The first variable can be temperature, plotted on the secondary Y axis, or
                     // pressure, plotted on the primary axis in the final pressure unit.
                     if (thisLoggingRun.FirstMeasuredQuantityIsTemperature)
                     {
                        GraphableParameterClass newGraphableParamteter = new GraphableParameterClass(thisLoggingRun, dataSeriesTypes.importedTemperature, 1, temperatureUnitsString);
                        if (newGraphableParamteter.ImportSucceeded)
                        {
                           // Temperature goes on the secondary axis so its scale does not squash
                           // the pressure traces.
                           newGraphableParamteter.dataSeries.YAxisType = AxisType.Secondary;
                           graphableParameters.Add(newGraphableParamteter);
                           pressureTemperatureChart.Series.Add(newGraphableParamteter.dataSeries);
                           successfulImportOfFeatures = true;
                        }
                        else
                        {
                           success = false;
                        }
                     }
                     else
                     {
                        GraphableParameterClass newGraphableParamteter = new GraphableParameterClass(thisLoggingRun, dataSeriesTypes.importedPressure, 1, finalpressureunitstring);
                        if (newGraphableParamteter.ImportSucceeded)
                        {
                           graphableParameters.Add(newGraphableParamteter);
                           pressureTemperatureChart.Series.Add(newGraphableParamteter.dataSeries);
                           successfulImportOfFeatures = true;
                        }
                        else
                        {
                           success = false;
                        }
                     }

                  }
               }
               else
               {
                  success = false;
                  MessageBox.Show("Measurement import failed, graphing is limited to six measurements");
               }
               // The second variable is tried only if the run has more than one variable and
               // nothing before it failed. It is always imported as temperature.
               if (NumberOfGraphableSeries > 1 && success)
               {
                  if (!(GraphableParameterClass.dataSeriesNumber >= 6) || !thisLoggingRun.ShowSecondVariable)
                  {
                     if (thisLoggingRun.ShowSecondVariable)
                     {
                        // Variable index 2 selects the run's second measurement.
                        GraphableParameterClass newGraphableParamteter = new GraphableParameterClass(thisLoggingRun, dataSeriesTypes.importedTemperature, 2, temperatureUnitsString);
                        if (newGraphableParamteter.ImportSucceeded)
                        {
                           newGraphableParamteter.dataSeries.YAxisType = AxisType.Secondary;
                           graphableParameters.Add(newGraphableParamteter);
                           pressureTemperatureChart.Series.Add(newGraphableParamteter.dataSeries);
                           successfulImportOfFeatures = true;
                        }
                        else
                        {
                           success = false;
                        }
                     }
                  }
                  else
                  {
                     success = false;
                     MessageBox.Show("Measurement import failed, graphing is limited to six measurements");
                  }
               }
               if (NumberOfGraphableSeries > 2 && success)
               {
                  // A failed import here does not clear success.
                  if (!(GraphableParameterClass.dataSeriesNumber >= 6) || !thisLoggingRun.ShowThirdVariable)
                  {
                     if (thisLoggingRun.ShowThirdVariable)
                     {
                        // Variable index 3 selects the run's third measurement, also imported as
                        // temperature on the secondary axis.
                        GraphableParameterClass newGraphableParamteter = new GraphableParameterClass(thisLoggingRun, dataSeriesTypes.importedTemperature, 3, temperatureUnitsString);
                        if (newGraphableParamteter.ImportSucceeded)
                        {
                           newGraphableParamteter.dataSeries.YAxisType = AxisType.Secondary;
                           graphableParameters.Add(newGraphableParamteter);
                           pressureTemperatureChart.Series.Add(newGraphableParamteter.dataSeries);
                           successfulImportOfFeatures = true;
                        }
                     }
                  }
                  else
                  {
                     // Shows the limit message but leaves success as it was.
                     MessageBox.Show("Measurement import failed, graphing is limited to six measurements");
                  }
               }
            }

            // A run that added no series is removed from the caller's list. The loop walks a copy
            // of the list, so it goes on with the next run.
            if (!successfulImportOfFeatures)
            {
               // The same run object is removed from the caller's list, so the caller sees only
               // runs that added at least one series.
               importedLoggingRuns.Remove(thisLoggingRun);
            }

         }

         // result is set to true and never changed, so callers cannot learn of failures from it.
         return result;
      }

      /// <summary>
      /// Finds how many decimal places to show for a pressure in Pressure_Units, starting from the
      /// decimal places used in PSI and the full-scale value. The result is limited to the range 0
      /// to 4, unless the override applies.
      /// </summary>
      int Get_Resolution2(string Pressure_Units, double FullScale, int Psi_Resolution)
      {
         int resolution;
         int i;
         // Full scale converted with the factor stored for the chosen unit.
         double convertedFullScale = FullScale * DataLoggingHomePage.PressureConversionDictionary[Pressure_Units];

         // Shifts decimal places by the change in whole powers of ten. Example: FullScale 1000
         // with a factor of 0.069 gives 69. (int)log10 goes from 3 to 1, so resolution =
         // Psi_Resolution + 2. Casting to int truncates toward zero, so values below 1 count as
         // magnitude 0.
         resolution = Psi_Resolution - ((int)Math.Log10(convertedFullScale) - (int)Math.Log10(FullScale));

         // dif is the full scale counted in steps of the last shown digit, i.e. convertedFullScale
         // × 10^resolution.
         double dif = convertedFullScale;
         for (i = 0; i < resolution; i++) dif *= 10;

         // Compensate for unusual resolution created by the kPa units
         if (Pressure_Units != "PSI")
         {
            // More than 150000 steps drops one decimal. Example: 6900 at resolution 2 gives 690000
            // steps, so resolution becomes 1.
            if (dif > 150000L) resolution--;
         }

         // Clamped to 0..4 so the F format string always gets 0 to 4 decimals.
         if (resolution < 0)
         {
            resolution = 0;
         }
         else if (resolution > 4)
         {
            resolution = 4;
         }

         // A global override replaces the computed value only when it is 0 to 3. Other values,
         // including negatives, leave the computed resolution in place.
         if ((DataLoggingHomePage.overridePressureResolution >= 0) && (DataLoggingHomePage.overridePressureResolution < 4))
         {
            resolution = DataLoggingHomePage.overridePressureResolution;
         }

         return resolution;
      }

      /// <summary>
      /// Clears the selection of the first selected note. With no note selected, First throws and
      /// the catch ignores it.
      /// </summary>
      private void deselectWhenAnnotationHasBeenMoved(object sender, EventArgs e)
      {
         try
         {
            noteEntryForm activeNote = noteEntryFormsList.Where(x => x.note.IsSelected == true).First();
            activeNote.note.IsSelected = false;
         }
         catch
         {
         }
      }

      /// <summary>
      /// Takes the selected note off the chart and out of the list, then renumbers the rest. With
      /// nothing selected, First throws and the user hears the exclamation sound.
      /// </summary>
      void removeNote()
      {
         try
         {
            noteEntryForm activeNote = noteEntryFormsList.Where(x => x.note.IsSelected == true).First();
            activeNote.note.IsSelected = false;
            pressureTemperatureChart.Annotations.Remove(activeNote.note);
            noteEntryFormsList.Remove(activeNote);
            // Renumbering after removal closes the gap. Example: deleting note 2 of 3 turns the
            // old note 3 into note 2.
            renumberNotes();
         }
         catch
         {
            System.Media.SystemSounds.Exclamation.Play();
         }
      }

      /// <summary>
      /// Numbers notes from 1 in list order. It sets both the annotation's shown text and the
      /// form's noteNumber so they stay in step.
      /// </summary>
      void renumberNotes()
      {
         int number = 1;
         foreach (noteEntryForm note in noteEntryFormsList)
         {
            note.note.Text = number.ToString();
            note.noteNumber = number;
            number++;
         }
      }

      /// <summary>
      /// Delete removes the selected note, if there is one.
      /// </summary>
      private void manageKeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Delete)
         {
            removeNote();
         }
      }

      /// <summary>
      /// Opens the selected note's dialog modally, then deselects the note once the dialog closes.
      /// With none selected, the catch ignores the error.
      /// </summary>
      private void manageMouseDoubleClick(object sender, MouseEventArgs e)
      {
         try
         {
            noteEntryForm activeNote = noteEntryFormsList.Where(x => x.note.IsSelected == true).First();
            activeNote.ShowDialog();
            activeNote.note.IsSelected = false;
         }
         catch
         {
         }
      }

      private void manageMouseClick(object sender, MouseEventArgs e)
      {
         if (e.Button == MouseButtons.Right)
         {
            try //...just in case the right click happens when the object is not selected (thrown with nothing in 'activeNote)
            {
               // Looked up first so that the menu is built only when a note is selected.
               noteEntryForm activeNote = noteEntryFormsList.Where(x => x.note.IsSelected == true).First();
               // A new menu is built on each right-click. Its handlers find the selected note
               // again when clicked rather than holding on to activeNote.
               ToolStripMenuItem editNote = new ToolStripMenuItem("Edit");
               editNote.Text = "Edit";
               editNote.Click += handleEditNoteClick;

               ToolStripMenuItem deleteNote = new ToolStripMenuItem("Edit");
               deleteNote.Text = "Delete";
               deleteNote.Click += handleDeleteNoteClick;
               ContextMenuStrip noteRightClickDropDownMenu = new ContextMenuStrip();
               noteRightClickDropDownMenu.Items.Add(editNote);
               noteRightClickDropDownMenu.Items.Add(deleteNote);
               // Shown at the event's e.X, e.Y in the chart's client coordinates, i.e. under the
               // mouse.
               noteRightClickDropDownMenu.Show(pressureTemperatureChart, new System.Drawing.Point(e.X, e.Y));
            }
            catch
            {
            }
         }
      }

      /// <summary>
      /// The Edit menu item does the same as a double-click: modal edit, then deselect.
      /// </summary>
      void handleEditNoteClick(object sender, EventArgs e)
      {
         try
         {
            noteEntryForm activeNote = noteEntryFormsList.Where(x => x.note.IsSelected == true).First();
            activeNote.ShowDialog();
            activeNote.note.IsSelected = false;
         }
         catch
         {
         }
      }

      void handleDeleteNoteClick(object sender, EventArgs e)
      {
         removeNote();
      }

      /// <summary>
      /// Creates a note anchored to the first sample of the primary series and numbers it one past
      /// the current count. It joins noteEntryFormsList only if its dialog returns OK.
      /// </summary>
      private void addANoteToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // Flags possible unsaved changes and resets myGuid to Guid.Empty.
         fileMayHaveChanged = true;
         myGuid = Guid.Empty;

         RectangleAnnotation thisAnnotation = AddTextAnnotation(primaryPressureSeries.Points.First());
         thisAnnotation.AllowSelecting = true;
         noteEntryForm thisNoteEntryForm = new noteEntryForm(thisAnnotation, noteEntryFormsList.Count + 1);
         DialogResult validNote = thisNoteEntryForm.ShowDialog();
         if (validNote == DialogResult.OK)
         {
            noteEntryFormsList.Add(thisNoteEntryForm);
         }

      }

      /// <summary>
      /// Toggles point markers on every series, whatever the handler's name suggests. The menu text
      /// holds the state.
      /// </summary>
      private void exportToolStripMenuItem_Click(object sender, EventArgs e)
      {
         fileMayHaveChanged = true;
         myGuid = Guid.Empty;





         MarkerStyle style;

         // Text containing "Show" means markers are off now. They become circles and the text
         // becomes "Hide Points".
         if (showPointsToolStripMenuItem.Text.Contains("Show"))
         {
            showPointsToolStripMenuItem.Text = "Hide Points";
            style = MarkerStyle.Circle;
         }
         else
         {
            showPointsToolStripMenuItem.Text = "Show Points";
            style = MarkerStyle.None;
         }

         // Applied to all series, imported ones included.
         foreach (Series s in pressureTemperatureChart.Series)
         {
            s.MarkerStyle = style;
         }
      }

      private void showAlarmsToolStripMenuItem_Click(object sender, EventArgs e)
      {
         fileMayHaveChanged = true;
         myGuid = Guid.Empty;

         // The exact text "Show" means alarms are hidden now. Panel and both lines switch
         // together.
         if (showAlarmsToolStripMenuItem.Text == "Show")
         {
            showAlarmsToolStripMenuItem.Text = "Hide";
            alarmsPanel.Visible = true;
            HiAlarmLine.Visible = true;
            LoAlarmLine.Visible = true;
         }
         else
         {
            showAlarmsToolStripMenuItem.Text = "Show";
            alarmsPanel.Visible = false;
            HiAlarmLine.Visible = false;
            LoAlarmLine.Visible = false;
         }
      }

      private void showTestWindowToolStripMenuItem_Click(object sender, EventArgs e)
      {
         fileMayHaveChanged = true;
         myGuid = Guid.Empty;

         // The unit text is refreshed here, before any label is built.
         finalpressureunitstring = DataLoggingHomePage.PressureIndexToStringDictionary[loggingRun.FinalPressureUnits];

         if (showTestWindowToolStripMenuItem.Text == "Show")
         {
            showTestWindowToolStripMenuItem.Text = "Hide";
            testWindowPanel.Visible = true;
            EndTestLine.line.Visible = true;
            StartTestLine.line.Visible = true;
            minMaxLabel.Text = "Min Max During Test";

            // A NaN X means the line has never been placed. The end bound then defaults to the
            // last sample, with its Y taken from the first sample.
            if (double.IsNaN(EndTestLine.line.X))
            {
               endOfTestPoint.SetValueXY(primaryPressureSeries.Points.Last().XValue, primaryPressureSeries.Points.First().YValues[0]);
            }
            else
            {
               endOfTestPoint.SetValueXY(EndTestLine.line.X, EndTestLine.line.Y);
            }

            // Likewise, an unplaced start line puts the start bound on the first sample.
            if (double.IsNaN(StartTestLine.line.X))
            {
               startOfTestPoint.SetValueXY(primaryPressureSeries.Points.First().XValue, primaryPressureSeries.Points.First().YValues[0]);
            }

            else
            {
               startOfTestPoint.SetValueXY(StartTestLine.line.X, StartTestLine.line.Y);
            }


            DataPoint pt1;
            pt1 = findMaxPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);
            maxTestPressureLabel.Text = "Maximum: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", pt1.YValues[0]) + " " + finalpressureunitstring;

            DataPoint pt2;
            pt2 = findMinPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);
            minTestPressureLabel.Text = "Minimum: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", pt2.YValues[0]) + " " + finalpressureunitstring;
         }
         else
         {
            // Hiding the test window resets both bounds to the whole series, so the min/max labels
            // cover the full log.
            showTestWindowToolStripMenuItem.Text = "Show";
            testWindowPanel.Visible = false;
            EndTestLine.line.Visible = false;
            endOfTestPoint.SetValueXY(primaryPressureSeries.Points.Last().XValue, primaryPressureSeries.Points.Last().YValues[0]);
            StartTestLine.line.Visible = false;
            startOfTestPoint.SetValueXY(primaryPressureSeries.Points.First().XValue, primaryPressureSeries.Points.First().YValues[0]);

            DataPoint pt1;
            pt1 = findMaxPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);

            minMaxLabel.Text = "Min Max During Log";
            maxTestPressureLabel.Text = "Maximum: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", pt1.YValues[0]) + " " + finalpressureunitstring;

            DataPoint pt2;
            pt2 = findMinPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);
            minTestPressureLabel.Text = "Minimum: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", pt2.YValues[0]) + " " + finalpressureunitstring;
         }
      }

      /// <summary>
      /// assumes TestWindow panel is visible....
      /// </summary>
      void redrawTestWindow()
      {
         // Any exception, e.g. Last() on an empty primary series, is shown in a message box
         // instead of being swallowed.
         try
         { 
            showTestWindowToolStripMenuItem.Text = "Hide";
            testWindowPanel.Visible = true;
            EndTestLine.line.Visible = true;
            StartTestLine.line.Visible = true;
            minMaxLabel.Text = "Min Max During Test";

            // An end line outside the series' time span is pulled to the last sample. A NaN X
            // fails both comparisons and is handled by the NaN check after it.
            if (EndTestLine.line.X > primaryPressureSeries.Points.Last().XValue || EndTestLine.line.X < primaryPressureSeries.Points.First().XValue)
            {
               EndTestLine.line.X = primaryPressureSeries.Points.Last().XValue;
            }

            if (double.IsNaN(EndTestLine.line.X))
            {
               endOfTestPoint.SetValueXY(primaryPressureSeries.Points.Last().XValue, primaryPressureSeries.Points.First().YValues[0]);
            }
            else
            {
               endOfTestPoint.SetValueXY(EndTestLine.line.X, EndTestLine.line.Y);
            }

            // Same range rule for the start line, which is pulled to the first sample.
            if (StartTestLine.line.X < primaryPressureSeries.Points.First().XValue || StartTestLine.line.X > primaryPressureSeries.Points.Last().XValue)
            {
               StartTestLine.line.X = primaryPressureSeries.Points.First().XValue;
            }

            if (double.IsNaN(StartTestLine.line.X))
            {
               startOfTestPoint.SetValueXY(primaryPressureSeries.Points.First().XValue, primaryPressureSeries.Points.First().YValues[0]);
            }
            else
            {
               startOfTestPoint.SetValueXY(StartTestLine.line.X, StartTestLine.line.Y);
            }


            // Start and end times come from the bounding points, not the lines, so a NaN line
            // still gives a real time.
            startOfTestDateTime = DateTime.FromOADate(startOfTestPoint.XValue);
            startTimeOfTestLabel.Text = "Start: " + startOfTestDateTime.ToLongTimeString();
            endOfTestDateTime = DateTime.FromOADate(endOfTestPoint.XValue);
            endTimeOfTestLabel.Text = "End: " + endOfTestDateTime.ToLongTimeString();

            TimeSpan elapsedTestTime = (endOfTestDateTime - startOfTestDateTime);
            testElapsedTimeLabel.Text = "Elapsed Time: " + (int)(elapsedTestTime.TotalHours) + elapsedTestTime.ToString(@"\:mm\:ss");

            DataPoint pt1;
            pt1 = findMaxPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);
            maxTestPressureLabel.Text = "Maximum: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", pt1.YValues[0]) + " " + finalpressureunitstring;

            DataPoint pt2;
            pt2 = findMinPressureValue(primaryPressureSeries, startOfTestPoint, endOfTestPoint);
            minTestPressureLabel.Text = "Minimum: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", pt2.YValues[0]) + " " + finalpressureunitstring;


         }
         catch (Exception ex)
         {
            MessageBox.Show(ex.ToString());
         }
      }






      private void setAlarmsToolStripMenuItem_Click(object sender, EventArgs e)
      {
         fileMayHaveChanged = true;
         myGuid = Guid.Empty;

         // The dialog gets the current alarm values, the resolution and this form.
         AlarmsForm alarmDialog = new AlarmsForm(HiAlarmValue, LoAlarmValue, loggingRun.ResolutionInChosenUnit, this);
         alarmDialog.ShowDialog();
         alarmDialog.Dispose();
         // After the dialog closes, the lines and labels are refreshed from whatever HiAlarmValue
         // and LoAlarmValue hold at that moment.
         HiAlarmLine.Y = HiAlarmValue;
         LoAlarmLine.Y = LoAlarmValue;
         // Uses finalpressureunitstring as it stands; it is not refreshed in this handler.
         lowAlarmLabel.Text = "Low: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", LoAlarmValue) + " " + finalpressureunitstring;
         highAlarmLabel.Text = "High: " + String.Format("{0:F" + loggingRun.ResolutionInChosenUnit + "}", HiAlarmValue) + " " + finalpressureunitstring;
         // Setting alarms always leaves them shown, and the toggle text matches that.
         showAlarmsToolStripMenuItem.Text = "Hide";


         alarmsPanel.Visible = true;
         HiAlarmLine.Visible = true;
         LoAlarmLine.Visible = true;


      }

      private void customerInfoToolStripMenuItem_Click(object sender, EventArgs e)
      {
         fileMayHaveChanged = true;
         myGuid = Guid.Empty;
         // One job-info form is made when first needed and then reused, so later openings and the
         // cover-sheet preview read the same fields.
         if (jobInfoFormObject == null)
         {
            jobInfoFormObject = new SetJobInfoForm();
         }

         jobInfoFormObject.ShowDialog();
         // The job label joins the trimmed client name and project title with a space.
         clientJobLabel.Text = jobInfoFormObject.clientNameComboBox.Text.Trim() + " " + jobInfoFormObject.projectTitleComboBox.Text.Trim();
      }

      private void previewCoverSheetToolStripMenuItem_Click(object sender, EventArgs e)
      {
         // Shares the same lazily created job-info form, so an empty one is previewed if job info
         // was never opened.
         if (jobInfoFormObject == null)
         {
            jobInfoFormObject = new SetJobInfoForm();
         }
         PreviewCoverSheetForm previewCoverSheetForm = new PreviewCoverSheetForm(jobInfoFormObject);
         previewCoverSheetForm.ShowDialog();

      }
   }


}
