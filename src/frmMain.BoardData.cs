/*
 * Turns comma-separated data lines into dyno readings. One path updates the live gauges, the
 * status bar and the per-run maxima from a single line. The other path turns batches of lines into
 * rows of the DataTable for the run chosen by optRun1 to optRun3. When field 21 of a line is 1,
 * both paths replace its rpm, torque, power, efficiency and kV fields with the form fields
 * dyno_calc writes, and dyno_calc works from the difference to the sample of its previous call, so
 * the order and number of its calls shape what each path shows. The unit name the gauge path
 * stores in strUnits decides when the batch path relabels chart series, while settings supply
 * gauge scales, axis ranges and the stop time, and parse failures fall into empty catch blocks
 * that skip the rest of that line's work.
 */
using System;

namespace norvoTo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Turns one line into gauge, status-bar and per-run maximum updates. Everything from the
		/// unit switch on sits in one try with an empty catch, so a bad field stops the update
		/// where it fails and leaves the earlier changes in place.
		/// </summary>
		private void ProcessGaugesData(string line)
		{
			if (string.IsNullOrEmpty(line))
				return;
			
			// Swaps "NAN" for "0" before splitting, so such fields parse as zero instead of
			// throwing.
			line = line.Replace("NAN", "0");
			
			string[] data = line.Split(',');

			// This parse and the split are outside the try. A line needs at least 22 fields (index
			// 21), or the exception leaves this method; index 22 is read inside the try below.
			if (int.Parse(data[21]) == 1)
			{
				// dyno_calc moves its stored previous time and angular velocity forward on each
				// call, so this path calls it only while the stop-logging menu item is disabled.
				// When that item is enabled, the assignments below copy rpm, torque and the rest
				// from whichever call ran last.
				if (mnuBtnStopLoggin.Enabled != true)
				{
					// Elapsed time is the field-14 counter minus runStartTime, scaled down by
					// 1,000,000. runStartTime is set in LineReceived, and while it is still 0 the
					// whole counter is used. Example: 12,500,000 minus 2,500,000 gives 10.
					elapsedTime_gauge = float.Parse(data[14]) - float.Parse(runStartTime.ToString());
					elapsedTime_gauge = elapsedTime_gauge / (1000 * 1000);					
					dyno_calc(float.Parse(data[3]), float.Parse(data[4]), int.Parse(data[18]), elapsedTime_gauge, float.Parse(data[16]), float.Parse(data[19]), int.Parse(data[20]), int.Parse(data[8]));					
				}
				// Writes the computed values back over the raw fields as strings, so the rest of
				// the method reads one array whatever field 21 held.
				data[0] = System.Convert.ToString(rpm);
				data[1] = System.Convert.ToString(torque);
				data[2] = System.Convert.ToString(power_out);
				data[7] = System.Convert.ToString(power_in);
				data[12] = System.Convert.ToString(efficiency);
				data[10] = System.Convert.ToString(kV);
			}
			
			try
			{
				// Field 8 is the unit code that is also passed to dyno_calc. Code 1 loads the
				// gauge scales from the _si settings, while codes 2 and 3 load them from the _std
				// settings and differ only in the torque label. Any other value leaves the
				// previous scales, labels and strUnits unchanged.
				if (data[8] == "1")
				{
					fDynoGauges.gaugePower_out.MaximumValue = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Power_out_maxVal_si"].ToString());
					fDynoGauges.gaugePower_out.MajorDifference = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Power_out_majorD_si"].ToString());
					fDynoGauges.gaugeTorque.MaximumValue = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Torque_maxVal_si"].ToString());
					fDynoGauges.gaugeTorque.MajorDifference = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Torque_majorD_si"].ToString());
					fDynoGauges.lblPower_out.Text = "Power (W)";
					fDynoGauges.lblTorque.Text = "Torque (N.mm)";
					statusPanelUnits.Text = "Units: Metric (N·mm, W)";
					strUnits = "Metric";
				}
				else if (data[8] == "2")
				{
					fDynoGauges.gaugePower_out.MaximumValue = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Power_out_maxVal_std"].ToString());
					fDynoGauges.gaugePower_out.MajorDifference = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Power_out_majorD_std"].ToString());
					fDynoGauges.gaugeTorque.MaximumValue = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Torque_maxVal_std"].ToString());
					fDynoGauges.gaugeTorque.MajorDifference = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Torque_majorD_std"].ToString());
					fDynoGauges.lblPower_out.Text = "Power (hp)";
					fDynoGauges.lblTorque.Text = "Torque (lbf.ft)";
					statusPanelUnits.Text = "Units: English (lb·ft, hp)";
					strUnits = "English";
				}
				else if (data[8] == "3")
				{
					fDynoGauges.gaugePower_out.MaximumValue = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Power_out_maxVal_std"].ToString());
					fDynoGauges.gaugePower_out.MajorDifference = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Power_out_majorD_std"].ToString());
					fDynoGauges.gaugeTorque.MaximumValue = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Torque_maxVal_std"].ToString());
					fDynoGauges.gaugeTorque.MajorDifference = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_Torque_majorD_std"].ToString());
					fDynoGauges.lblPower_out.Text = "Power (hp)";
					fDynoGauges.lblTorque.Text = "Torque (ozf.in)";
					statusPanelUnits.Text = "Units: English (ozf.in, hp)";
					strUnits = "English";
				}
				
				// Convert.ToInt16 throws on a non-numeric field, which ends the update here
				// through the catch. Values outside 1 to 3 leave the dyno-type text unchanged.
				switch (System.Convert.ToInt16(data[9]))
				{
					case 1:
						statusPanelTypeDyno.Text = "Type of Dyno: Motor Dyno";
						if (!fDynoGauges.disableAutoKV)
							fDynoGauges.lblGauge.Text = "kV";
						break;
					case 2:
						statusPanelTypeDyno.Text = "Type of Dyno: 2WD Chassis Dyno";
						break;
					case 3:
						statusPanelTypeDyno.Text = "Type of Dyno: 4WD Chassis Dyno";
						break;
				}
				
				statusPanelBoardVersion.Text = "Board Version: " + data[15];
				// Field 17 is divided into 1,000,000 in integer arithmetic, so 2000 shows 500Hz
				// and 3000 shows 333Hz. A zero throws DivideByZeroException, and the rest of the
				// update is skipped.
				statusPanelFrequency.Text = "Frequency: " + System.Convert.ToString(1000000 / System.Convert.ToInt32(data[17])) + "Hz";
				
				string rpmVal;
				
				// Type 1 shows field 0 on the RPM gauge, and every other type shows field 11.
				// LineReceived copies field 11 into field 0 for the same types, but here field 0
				// stays as it is for the maxima below.
				if (System.Convert.ToInt16(data[9]) == 1)
				{
					rpmVal = data[0];
				}
				else
				{
					rpmVal = data[11];
				}
				
				// With chkElectric checked, the voltage, current and input-power readouts show 0,
				// and that "0" voltage is what set_gaugeRPM receives below.
				if (!fDynoGauges.chkElectric.Checked)
				{
					fDynoGauges.digitalVoltage.Value = data[3];
					fDynoGauges.digitalCurrent.Value = data[4];
					fDynoGauges.digitalPower_in.Value = data[7];
				}
				else
				{
					fDynoGauges.digitalVoltage.Value = "0";
					fDynoGauges.digitalCurrent.Value = "0";
					fDynoGauges.digitalPower_in.Value = "0";
				}
				
				fDynoGauges.digitalTemp1.Value = data[5];
				fDynoGauges.digitalTemp2.Value = data[6];
				
				// A speedunits setting of "0" picks the first speed factor and any other value
				// picks the second; set_gaugeRPM receives it along with the RPM values.
				if (miniPRO_Dyno_for_Windows.Properties.Settings.Default["speedunits"].ToString() == "0")
				{
					speedFactor = 0.00223694f;
				}
				else
				{
					speedFactor = 0.003600006f;
				}
					
				fDynoGauges.set_gaugeRPM(float.Parse(rpmVal), float.Parse(fDynoGauges.digitalVoltage.Value), float.Parse(data[0]), speedFactor);
				fDynoGauges.set_gaugeTorque(float.Parse(data[1]));
				fDynoGauges.set_gaugePower(float.Parse(data[2]));

				// Each maximum is compared with <=, so an equal reading still moves its stored RPM
				// to the latest line. Example: with maxTorque1 at 40 from 9000 RPM, a new torque
				// of 40 at 9500 RPM sets maxTorque1_RPM to 9500. spooltime1 takes the same value
				// as maxRPM1.
				if (optRun1.Checked == true)
				{
					if (maxRPM1 <= float.Parse(data[0]))
					{
						maxRPM1 = float.Parse(data[0]);
						spooltime1 = float.Parse(data[0]);
					}
					if (maxPower_in1 <= float.Parse(data[7]))
					{
						maxPower_in1 = float.Parse(data[7]);
						maxPower_in1_RPM = float.Parse(data[0]);
					}
					if (maxPower_out1 <= float.Parse(data[2]))
					{
						maxPower_out1 = float.Parse(data[2]);
						maxPower_out1_RPM = float.Parse(data[0]);
					}
					if (maxTorque1 <= float.Parse(data[1]))
					{
						maxTorque1 = float.Parse(data[1]);
						maxTorque1_RPM = float.Parse(data[0]);
					}
					
					// Voltage and current maxima are held at 0 while chkElectric is checked,
					// matching the zeroed readouts above.
					if (!fDynoGauges.chkElectric.Checked)
					{
						if (maxVoltage1 <= float.Parse(data[3]))
						{
							maxVoltage1 = float.Parse(data[3]);
							maxVoltage1_RPM = float.Parse(data[0]);
						}
						
						if (maxCurrent1 <= float.Parse(data[4]))
						{
							maxCurrent1 = float.Parse(data[4]);
							maxCurrent1_RPM = float.Parse(data[0]);
						}
					}
					else
					{
						maxVoltage1 = 0;
						maxVoltage1_RPM = 0;
						maxCurrent1 = 0;
						maxCurrent1_RPM = 0;
					}
					
					if (maxTemp1_1 <= float.Parse(data[5]))
					{
						maxTemp1_1 = float.Parse(data[5]);
						maxTemp1_1_RPM = float.Parse(data[0]);
					}
					if (maxTemp2_1 <= float.Parse(data[6]))
					{
						maxTemp2_1 = float.Parse(data[6]);
						maxTemp2_1_RPM = float.Parse(data[0]);
					}
					if (maxEfficiency1 <= float.Parse(data[12]))
					{
						maxEfficiency1 = float.Parse(data[12]);
						maxEfficiency1_RPM = float.Parse(data[0]);
					}
				}
				// Runs 2 and 3 repeat the run-1 tracking on their own fields. The three checks are
				// independent, so every checked option is updated.
				if (optRun2.Checked == true)
				{
					if (maxRPM2 <= float.Parse(data[0]))
					{
						maxRPM2 = float.Parse(data[0]);
						spooltime2 = float.Parse(data[0]);
					}
					if (maxPower_in2 <= float.Parse(data[7]))
					{
						maxPower_in2 = float.Parse(data[7]);
						maxPower_in2_RPM = float.Parse(data[0]);
					}
					if (maxPower_out2 <= float.Parse(data[2]))
					{
						maxPower_out2 = float.Parse(data[2]);
						maxPower_out2_RPM = float.Parse(data[0]);
					}
					if (maxTorque2 <= float.Parse(data[1]))
					{
						maxTorque2 = float.Parse(data[1]);
						maxTorque2_RPM = float.Parse(data[0]);
					}
					
					if (!fDynoGauges.chkElectric.Checked)
					{
						if (maxVoltage2 <= float.Parse(data[3]))
						{
							maxVoltage2 = float.Parse(data[3]);
							maxVoltage2_RPM = float.Parse(data[0]);
						}
						
						if (maxCurrent2 <= float.Parse(data[4]))
						{
							maxCurrent2 = float.Parse(data[4]);
							maxCurrent2_RPM = float.Parse(data[0]);
						}
					}
					else
					{
						maxVoltage2 = 0;
						maxVoltage2_RPM = 0;
						maxCurrent2 = 0;
						maxCurrent2_RPM = 0;
					}
					
					if (maxTemp1_2 <= float.Parse(data[5]))
					{
						maxTemp1_2 = float.Parse(data[5]);
						maxTemp1_2_RPM = float.Parse(data[0]);
					}
					if (maxTemp2_2 <= float.Parse(data[6]))
					{
						maxTemp2_2 = float.Parse(data[6]);
						maxTemp2_2_RPM = float.Parse(data[0]);
					}
					if (maxEfficiency2 <= float.Parse(data[12]))
					{
						maxEfficiency2 = float.Parse(data[12]);
						maxEfficiency2_RPM = float.Parse(data[0]);
					}
				}
				if (optRun3.Checked == true)
				{
					if (maxRPM3 <= float.Parse(data[0]))
					{
						maxRPM3 = float.Parse(data[0]);
						spooltime3 = float.Parse(data[0]);
					}
					if (maxPower_in3 <= float.Parse(data[7]))
					{
						maxPower_in3 = float.Parse(data[7]);
						maxPower_in3_RPM = float.Parse(data[0]);
					}
					if (maxPower_out3 <= float.Parse(data[2]))
					{
						maxPower_out3 = float.Parse(data[2]);
						maxPower_out3_RPM = float.Parse(data[0]);
					}
					if (maxTorque3 <= float.Parse(data[1]))
					{
						maxTorque3 = float.Parse(data[1]);
						maxTorque3_RPM = float.Parse(data[0]);
					}
					
					if (!fDynoGauges.chkElectric.Checked)
					{
						if (maxVoltage3 <= float.Parse(data[3]))
						{
							maxVoltage3 = float.Parse(data[3]);
							maxVoltage3_RPM = float.Parse(data[0]);
						}
						
						if (maxCurrent3 <= float.Parse(data[4]))
						{
							maxCurrent3 = float.Parse(data[4]);
							maxCurrent3_RPM = float.Parse(data[0]);
						}
					}
					else
					{
						maxVoltage3 = 0;
						maxVoltage3_RPM = 0;
						maxCurrent3 = 0;
						maxCurrent3_RPM = 0;
					}
					
					if (maxTemp1_3 <= float.Parse(data[5]))
					{
						maxTemp1_3 = float.Parse(data[5]);
						maxTemp1_3_RPM = float.Parse(data[0]);
					}
					if (maxTemp2_3 <= float.Parse(data[6]))
					{
						maxTemp2_3 = float.Parse(data[6]);
						maxTemp2_3_RPM = float.Parse(data[0]);
					}
					if (maxEfficiency3 <= float.Parse(data[12]))
					{
						maxEfficiency3 = float.Parse(data[12]);
						maxEfficiency3_RPM = float.Parse(data[0]);
					}
				}
				
				// The updated maxima of the checked run are copied to fDynoGauges, with input
				// power, current and voltage sent as 0 in electric mode. units_run1 records the
				// unit name in effect before maxChecked is called.
				if (optRun1.Checked == true)
				{
					fDynoGauges.maxRPM1 = maxRPM1;
					fDynoGauges.maxTorque1 = maxTorque1;
					fDynoGauges.maxPower_out1 = maxPower_out1;
					
					if (!fDynoGauges.chkElectric.Checked)
					{
						fDynoGauges.maxPower_in1 = maxPower_in1;
						fDynoGauges.maxCurrent1 = maxCurrent1;
						fDynoGauges.maxVoltage1 = maxVoltage1;
					}
					else
					{
						fDynoGauges.maxPower_in1 = 0;
						fDynoGauges.maxCurrent1 = 0;
						fDynoGauges.maxVoltage1 = 0;
					}
					
					fDynoGauges.maxTemp1_1 = maxTemp1_1;
					fDynoGauges.maxTemp2_1 = maxTemp2_1;
					fDynoGauges.maxEfficiency1 = maxEfficiency1;
					units_run1 = strUnits;
					fDynoGauges.maxChecked();
				}
				
				if (optRun2.Checked == true)
				{
					fDynoGauges.maxRPM2 = maxRPM2;
					fDynoGauges.maxTorque2 = maxTorque2;
					fDynoGauges.maxPower_out2 = maxPower_out2;
					
					if (!fDynoGauges.chkElectric.Checked)
					{
						fDynoGauges.maxPower_in2 = maxPower_in2;
						fDynoGauges.maxCurrent2 = maxCurrent2;
						fDynoGauges.maxVoltage2 = maxVoltage2;
					}
					else
					{
						fDynoGauges.maxPower_in2 = 0;
						fDynoGauges.maxCurrent2 = 0;
						fDynoGauges.maxVoltage2 = 0;
					}
					
					fDynoGauges.maxTemp1_2 = maxTemp1_2;
					fDynoGauges.maxTemp2_2 = maxTemp2_2;
					fDynoGauges.maxEfficiency2 = maxEfficiency2;
					units_run2 = strUnits;
					fDynoGauges.maxChecked();
				}
				
				if (optRun3.Checked == true)
				{
					fDynoGauges.maxRPM3 = maxRPM3;
					fDynoGauges.maxTorque3 = maxTorque3;
					fDynoGauges.maxPower_out3 = maxPower_out3;

					if (!fDynoGauges.chkElectric.Checked)
					{
						fDynoGauges.maxPower_in3 = maxPower_in3;
						fDynoGauges.maxCurrent3 = maxCurrent3;
						fDynoGauges.maxVoltage3 = maxVoltage3;
					}
					else
					{
						fDynoGauges.maxPower_in3 = 0;
						fDynoGauges.maxCurrent3 = 0;
						fDynoGauges.maxVoltage3 = 0;
					}
					
					fDynoGauges.maxTemp1_3 = maxTemp1_3;
					fDynoGauges.maxTemp2_3 = maxTemp2_3;
					fDynoGauges.maxEfficiency3 = maxEfficiency3;
					units_run3 = strUnits;
					fDynoGauges.maxChecked();
				}

				// Field 22 picks the temperature labels. A line with exactly 22 fields throws
				// here, after the gauges and maxima are already updated, and the labels keep their
				// last text.
				if (int.Parse(data[22]) == 1)
				{
					fDynoGauges.lblTemp1.Text = "Object Temp.";
					fDynoGauges.lblTemp2.Text = "Ambient Temp.";
				}
				else
				{
					fDynoGauges.lblTemp1.Text = "Temp. #1";
					fDynoGauges.lblTemp2.Text = "Temp. #2";
				}
			}
			catch
			{}
		}
		
		/// <summary>
		/// Turns a batch of lines into rows of the checked run's table, running dyno_calc for each
		/// line whose field 21 is 1. Chart layout is suspended for the whole batch and resumed and
		/// refreshed once at the end. Each line has its own try, so a line that fails to parse is
		/// dropped and the loop moves on.
		/// </summary>
		private void LineReceived(string[] lines)
		{
			// Both variables live across the loop: runTable is fetched once per batch from the
			// first run option found checked, and newRow keeps the last row built.
			System.Data.DataRow newRow = null;
            System.Data.DataTable runTable = null;
			
	        fDynoChart.chartDyno.SuspendLayout() ; //suspend the chart layout logics

			foreach (string line in lines)
			{
				try
				{
					string[] dataSplit = line.Split(',');
					
					// The first line seen while runStartTime is 0 becomes the time origin, so its
					// elapsed time is 0 and later lines measure from it. If field 14 is itself 0,
					// the origin is taken again from the next line.
					if (runStartTime == 0)
					{
						runStartTime = float.Parse(dataSplit[14]);
					}

					elapsedTime = float.Parse(dataSplit[14]) - float.Parse(runStartTime.ToString());
					elapsedTime = elapsedTime / (1000 * 1000);
					// Unlike ProcessGaugesData, this path calls dyno_calc without checking the
					// logging menu item. Each call updates the previous time and angular velocity
					// that the next call subtracts.
					if (int.Parse(dataSplit[21]) == 1)
					{
						dyno_calc(float.Parse(dataSplit[3]), float.Parse(dataSplit[4]), int.Parse(dataSplit[18]), elapsedTime, float.Parse(dataSplit[16]), float.Parse(dataSplit[19]), int.Parse(dataSplit[20]), int.Parse(dataSplit[8]));
						dataSplit[0] = System.Convert.ToString(rpm);
						dataSplit[1] = System.Convert.ToString(torque);
						dataSplit[2] = System.Convert.ToString(power_out);
						dataSplit[7] = System.Convert.ToString(power_in);
						dataSplit[12] = System.Convert.ToString(efficiency);
						dataSplit[10] = System.Convert.ToString(kV);
					}
					
					// For dyno types other than 1, field 11 replaces field 0, so the row's rpm
					// column holds the same value the RPM gauge shows.
					if (!(System.Convert.ToInt16(dataSplit[9]) == 1))
					{
						dataSplit[0] = dataSplit[11];
					}
					
					if (optRun1.Checked == true)
					{
                        if (runTable == null)
                            runTable = GetTable(1);
						// In electric mode, voltage and current go into the row as 0, while input
						// power (field 7) is still stored.
						if (!fDynoGauges.chkElectric.Checked)
						{
							newRow = addPoints(1, float.Parse(dataSplit[0]), float.Parse(dataSplit[1]), float.Parse(dataSplit[2]), float.Parse(dataSplit[3]), float.Parse(dataSplit[4]), float.Parse(dataSplit[5]), float.Parse(dataSplit[6]), float.Parse(dataSplit[7]), float.Parse(dataSplit[8]), float.Parse(dataSplit[9]), float.Parse(dataSplit[12]), elapsedTime, float.Parse(dataSplit[10]), float.Parse(dataSplit[16]), int.Parse(dataSplit[18]), float.Parse(dataSplit[19]), int.Parse(dataSplit[20]));
						}
						else
						{
							newRow = addPoints(1, float.Parse(dataSplit[0]), float.Parse(dataSplit[1]), float.Parse(dataSplit[2]), 0, 0, float.Parse(dataSplit[5]), float.Parse(dataSplit[6]), float.Parse(dataSplit[7]), float.Parse(dataSplit[8]), float.Parse(dataSplit[9]), float.Parse(dataSplit[12]), elapsedTime, float.Parse(dataSplit[10]), float.Parse(dataSplit[16]), int.Parse(dataSplit[18]), float.Parse(dataSplit[19]), int.Parse(dataSplit[20]));
						}
						
						// lastUnit is one field shared by all three runs, so series text is
						// rewritten only when strUnits differs from the value at the last relabel.
						// Run 1 owns series 0 to 2, run 2 owns series 8 to 10, and run 3 owns
						// series 17 to 19.
						if (lastUnit != strUnits)
						{
							if (strUnits == "English")
                            {
                                fDynoChart.chartDyno.Series[0].Text = "R1: Torque";
                                fDynoChart.chartDyno.Series[1].Text = "R1: Power Out";
                                fDynoChart.chartDyno.Series[2].Text = "R1: Current";
                            }
                            else
                            {
                                fDynoChart.chartDyno.Series[0].Text = "R1: Torque";
                                fDynoChart.chartDyno.Series[1].Text = "R1: Power Out";
                                fDynoChart.chartDyno.Series[2].Text = "R1: Current";
                            }
                            lastUnit = strUnits;
                        }
					}
					
					if (optRun2.Checked == true)
					{
						if (runTable == null)
							runTable = GetTable(2);
						if (!fDynoGauges.chkElectric.Checked)
						{
							newRow = addPoints(2, float.Parse(dataSplit[0]), float.Parse(dataSplit[1]), float.Parse(dataSplit[2]), float.Parse(dataSplit[3]), float.Parse(dataSplit[4]), float.Parse(dataSplit[5]), float.Parse(dataSplit[6]), float.Parse(dataSplit[7]), float.Parse(dataSplit[8]), float.Parse(dataSplit[9]), float.Parse(dataSplit[12]), elapsedTime, float.Parse(dataSplit[10]), float.Parse(dataSplit[16]), int.Parse(dataSplit[18]), float.Parse(dataSplit[19]), int.Parse(dataSplit[20]));
						}
						else
						{
							newRow = addPoints(2, float.Parse(dataSplit[0]), float.Parse(dataSplit[1]), float.Parse(dataSplit[2]), 0, 0, float.Parse(dataSplit[5]), float.Parse(dataSplit[6]), float.Parse(dataSplit[7]), float.Parse(dataSplit[8]), float.Parse(dataSplit[9]), float.Parse(dataSplit[12]), elapsedTime, float.Parse(dataSplit[10]), float.Parse(dataSplit[16]), int.Parse(dataSplit[18]), float.Parse(dataSplit[19]), int.Parse(dataSplit[20]));
						}
						
						if (lastUnit != strUnits)
						{
							if (strUnits == "English")
                            {
                                fDynoChart.chartDyno.Series[8].Text = "R2: Torque";
                                fDynoChart.chartDyno.Series[9].Text = "R2: Power Out";
                                fDynoChart.chartDyno.Series[10].Text = "R2: Current";
                            }
                            else
                            {
                                fDynoChart.chartDyno.Series[8].Text = "R2: Torque";
                                fDynoChart.chartDyno.Series[9].Text = "R2: Power Out";
                                fDynoChart.chartDyno.Series[10].Text = "R2: Current";
                            }
                            lastUnit = strUnits;
                        }
					}
					
					if (optRun3.Checked == true)
					{
						if (runTable == null)
							runTable = GetTable(3);
						if (!fDynoGauges.chkElectric.Checked)
						{
							newRow = addPoints(3, float.Parse(dataSplit[0]), float.Parse(dataSplit[1]), float.Parse(dataSplit[2]), float.Parse(dataSplit[3]), float.Parse(dataSplit[4]), float.Parse(dataSplit[5]), float.Parse(dataSplit[6]), float.Parse(dataSplit[7]), float.Parse(dataSplit[8]), float.Parse(dataSplit[9]), float.Parse(dataSplit[12]), elapsedTime, float.Parse(dataSplit[10]), float.Parse(dataSplit[16]), int.Parse(dataSplit[18]), float.Parse(dataSplit[19]), int.Parse(dataSplit[20]));
						}
						else
						{
							newRow = addPoints(3, float.Parse(dataSplit[0]), float.Parse(dataSplit[1]), float.Parse(dataSplit[2]), 0, 0, float.Parse(dataSplit[5]), float.Parse(dataSplit[6]), float.Parse(dataSplit[7]), float.Parse(dataSplit[8]), float.Parse(dataSplit[9]), float.Parse(dataSplit[12]), elapsedTime, float.Parse(dataSplit[10]), float.Parse(dataSplit[16]), int.Parse(dataSplit[18]), float.Parse(dataSplit[19]), int.Parse(dataSplit[20]));
						}
						
						if (lastUnit != strUnits)
						{
							if (strUnits == "English")
                            {
                                fDynoChart.chartDyno.Series[17].Text = "R3: Torque";
                                fDynoChart.chartDyno.Series[18].Text = "R3: Power Out";
                                fDynoChart.chartDyno.Series[19].Text = "R3: Current";
                            }
                            else
                            {
                                fDynoChart.chartDyno.Series[17].Text = "R3: Torque";
                                fDynoChart.chartDyno.Series[18].Text = "R3: Power Out";
                                fDynoChart.chartDyno.Series[19].Text = "R3: Current";
                            }
                            lastUnit = strUnits;
                        }
					}
					
					// With no run selected, no table was fetched and the batch stops at the first
					// line; the chart layout is still resumed below.
					if (runTable == null)
						break;
					// When no row has been built, the stop check and the row add are skipped.
					if (newRow == null)
					{
						continue;
					}

					// Unless manualPlot is set, reaching th_stoptime ends the run. With
					// th_stoptime 10, a line at 10.2 calls StopESC and clears ActivatedAutoRun,
					// and that line's row is still added below. The setting goes through
					// int.Parse, so a non-integer value throws and drops the line.
					if (!manualPlot && elapsedTime >= int.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["th_stoptime"].ToString()))
					{
						fDynoGauges.StopESC();
						ActivatedAutoRun = false;
					}
					
					runTable.Rows.Add(newRow);
				}
				catch
				{}
			}
			
	        fDynoChart.chartDyno.ResumeLayout () ;   //resume the chart layout logics 
            fDynoChart.chartDyno.Refresh() ;    //refresh the chart

		}
		
		// The table of a run: 1 to 3.
		public System.Data.DataTable GetTable(int run)
		{
			// The DataTableCollection string indexer returns null for a missing name, so a run
			// with no matching table gives null, and addPoints then throws on NewRow.
			return dynoDs.Tables["Run_" + run];
		}
		
		// A new row of the run's table, filled in column order. The caller adds it to the table.
		public System.Data.DataRow addPoints(int run, float rpm, float torque, float power_out, float voltage, float current, float temp1, float temp2, float power_in, float units, float dyno_type, float efficiency, float time, float kV, float inertia, int counts, float tranny_ratio, int markers)
		{
			System.Data.DataRow row = GetTable(run).NewRow();
			// counts and markers are cast to float so that every item is a float like the rest;
			// for example, counts of 12 is stored as 12.0.
			row.ItemArray = new object[] { rpm, torque, power_out, voltage, current, temp1, temp2, power_in, units, dyno_type, efficiency, time, kV, inertia, (float)counts, tranny_ratio, (float)markers };
			return row;
		}
		
		/// <summary>
		/// Computes rpm, torque, power and derived values from one sample into form fields rather
		/// than a return value. It keeps time_2 and the new angular velocity as the previous sample
		/// for the next call, so calls must come in time order.
		/// </summary>
		public void dyno_calc(float voltage, float current, int counts, float time_2, float inertia, float tranny_ratio, int flywheel_markers, int dyno_units)
		{
            delta_t = time_2 - time_1;
			
			// Example: counts 10, tranny_ratio 1, flywheel_markers 2 and delta_t 0.01 give 60 * 10
			// / (2 * 0.01) = 30,000 rpm.
			rpm = 60 * (counts * tranny_ratio) / (flywheel_markers * delta_t);
			
			// 0.10472 is 2π/60, which turns rpm into radians per second: 30,000 rpm gives 3141.6.
			angular_velocity_2 = rpm * 0.10472f;
			
			// The change from the previous call's angular velocity is divided by delta_t: going
			// from 3100 to 3141.6 in 0.01 gives 4160. On the first call, the previous values are
			// whatever the fields hold.
			angular_acceleration = (angular_velocity_2 - angular_velocity_1) / delta_t;
			
			// Dividing by 1000000 and multiplying by 1000 is a net division by 1000. Acceleration
			// 4160 with inertia 50 gives a torque of 208, and power_out is then 208 / 1000 *
			// 3141.6 ≈ 653.5.
			torque = angular_acceleration * inertia / 1000000 * 1000;
			power_out = (torque / 1000) * angular_velocity_2;
            power_in = voltage * current ;
			// efficiency and kV are float divisions, so a zero power_in or voltage yields infinity
			// or NaN rather than an exception. Both use the metric torque and power, because the
			// unit conversion comes after them.
			efficiency = power_out/power_in*100;
			kV = rpm/voltage;
			
			// Unit code 2: N.mm / 1000 * 0.7375621 gives lbf.ft, and W * 0.00134102 gives hp.
			// Unit code 3: N.mm * 0.1416119 gives ozf.in, and the power is in hp as well.
			if (dyno_units == 2)
			{
				torque = torque / 1000 * 0.7375621f;
				power_out = power_out * 0.00134102f;
			}
			else if (dyno_units == 3)
			{
				torque = torque * 0.1416119f;
				power_out = power_out * 0.00134102f;
			}

            // The previous sample is saved only after every value is computed, since the lines
            // above need the old one.
            angular_velocity_1= angular_velocity_2;
			time_1 = time_2;
		}
		
		/// <summary>
		/// Reads the chart axis and RPM gauge settings. The whole body is one try with an empty
		/// catch, so a setting that fails to parse stops every step after it.
		/// </summary>
		public void LoadOptions()
		{
			try
			{
				float x_min = 0f;
				float x_max = 0f;
				float x_interval = 0f;
				float vmin = 0f;
				float vmax = 0f;
				float vinterval = 0f;
				
				x_min = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["x_min"].ToString());
				x_max = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["x_max"].ToString());
				x_interval = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["x_increments"].ToString());
				
				// Two zero limits mean an automatic range; otherwise the range is fixed and the
				// increments setting is its interval. Example: 0 and 20000 with 1000 increments
				// give a fixed 0 to 20000 axis.
				if (x_min == 0 & x_max == 0)
				{
					fDynoChart.chartDyno.PrimaryXAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;
				}
				else
				{
					fDynoChart.chartDyno.PrimaryXAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
					fDynoChart.chartDyno.PrimaryXAxis.Range = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(x_min, x_max, x_interval);
				}
				
				vmin = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["current_axis_min"].ToString());
				vmax = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["current_axis_max"].ToString());
				vinterval = float.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["current_axis_increments"].ToString());
				
				if (vmin == 0 & vmax == 0)
				{
					current_YAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;
				}
				else
				{
					current_YAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
					current_YAxis.Range = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(vmin, vmax, vinterval);
				}
				
				// Once reached, these lines set the time X axis and rpm Y axis to an automatic
				// range whatever the settings say.
				time_XAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;
				rpm_YAxis.RangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;
				LoadGaugeSettings(int.Parse(miniPRO_Dyno_for_Windows.Properties.Settings.Default["gauge_RPM_maxVal"].ToString()));
			}
			catch
			{}
		}
		
		/// <summary>
		/// Maps the gauge_RPM_maxVal setting to a gauge scale in thousands. For example, 20000 sets
		/// a maximum of 20 with major steps of 2. Each step is a tenth of the maximum, except for
		/// 5000, which uses steps of 1. Values not listed leave the gauge as it was.
		/// </summary>
		public void LoadGaugeSettings(int val)
		{
			switch (val)
			{
				case 5000:
					fDynoGauges.gaugeRPM.MaximumValue = 5;
					fDynoGauges.gaugeRPM.MajorDifference = 1;
					break;
				case 10000:
					fDynoGauges.gaugeRPM.MaximumValue = 10;
					fDynoGauges.gaugeRPM.MajorDifference = 1;
					break;
				case 20000:
					fDynoGauges.gaugeRPM.MaximumValue = 20;
					fDynoGauges.gaugeRPM.MajorDifference = 2;
					break;
				case 30000:
					fDynoGauges.gaugeRPM.MaximumValue = 30;
					fDynoGauges.gaugeRPM.MajorDifference = 3;
					break;
				case 40000:
					fDynoGauges.gaugeRPM.MaximumValue = 40;
					fDynoGauges.gaugeRPM.MajorDifference = 4;
					break;
				case 50000:
					fDynoGauges.gaugeRPM.MaximumValue = 50;
					fDynoGauges.gaugeRPM.MajorDifference = 5;
					break;
				case 60000:
					fDynoGauges.gaugeRPM.MaximumValue = 60;
					fDynoGauges.gaugeRPM.MajorDifference = 6;
					break;
				case 70000:
					fDynoGauges.gaugeRPM.MaximumValue = 70;
					fDynoGauges.gaugeRPM.MajorDifference = 7;
					break;
				case 80000:
					fDynoGauges.gaugeRPM.MaximumValue = 80;
					fDynoGauges.gaugeRPM.MajorDifference = 8;
					break;
				case 90000:
					fDynoGauges.gaugeRPM.MaximumValue = 90;
					fDynoGauges.gaugeRPM.MajorDifference = 9;
					break;
			}
		}
	}
}
